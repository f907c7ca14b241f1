/*
 * Prepares the payment screen, creates the invoice directly for zero-total orders, prints vouchers
 * and warranties, and resets the point of sale for the next sale. frmPayments_Load runs a chain of
 * guards in a fixed order: it requires a Caja and a Jornada, then checks the invoice book, applies
 * offers, rounds the order and checks for missing serial numbers. Any failed guard hides and
 * closes the form. A zero-total order is invoiced remotely, printed with retries, and followed by
 * newOrder. Otherwise the form loads payment types and currencies, and enabledButtons shows one
 * button per configured payment type. The form's datasets (DsPedido, DsFactura, DsRecibo, DsVale,
 * dsRepGarantia1) and Program.FrmMainPos hold the state these methods share.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using System.Drawing.Printing;
using Microsoft.Win32;


using RallaTor.Utils;
using RallaTor.GUI;
using RallaTor.GUI.FormBases;
using RallaTor.GUI.UserControls;
using RallaTor.Model.MKT;
using RallaTor.Model.BNC;
using RallaTor.Model.WMS;
using RallaTor.Model.BAA;
using RallaTor.Model.Reports;
using RallaTor.Model.PDV;
using RallaTor.Final.Model;
using RallaTor.Final.Collection;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using RallaTor.Interface;
using DevExpress.XtraGrid.Views.Grid;
using RallaTor.Reports.BaseReports;
using RallaTor.Interface.Forms;
using RallaTor.Exceptions;

using LaroFidelidadFarmacia.Poslib;
using EVERTECEPS;
using RallaTor.Tienda.MainForms;
using RallaTor.Tienda.BLL;
using RallaTor.Tienda.MainForms.Forms;
using RallaTor.Tienda.MainForms.Controles;
using RallaTor.Tienda.MainForms.Views;
using Impresion;
using RallaTor.GUI.Popups;
using Newtonsoft.Json;

namespace RallaTor.Tienda.MainForms.Forms {
    public partial class frmPayments : frmBase {

        /// <summary>
        /// Prints one voucher row directly to a printer. The report parameters are keyed by the
        /// view name TDA_V_VALES and filter on the row's VALE value. The "VALE" report definition
        /// is used, and the printer can be overridden from the current user's registry. Because the
        /// method is static, it relies only on the row and CApp.
        /// </summary>
        private static void ImprimirVale(DsPDV.DOC_VALESRow dvr) {
            Hashtable ht = new Hashtable();
            QueryParams qParams = new QueryParams();

            qParams.AddReplaceParam("VALE", dvr.VALE.ToString());
            ht.Add("TDA_V_VALES", qParams);

            XRInfo xrInfo = XRBase.SetInfo("VALE");

            RegistryKey pRegisterKey = Registry.CurrentUser;
            // OpenSubKey returns null when the subkey does not exist. The null check below then
            // leaves mPrinter empty.
            pRegisterKey = pRegisterKey.OpenSubKey(@"Software\Telbefen\POS Retail 8.0.0\Impresoras\Preimpresos", true);
            string mPrinter = "";

            if (pRegisterKey != null) mPrinter = Helpers.ObjToStr(pRegisterKey.GetValue("Certificado", ""));
            // The printer named in the report info is replaced only by a non-empty registry value
            // "Certificado". An empty or missing value keeps the report's own printer.
            if (mPrinter != string.Empty) xrInfo.PrinterName = mPrinter;

            XRBase xrBase = new XRBase(xrInfo.BaseReport, xrInfo.CodeReport);
            xrBase.Parametros = xrInfo;
            xrBase.BllInstance = CApp.bll;
            xrBase.ExePath = CApp.ExeDir;

            // The blocking message pauses before printing so the cashier can load the preprinted
            // voucher or certificate stock.
            CApp.ShowMessage("Asegúrese que la impresora tenga listo el vale o certificado a imprimir para continuar", "Impresión de Vales y Certificados", true);
            xrBase.ExecuteReport(XRExecution.dExecPrinterDirect, false, ht);

        }

        /// <summary>
        /// Chooses between two warranty printing paths using the parameter UMDG. When it equals
        /// "X", each generated warranty is printed on its own through ImprimirGarantiasGeneradas.
        /// Any other value fetches the combined warranty report data remotely and prints the "CERG"
        /// report, but only when that data has rows.
        /// </summary>
        public void ImprimirGarantia(long documento) {
            if (CApp.GetParam("UMDG").ToString() == "X")
            {
                ImprimirGarantiasGeneradas(documento);
            }
            else
            {
                DsRepGarantia dsRepGarantia = new DsRepGarantia();
                // The remote call receives the array and the filled dataset is read back from slot
                // 0 afterwards. The third slot is passed as null.
                object[] param = new object[] { dsRepGarantia, documento, null };
                CApp.bll.RemoteExecute("Reports", "ImpresionGarantias", param);
                dsRepGarantia = param[0] as DsRepGarantia;

                // Clearing the table before merging keeps warranty rows from an earlier document
                // out of this printout.
                dsRepGarantia1.TDA_V_IMPRESION_GARANTIAS.Clear();
                Helpers.Merge(dsRepGarantia, dsRepGarantia1);

                // When the document has no warranty rows, neither the prompt nor the report is
                // shown.
                if (dsRepGarantia1.TDA_V_IMPRESION_GARANTIAS.Rows.Count > 0)
                {
                    Hashtable ht = new Hashtable();
                    QueryParams qParams = new QueryParams();

                    qParams.AddReplaceParam("DOCUMENTO", documento.ToString());
                    qParams.AddReplaceParam("SKU", "SKU");
                    ht.Add(this.dsRepGarantia1.TDA_V_IMPRESION_GARANTIAS.TableName, qParams);

                    XRInfo xrInfo = XRBase.SetInfo("CERG");
                    RegistryKey pRegisterKey = Registry.CurrentUser;
                    // Uses the same Preimpresos subkey as ImprimirVale, but reads the "Garantia"
                    // value, so warranties and vouchers can go to different printers.
                    pRegisterKey = pRegisterKey.OpenSubKey(@"Software\Telbefen\POS Retail 8.0.0\Impresoras\Preimpresos", true);
                    string mPrinter = "";

                    if (pRegisterKey != null)
                        mPrinter = Helpers.ObjToStr(pRegisterKey.GetValue("Garantia", ""));

                    if (mPrinter != string.Empty)
                        xrInfo.PrinterName = mPrinter;

                    XRBase xrBase = new XRBase(xrInfo.BaseReport, xrInfo.CodeReport);
                    // The handler below copies the form's already-filled dsRepGarantia1 into the
                    // dataset the report requests, instead of leaving the data to the report
                    // engine. It also sets bHandle.
                    xrBase.BeforeLoadInfo += new BeforeLoadInfoEvent(xrBase_BeforeLoadInfo);
                    xrBase.Parametros = xrInfo;
                    xrBase.BllInstance = CApp.bll;
                    xrBase.ExePath = CApp.ExeDir;

                    CApp.ShowMessage("Asegúrese que la impresora tenga lista la garantía a imprimir para continuar", "Impresión de Garantías", true);
                    xrBase.ExecuteReport(XRExecution.dExecPrinterDirect, false, ht);
                }
            }
        }

        /// <summary>
        /// Loads every warranty classification, plus the warranties of this document. For each
        /// warranty it finds the matching classification row and sends the warranty to ticket or
        /// preprinted printing using that row's settings. The using block disposes the typed
        /// dataset after the loop.
        /// </summary>
        private void ImprimirGarantiasGeneradas(long documento) {
            using (DsGarantias dsGarantias = new DsGarantias())
            {
                dsGarantias.Merge(CApp.bll.getTypedDataSet(dsGarantias.GetType(), dsGarantias.WMS_GARANTIAS_X_CLASIFICACION.TableName));

                QueryParams qParams = new QueryParams();
                qParams.AddReplaceParam("DOCUMENTO", documento.ToString());
                dsGarantias.Merge(CApp.bll.getTypedDataSet(dsGarantias.GetType(), dsGarantias.WMS_GARANTIAS.TableName, qParams));

                foreach (DsGarantias.WMS_GARANTIASRow wMS_GARANTIASRow in dsGarantias.WMS_GARANTIAS)
                {
                    // The filter is built by concatenating the CLASSIFICATION value without
                    // quotes, so it is compared as a bare value. If no classification matches, the
                    // array is empty and indexing [0] below throws.
                    DataRow[] selectedGarantiaXClasifRows = dsGarantias.WMS_GARANTIAS_X_CLASIFICACION.Select("clasificacion = " + wMS_GARANTIASRow["CLASIFICACION"].ToString());

                    string tipoImpresion = selectedGarantiaXClasifRows[0]["TIPO_IMPRESION"].ToString();
                    string formato = selectedGarantiaXClasifRows[0]["FORMATO"].ToString();
                    // The form field formatoGarantia picks the column. Only the exact text
                    // "Garantía Impresa" selects IMPRESION; any other value selects
                    // IMPRESION_FORMULARIO.
                    string impresion = formatoGarantia == "Garantía Impresa" ? selectedGarantiaXClasifRows[0]["IMPRESION"].ToString() : selectedGarantiaXClasifRows[0]["IMPRESION_FORMULARIO"].ToString();
                    string impresora = selectedGarantiaXClasifRows[0]["IMPRESORA"].ToString();

                    // A TIPO_IMPRESION of "0" routes to ticket printing with the chosen print
                    // format. Every other value, including an empty one, routes to the preprinted
                    // path with FORMATO.
                    if (tipoImpresion == "0")
                        ImprimirGarantiaTicket(Convert.ToInt64(wMS_GARANTIASRow.DOCUMENTO), wMS_GARANTIASRow.GARANTIA, impresion, impresora);
                    else
                        ImprimirGarantiaPreimpresa(Convert.ToInt64(wMS_GARANTIASRow.DOCUMENTO), wMS_GARANTIASRow.GARANTIA, formato, impresora);
                }
            }
        }

        private void ImprimirGarantiaPreimpresa(long documento, decimal garantia, string formato, string impresora) 
        {
           
        }

        /// <summary>
        /// Builds a print message for one warranty, keyed by document number (Llave1) and warranty
        /// number (Llave2), for a single copy on the classification's printer. It then hands the
        /// message to the Impresion component, which uses the application's connection string.
        /// Print errors are shown to the user rather than rethrown, so the loop in
        /// ImprimirGarantiasGeneradas continues with the next warranty.
        /// </summary>
        private void ImprimirGarantiaTicket(long documento, decimal garantia, string impresion, string impresora)
        {
            Impresion.Impresion impresionDocumento = new Impresion.Impresion();

            impresionDocumento.Conexion = CApp.bll.ConnectionString;
            MensajeImpresion mensajeImpresionDocumento = new MensajeImpresion();

            Microsoft.Win32.RegistryKey pRegisterKey = Microsoft.Win32.Registry.CurrentUser;
            pRegisterKey = pRegisterKey.OpenSubKey(@"Software\Telbefen\POS Retail 8.0.0\Impresoras\Ticket", true);

            mensajeImpresionDocumento.Impresora = impresora;
            mensajeImpresionDocumento.TipoFormato = TipoFormato.Garantia;
            mensajeImpresionDocumento.Llave1 = documento;
            // Convert.ToInt64 on a decimal rounds to the nearest integer, so a warranty number
            // stored as 12.0 becomes 12.
            mensajeImpresionDocumento.Llave2 = Convert.ToInt64(garantia);
            mensajeImpresionDocumento.Copias = 1;

            // The format number comes from the IMPRESION or IMPRESION_FORMULARIO text. Empty or
            // non-numeric text throws a FormatException here, before the try block, so that error
            // reaches the caller.
            mensajeImpresionDocumento.Formato = Convert.ToInt32(impresion);

            impresionDocumento.SetMensajeImpresion(mensajeImpresionDocumento);

            try
            {
                impresionDocumento.ImprimirDocumento();
            }
            catch (Exception ex)
            {
                RallaTor.GUI.CApp.ShowMessage(ex.Message , "Impresion de Documentos", true);
            }
        }

        /// <summary>
        /// Supplies report data from the form's own datasets. A request for
        /// TDA_V_IMPRESION_GARANTIAS merges dsRepGarantia1 into the report's dataset. A request for
        /// TDA_V_REP_PREIMPRESOS merges dsRepPreimpresos1. Any other table name merges nothing.
        /// </summary>
        private void xrBase_BeforeLoadInfo(QueryParams qParams, string TableName, DataSet Ds, ref bool bHandle) {

            DsRepGarantia dsRepGarantia = new DsRepGarantia();
            DsRepPreimpresos dsRepPreimpresos = new DsRepPreimpresos();

            switch (TableName) {
                case "TDA_V_IMPRESION_GARANTIAS":
                    Helpers.Merge(dsRepGarantia1, Ds);
                    break;

                case "TDA_V_REP_PREIMPRESOS":
                    Helpers.Merge(dsRepPreimpresos1, Ds);
                    break;
            }

            // bHandle is set to true for every table name, including names the switch does not
            // match.
            bHandle = true;
        }

        /// <summary>
        /// Resets the main point of sale for the next sale. It zeroes montoTotal, clears associate
        /// data and the order and voucher datasets on the main form, refreshes this form, selects
        /// the first tab and empties the SKU entry control, then runs the client dialog check.
        /// </summary>
        public void newOrder() {
            montoTotal = 0;

            Program.FrmMainPos.LimpiarDatosPelrotra();

            Program.FrmMainPos.mReseteoAsociacion();

            Program.FrmMainPos.DsPedido.Clear();
            Program.FrmMainPos.DsPedido.AcceptChanges();

            //VALE_VALE: Limpiar dataset de vales
            Program.FrmMainPos.DsVale.Clear();
            Program.FrmMainPos.DsVale.AcceptChanges();
            
            updateData();
            Program.FrmMainPos.xtraTabbedMdiManager1.SelectedPage = Program.FrmMainPos.xtraTabbedMdiManager1.Pages[0];
            Program.FrmMainPos.pos.ctlAddSkus1.Clear();
            // A non-default style on the refunds button is used as the flag for refund entry. When
            // it is set, the style goes back to Default and the SKU control is switched back with
            // SetPositive.
            if (Program.FrmMainPos.btnRefunds.ButtonStyle != BorderStyles.Default)
            {
                Program.FrmMainPos.btnRefunds.ButtonStyle = BorderStyles.Default;
                Program.FrmMainPos.pos.ctlAddSkus1.SetPositive();
            }
            checkClientDialog();
        }

        /// <summary>
        /// Runs on form load. It shows the association checkbox, enables buttons and loads
        /// parameters, then applies the guards in order: Caja, Jornada, invoice book, offers and
        /// rounding, and missing serial numbers. Each failed guard ends the load after closing the
        /// form. It then clears the payment result datasets. A zero-total order is invoiced and
        /// printed at once; otherwise the payment buttons and the electronic invoice checkbox are
        /// set up for the cashier.
        /// </summary>
        private void frmPayments_Load(object sender, EventArgs e) 
        {
            try
            {
                // Any exception from the association check is ignored by the empty catch, so the
                // rest of the load still runs.
                if (Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS.Count > 0)
                {
                    if (!mValidarEsAsociacion())
                    {
                        chkAsociarCorreo.Visible = true;
                    }
                }
            }
            catch {}

            btnPoints.Enabled = true;
            btnCredCuotsEk.Enabled = true;

            if (Program.FrmMainPos == null) {
                btnGiftCard.Visible = false;
            }

            LlenarParametros();

            //mejora garantías generadas
            LlenarParametrosGenesis();

            // Hide, Close and return are used together for each guard, so no later step runs once
            // the form is being closed.
            if (Program.Caja == null) {
                CApp.ShowMessage("No puede efectuar el cobro porque no tiene una caja asignada", "Cobros y Facturación", true);
                this.Hide();
                this.Close();
                return;
            }

            if (Program.Jornada == null) {
                CApp.ShowMessage("No puede efectuar el cobro porque no tiene una jornada abierta", "Cobros y Facturación", true);
                this.Hide();
                this.Close();
                return;
            }

            QueryParams qParams = new QueryParams();
            df = null;
            chkDonarVuelto.Checked = false;
            // The change donation checkbox always starts unchecked. It is shown only when the
            // parameter MODV is "X".
            chkDonarVuelto.Visible = Helpers.ObjToStr(CApp.GetParam("MODV")) == "X";

            #region talonario 

            qParams.Clear();
            qParams.AddReplaceParam("CAJA", Program.Caja.ToString());
            // The remaining-invoice count is checked only when TalonarioValido is not "1". For
            // example, 5 shows "Quedan 5 facturas…" and 0 still shows a warning; both continue,
            // because the last argument is false. A negative count shows a blocking message and
            // closes the form.
            if (Helpers.ObjToStr(CApp.bll.GetSingleValue("TalonarioValido", qParams, "PDV")) != "1") {
                long facturasRestantes = Convert.ToInt64(CApp.bll.GetSingleValue("FacturasRestantes", qParams, "PDV"));
                if (facturasRestantes >= 0)
                    CApp.ShowMessage(string.Format(CApp.TraducirPalabra("Quedan {0} facturas disponibles en el talonario"), facturasRestantes), CApp.TraducirPalabra("Cobros y Facturación"), false);
                else {
                    CApp.ShowMessage("Ya no hay màs facturas disponibles en el talonario vigente", "Cobros y Facturación", true);
                    this.Hide();
                    this.Close();
                    return;
                }
            }

            #endregion talonario

            qParams.Clear();
            // From here the form's own DsPedido is used, while the association check above read
            // Program.FrmMainPos.DsPedido. qParams keeps DOCUMENTO for all the order steps that
            // follow, including IngresarGarantias.
            if (DsPedido.WMS_DOCUMENTOS.Count > 0) {
                string appGet = Helpers.ObjToStr(CApp.GetParam("AOCF"));
                qParams.AddReplaceParam("DOCUMENTO", DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());

                int count = 0;

                // The parameter AOCF controls offers. "SIEMPRE" applies offers on every load. "SI"
                // applies them only when OfertasDocCount is still 0, so a document that already
                // has, say, 2 offers is left as is. Any other value skips offers. After offers are
                // applied, RefreshData reloads the main form's order before counting.
                switch (appGet) {
                    case "SIEMPRE":
                        CApp.bll.ExecuteSql("ApplyOfferToDocument", qParams, "PDV");
                        Program.FrmMainPos.RefreshData();
                        count = Convert.ToInt32(CApp.bll.GetSingleValue("OfertasDocCount", qParams, "PDV"));
                        if (count > 0) {
                            if (Helpers.ObjToStr(CApp.GetParam("MAAO")) == "X")
                                CApp.ShowMessage("Se han aplicado ofertas, modificando el precio de algunos o todos los artículos", "Cobros y Facturación", true);

                            // The surcharge warning appears only when the document has both a
                            // positive TotalRecargo and a positive OfertasxPrecio.
                            if (Convert.ToDecimal(CApp.bll.GetSingleValue("TotalRecargo", qParams, "PDV")) > 0) {
                                if (Convert.ToDecimal(CApp.bll.GetSingleValue("OfertasxPrecio", qParams, "PDV")) > 0)
                                    CApp.ShowMessage("Se han aplicado ofertas que pudieron afectar los recargos efectuados", "Cobros y Facturación", true);
                            }
                        }

                        break;

                    case "SI":
                        count = Convert.ToInt32(CApp.bll.GetSingleValue("OfertasDocCount", qParams, "PDV"));
                        if (count == 0) {
                            CApp.bll.ExecuteSql("ApplyOfferToDocument", qParams, "PDV");
                            Program.FrmMainPos.RefreshData();
                            count = Convert.ToInt32(CApp.bll.GetSingleValue("OfertasDocCount", qParams, "PDV"));
                            if (count > 0) {
                                if (Helpers.ObjToStr(CApp.GetParam("MAAO")) == "X")
                                    CApp.ShowMessage("Se han aplicado ofertas, modificando el precio de algunos o todos los artículos", "Cobros y Facturación", true);

                                if (Convert.ToDecimal(CApp.bll.GetSingleValue("TotalRecargo", qParams, "PDV")) > 0) {
                                    if (Convert.ToDecimal(CApp.bll.GetSingleValue("OfertasxPrecio", qParams, "PDV")) > 0)
                                        CApp.ShowMessage("Se han aplicado ofertas que pudieron afectar los recargos efectuados", "Cobros y Facturación", true);
                                }
                            }
                        }
                        break;
                }

                // The rounding steps and UpdateTotal run after any offers, so they work on
                // offer-adjusted prices. RefreshData then reloads the main form's order with the
                // rounded totals.
                CApp.bll.ExecuteSql("RedondearPedido", qParams, "PDV");
                CApp.bll.ExecuteSql("RedondearMontoTotal", qParams, "PDV");
                CApp.bll.ExecuteSql("UpdateTotal", qParams, "PDV");
                Program.FrmMainPos.RefreshData();

                // Any positive count of products still missing serial numbers stops the payment.
                // For example, a count of 1 lists the product descriptions and closes the form.
                decimal cntSeriesLeft = Convert.ToDecimal(CApp.bll.GetSingleValue("GetCntSeriesLeft", qParams, "PDV"));
                if (cntSeriesLeft > 0) {
                    CApp.ShowMessage(CApp.TraducirPalabra("Hace falta ingresar la(s) serie(s) del producto ") + Helpers.ObjToStr(CApp.bll.GetSingleValue("DescriptionSeriesLeft", qParams, "PDV")), CApp.TraducirPalabra("Facturación"), false);
                    this.Hide();
                    this.Close();
                    return;
                }
            }

            // Clears the invoice, receipt, voucher and credit note datasets, the generated voucher
            // list and efectivoEmpresa, so nothing from a previous payment carries into this one.
            DsRecibo.Clear();
            DsFactura.Clear();
            DsVale.Clear();
            dsNotaCredito.Clear();
            ValesGenerados.Clear();
            efectivoEmpresa = 0;
            updateData();

            // An order whose total is 0 needs no tender and is invoiced at once. A CreateInvoice
            // result of -1 ends the load without calling the remote invoicing.
            if (DsPedido.WMS_DOCUMENTOS.Count > 0 && DsPedido.WMS_DOCUMENTOS[0].TOTAL == 0) {
                decimal result = CreateInvoice();
                if (result == -1)
                    return;

                // The slot order is what the remote Facturacion call works with. Afterwards only
                // slots 0, 1, 2 and 5 are read back, as the order, invoice, receipt and voucher
                // datasets.
                object[] outputParameters = new object[] { DsPedido, DsFactura, DsRecibo, Program.Jornada, dsNotaCredito, DsVale, Program.FrmMainPos.DsVale };


                // Warranty data must be entered before invoicing. If IngresarGarantias returns
                // false, only a message is shown and the form stays open without invoicing.
                if (!IngresarGarantias(qParams))
                {
                    CApp.ShowMessage("No es posible facturar sin tener los datos de garantías a generar", "Cobros y Facturación", true);
                }
                else
                {
                    try
                    {
                        CApp.bll.RemoteExecute("PDV", "Facturacion", outputParameters);
                    }
                    catch (Exception ex)
                    {
                        // A message containing the constraint name DOCU_UK01 gets the
                        // duplicate-document explanation; any other message is shown as is. In
                        // both cases the load ends without printing.
                        if (ex.Message.IndexOf("DOCU_UK01") > 0)
                            CApp.ShowMessage("Uno de los documentos a generar ya existe, verifique las secuencias de documentos", "Facturación", true);
                        else CApp.ShowMessage(ex.Message, "Facturación", true);

                        return;
                    }

                    DsPedido = outputParameters[0] as DsPDV;
                    DsFactura = outputParameters[1] as DsPDV;
                    DsRecibo = outputParameters[2] as DsPDV;
                    DsVale = outputParameters[5] as DsPDV;

                    long documento;
                    string subTipoDocumento;

                    // Retries invoice printing until it succeeds or the cashier declines. OK on
                    // the error prompt restarts the loop, and any other answer falls through to
                    // break. Each pass also stores the document and subtype in documentoPreimpreso
                    // and subTipoDocumentoPreimpreso.
                    do {
                        documento = (long)DsFactura.WMS_DOCUMENTOS[0].DOCUMENTO;
                        subTipoDocumento = DsFactura.WMS_DOCUMENTOS[0]["SUBTIPO_DOCUMENTO"].ToString();
                        documentoPreimpreso = documento;
                        subTipoDocumentoPreimpreso = subTipoDocumento;

                        try {
                            printInvoice(documento, subTipoDocumento);
                        } catch (Exception) {
                            if (CApp.ShowMessage("Error en la impresión de facturas, verifique que la impresora esté lista, ¿desea intentar de nuevo?", "Impresión de Facturas", true, true) == DialogResult.OK) {
                                continue;
                            }
                        }
                        break;
                    } while (true);

                    // printDocuments runs after the invoice loop whether or not printing
                    // succeeded. newOrder runs after Close, so the main point of sale is reset for
                    // the next sale.
                    printDocuments(documento);
                    this.Hide();//se debe ocultar este formulario antes de mostrar los preimpresos
                    this.Close();
                    newOrder();
                }
            }
            else {

                // With no order loaded, the credit invoices of cliente for the current sesion are
                // loaded through the FacturasAlCredito query, and the totals are recalculated.
                if (DsPedido.WMS_DOCUMENTOS.Count == 0) {
                    qParams.Clear();
                    qParams.AddReplaceParam("SOCIO", cliente.ToString());
                    qParams.AddReplaceParam("SESION", sesion.ToString());
                    Helpers.Merge(CApp.bll.getTypedDataSet(DsFactura.GetType(), DsFactura.WMS_DOCUMENTOS.TableName, qParams, "FacturasAlCredito"), this.DsFactura);
                    updateData();
                }

                qParams.Clear();
                // Loads the TIPO PAGO reference codes and the currencies before enabledButtons,
                // which fills and reads DsRecibo as well.
                qParams.AddReplaceParam("RV_DOMAIN", "TIPO PAGO");
                Helpers.Merge(CApp.bll.getTypedDataSet(dsGeneral1.GetType(), dsGeneral1.CG_REF_CODES.TableName, qParams), this.dsGeneral1);
                
                Helpers.Merge(CApp.bll.getTypedDataSet(DsRecibo.GetType(), DsRecibo.TDA_V_MONEDAS.TableName), this.DsRecibo);
                enabledButtons();

                // When p_documentos is "36", most payment buttons are hidden. btnCash,
                // btnEnganche, btnSINPE, btnZunify and btnFactManual are not changed by this
                // block.
                if (p_documentos == "36")
                {
                    btnCreditCard.Visible = false;
                    btnAnticipos.Visible = false;
                    btnCredit.Visible = false;
                    btnCheck.Visible = false;
                    btnExencion.Visible = false;
                    btnVale.Visible = false;
                    btnGiftCard.Visible = false;
                    btnDepositos.Visible = false;
                    btnCredix.Visible = false;
                    btnMonederoAlo.Visible = false;
                    btnApartado.Visible = false;
                    btnAsociaciones.Visible = false;
                    btnPoints.Visible = false;
                    btnCredCuotsEk.Visible = false;
                    btnTransferencia.Visible = false;
                    btnFlexi.Visible = false;
                    btnProntoPago.Visible = false;
                }

                if (DsPedido.WMS_DOCUMENTOS.Count > 0) {
                    qParams.Clear();
                    qParams.AddReplaceParam("SOCIO", DsPedido.WMS_DOCUMENTOS[0].SOCIO.ToString());
                    // A customer that fails customerStateValidate closes the form before any
                    // payment is taken.
                    if (!customerStateValidate(qParams)) {
                        this.Hide();
                        this.Close();
                        return;
                    }
                }

                // When cash is available, the cash payment handler runs at once with null sender
                // and arguments. Otherwise the payment panel is emptied.
                if (btnCash.Visible)
                {
                    btnCobrar_Click(null, null);
                }
                else {
                    panelControl3.Controls.Clear();
                }

                chkFacturaElect.Enabled = true;
                // The electronic invoice checkbox is hidden when there is no main form, when the
                // main form has no order, or when Id_March is non-empty. Otherwise it is shown.
                if (Program.FrmMainPos == null)
                {
                    chkFacturaElect.Visible = false;
                }
                else if ((Program.FrmMainPos != null && Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS.Count == 0) || (Id_March != null && Id_March != String.Empty))
                {
                    chkFacturaElect.Visible = false;
                }
                else
                {
                    chkFacturaElect.Visible = true;
                    //si es exonerado
                    if (Program.exonerado == "S" && Helpers.Nvl(CApp.GetParam("FEEH"), "N").ToString() == "S")
                    {
                        chkFacturaElect.CheckedChanged -= chkFacturaElect_CheckedChanged;
                        chkFacturaElect.Enabled = false;
                        chkFacturaElect.Checked = false;
                        chkFacturaElect.Properties.Caption = "[Alt + R]                                     Factura Electrónica";
                        chkFacturaElect.CheckedChanged += chkFacturaElect_CheckedChanged;
                    }
                    else
                    {
                        //se verifica que no sea cartón azul
                        try
                        {

                            // DBNull.Value.ToString() is an empty string, so pIDENTIFICACION is
                            // sent as empty text. When the customer's DIRECCION2 equals the
                            // returned identification, the checkbox is disabled. A non-empty
                            // DIRECCION2 always leaves the box unchecked, with the handler
                            // detached. An empty DIRECCION2 checks the box, and the handler fires.
                            QueryParams pQP = new QueryParams();
                            pQP.AddReplaceParam("pSOCIO", Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].SOCIO.ToString());
                            pQP.AddReplaceParam("pIDENTIFICACION", DBNull.Value.ToString());
                            string res = Convert.ToString(CApp.bll.GetSingleValue("FE_F_IDENTIFICACION_INST", pQP, "PDV"));
                            if (!String.IsNullOrEmpty(Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].DIRECCION2))
                            {

                                if (Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].DIRECCION2.ToString() == res)
                                {
                                    chkFacturaElect.Enabled = false;
                                }

                                //impedir que se dispare el checked
                                chkFacturaElect.CheckedChanged -= chkFacturaElect_CheckedChanged;
                                chkFacturaElect.Checked = false;
                                chkFacturaElect.Properties.Caption = "[Alt + R]                                     Factura Electrónica";
                                chkFacturaElect.CheckedChanged += chkFacturaElect_CheckedChanged;
                            }
                            else {
                                chkFacturaElect.Checked=true;
                            }

                        }
                        catch (StrongTypingException)
                        {
                            chkFacturaElect.Checked = true;
                        }
                        
                    }
                }
                    
            }
        }

        /// <summary>
        /// Sets Enabled and Visible to the same value for the listed payment buttons.
        /// btnCredCuotsEk, btnFlexi, btnSINPE and btnZunify are not included.
        /// </summary>
        private void deshabilitarBotonesPelroTra(bool pHabilitar) {
            btnExencion.Enabled = pHabilitar;
            btnVale.Enabled = pHabilitar;
            btnCreditCard.Enabled = pHabilitar;
            btnCash.Enabled = pHabilitar;
            btnCheck.Enabled = pHabilitar;
            btnCredit.Enabled = pHabilitar;
            btnAnticipos.Enabled = pHabilitar;
            btnProntoPago.Enabled = pHabilitar;
            btnDepositos.Enabled = pHabilitar;
            btnExencion.Enabled = pHabilitar;
            btnVale.Enabled = pHabilitar;
            btnTransferencia.Enabled = pHabilitar;
            btnApartado.Enabled = pHabilitar;
            btnPoints.Enabled = pHabilitar;
            btnAsociaciones.Enabled = pHabilitar;
            btnCredix.Enabled = pHabilitar;
            btnMonederoAlo.Enabled = pHabilitar;
            btnFactManual.Enabled = pHabilitar;
            btnEnganche.Enabled = pHabilitar;
            btnGiftCard.Enabled = pHabilitar;

            btnExencion.Visible = pHabilitar;
            btnVale.Visible = pHabilitar;
            btnCreditCard.Visible = pHabilitar;
            btnCash.Visible = pHabilitar;
            btnCheck.Visible = pHabilitar;
            btnCredit.Visible = pHabilitar;
            btnAnticipos.Visible = pHabilitar;
            btnProntoPago.Visible = pHabilitar;
            btnDepositos.Visible = pHabilitar;
            btnExencion.Visible = pHabilitar;
            btnVale.Visible = pHabilitar;
            btnTransferencia.Visible = pHabilitar;
            btnApartado.Visible = pHabilitar;
            btnPoints.Visible = pHabilitar;
            btnAsociaciones.Visible = pHabilitar;
            btnCredix.Visible = pHabilitar;
            btnMonederoAlo.Visible = pHabilitar;
            btnFactManual.Visible = pHabilitar;
            btnEnganche.Visible = pHabilitar;
            btnGiftCard.Visible = pHabilitar;


        }
        /// <summary>
        /// Shows payment buttons by configuration. Exemption and voucher visibility come from
        /// Program.FOEI and Program.FOVC being "P". Each payment type row from TDA_V_TIPOS_PAGO
        /// then calls enableButton with its button and type code; type codes with no case are
        /// ignored. Finally, the advance payment and credit payment flags override the result.
        /// </summary>
        private void enabledButtons() {
            btnExencion.Visible = Program.FOEI == "P";
            btnVale.Visible = Program.FOVC == "P";

            Helpers.Merge(CApp.bll.getTypedDataSet(DsRecibo.GetType(), DsRecibo.TDA_V_TIPOS_PAGO.TableName), this.DsRecibo);
            foreach (DsPDV.TDA_V_TIPOS_PAGORow tdavtpr in DsRecibo.TDA_V_TIPOS_PAGO) {
                switch (tdavtpr.TIPO) {
                    case "0":
                        enableButton(this.btnEnganche, "0");
                        break;
                    case "1":
                        enableButton(this.btnCreditCard, "1");
                        break;
                    case "3":
                        enableButton(this.btnCash, "3");
                        break;
                    case "4":
                        // Type 4 (check) reads customer row 0, so the order must hold a customer
                        // row whenever that type is configured. The button is hidden unless
                        // ACEPTAR_CHEQUE is exactly "S"; DBNull also hides it.
                        if (DsPedido.WMS_SOCIOS[0]["ACEPTAR_CHEQUE"] != System.DBNull.Value) {
                            if (DsPedido.WMS_SOCIOS[0].ACEPTAR_CHEQUE == "S") {
                                enableButton(this.btnCheck, "4");
                            } else
                                btnCheck.Visible = false;
                        } else
                            btnCheck.Visible = false;
                        break;
                    case "5":
                        // Type 5 (credit) follows the same rule using the customer's CREDITO
                        // column: only "S" calls enableButton.
                        if (DsPedido.WMS_SOCIOS[0]["CREDITO"] != System.DBNull.Value) {
                            if (DsPedido.WMS_SOCIOS[0].CREDITO == "S") {
                                enableButton(btnCredit, "5");
                            } else
                                btnCredit.Visible = false;
                        }
                        else
                            btnCredit.Visible = false;
                        break;
                    case "14":
                        enableButton(this.btnGiftCard, "14");
                        break;
                    case "15":
                        enableButton(this.btnAnticipos, "15");
                        break;
                    case "8":
                        enableButton(this.btnProntoPago, "8");
                        break;
                    case "10":
                        enableButton(this.btnDepositos, "10");
                        break;
                    case "12":
                        enableButton(this.btnExencion, "12");
                        break;
                    case "6":
                        enableButton(this.btnVale, "6");
                        break;
                    case "25":
                        enableButton(this.btnTransferencia, "25");
                        break;
                    case "30":
                        enableButton(this.btnApartado, "30");
                        break;
                    case "16":
                        enableButton(btnPoints, "16");
                        break;
                    case "31":
                        enableButton(btnAsociaciones, "31");
                        break;
                    case "32":
                        enableButton(btnCredix, "32");
                        break;
                    case "33":
                        enableButton(btnMonederoAlo, "33");
                        break;
                    case "34":
                        enableButton(this.btnCredCuotsEk, "34");
                        break;
                    case "35":
                        enableButton(this.btnFlexi, "35");
                        break;
                    case "37":
                        enableButton(this.btnSINPE, "37");
                        break;
                    case "40": //Zunify
                        enableButton(this.btnZunify, "40");
                        break;
                }
            }

            // For an advance payment, manual invoice, credit, advances, down payment and layaway
            // are hidden, even if their payment types were enabled above.
            if (esPagoAnticipado) {
                btnFactManual.Visible = false;
                btnCredit.Visible = false;
                btnAnticipos.Visible = false;
                btnEnganche.Visible = false;
                btnApartado.Visible = false;
            }
            // This runs last, so it decides the final state of btnCredit, btnApartado and
            // btnProntoPago. For example, when type 8 is configured but esPagoCredito is false,
            // btnProntoPago still ends up hidden.
            if (esPagoCredito) {
                this.btnCredit.Visible = false;
                this.btnProntoPago.Visible = true;
                btnApartado.Visible = false;
            }
            else {
                this.btnProntoPago.Visible = false;
            }
        }
    }
}
