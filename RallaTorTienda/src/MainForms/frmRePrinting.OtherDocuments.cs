/*
 * Looks up and reprints store documents: credit notes, consolidated invoices, warranties and
 * receipts. On Enter, each tab's key handler clears the other tabs through clearComponents, then
 * loads the typed number into dsPDV1.TDA_V_FACTURAS and copies its first row into the vertical
 * grid. The print buttons read that same first row, so a successful lookup must come first. The
 * print route comes from a CgRefCodes DOMAINS row, where RV_MPNC03 picks a preprinted XRBase
 * report, an Impresion ticket or the DOS path, and a per-user registry value can replace the
 * printer for each kind of document.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using RallaTor.GUI.FormBases;
using RallaTor.GUI.Utils;
using RallaTor.Utils;
using RallaTor.Model;
using RallaTor.Model.PDV;
using RallaTor.GUI;
using RallaTor.Reports.BaseReports;
using Impresion;
using Microsoft.Win32;
using RallaTor.Tienda.MainForms.Forms;
using System.Data.OracleClient;
using RallaTor.Tienda.MainForms.EventHandlers;
using RallaTor.Model.General;

namespace RallaTor.Tienda.MainForms
{
    public partial class frmRePrinting : frmBase
    {
		#region Impresion de Notas de Crédito (nc)
        
        /// <summary>
        /// Prints a credit note on preprinted paper through an XRBase report, using the report code
        /// as the source of the report definition and its default printer.
        /// </summary>
        private static void imprimirNCPreimpresa(long documento, string codigoReporte)
        {
            Hashtable dsParam = new Hashtable();
            QueryParams qpFactura = new QueryParams();
            qpFactura.AddReplaceParam("DOCUMENTO", documento.ToString());
            // The same QueryParams instance is stored under both the header and the detail view
            // names, so both are filtered by the same DOCUMENTO.
            dsParam.Add("TDA_V_REP_DOCUMENTOS", qpFactura);
            dsParam.Add("TDA_V_REP_DET_DOCUMENTOS", qpFactura);

            XRInfo info = XRBase.SetInfo(codigoReporte);
            RegistryKey myPrinterReg = Registry.CurrentUser;
            // If this subkey does not exist, OpenSubKey returns null and the printer from XRInfo
            // stays in use.
            myPrinterReg = myPrinterReg.OpenSubKey(@"Software\Telbefen\POS Retail 8.0.0\Impresoras\Preimpresos", true);
            string printerName = "";
            if (myPrinterReg != null)
                printerName = Helpers.ObjToStr(myPrinterReg.GetValue("Nota de Crédito", ""));

            // A missing or blank "Nota de Crédito" value comes back as an empty string, which
            // keeps the report's own printer; any other value replaces it.
            if (printerName != string.Empty)
                info.PrinterName = printerName;

            XRBase rep = new XRBase(info.BaseReport, info.CodeReport);
            rep.Parametros = info;
            rep.BllInstance = CApp.bll;
            rep.ExePath = CApp.ExeDir;

            // The prompt comes before ExecuteReport so the operator can load the preprinted form
            // before the job is sent.
            CApp.ShowMessage("Asegúrese que la impresora tenga lista la nota de crédito a imprimir para continuar", "Impresión de Notas de Crédito", true);

            rep.ExecuteReport(XRExecution.AUTO, false, dsParam);

            // Runs only if ExecuteReport returns normally; an exception from the report skips this
            // call.
            BitacoraS(documento.ToString());
        }

        /// <summary>
        /// Credit-note lookup, handled only on Enter. Blank or whitespace-only input clears the
        /// other tabs and stops there.
        /// </summary>
        private void txtNC_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Passing 1 keeps the credit-note fields and nulls the invoice and
                // consolidated-invoice fields.
                clearComponents(1);
                if (Helpers.ObjToStr(((TextEdit)sender).EditValue).Trim() != string.Empty)
                {
                    // Both tables are emptied so that TDA_V_FACTURAS[0] afterwards can only be the
                    // row FindNotaCredito loaded, never one left from an earlier search.
                    dsPDV1.TDA_DETALLE_PEDIDO.Clear();
                    dsPDV1.TDA_V_FACTURAS.Clear();
                    //La Serie viene por default
                    string serie = Helpers.ObjToStr(multiEditorRow1.PropertiesCollection[0].Value);
                    // Convert.ToDecimal throws FormatException on non-numeric text, and that
                    // happens before any lookup.
                    decimal documento = Convert.ToDecimal(((TextEdit)sender).Text);

                    if (FindNotaCredito(serie, documento))
                    {
                        rowClienteNC.Properties.Value = dsPDV1.TDA_V_FACTURAS[0].NOMBRE;
                        rowNitNC.Properties.Value = dsPDV1.TDA_V_FACTURAS[0].NIT;
                        rowTotalNC.Properties.Value = dsPDV1.TDA_V_FACTURAS[0].TOTAL;
                        // The number and serie are written back from the found row, so the grid
                        // shows the stored values rather than what was typed.
                        multiEditorRow1.PropertiesCollection[1].Value = dsPDV1.TDA_V_FACTURAS[0].NO_DOCUMENTO;
                        multiEditorRow1.PropertiesCollection[0].Value = dsPDV1.TDA_V_FACTURAS[0].SERIE;
                    }
                    else
                    {
                        CApp.ShowMessage("Nota de crédito no encontrada", "Consola de ReImpresiones", true);
                        // On a miss the whole credit-note grid is cleared, so no stale customer or
                        // total stays visible.
                        Program.ClearVerticalGrid(vGridControl2);
                    }
                }
            }
        }

        /// <summary>
        /// selectedTab names the group to keep, and every other group is nulled. For example, 1
        /// clears groups 0 and 2; a value that matches none of 0, 1 and 2, such as 4, clears all
        /// three.
        /// </summary>
        private void clearComponents(int selectedTab)
        {
            if (selectedTab != 0)
            {
                rowTotal.Properties.Value = null;
                rowCliente.Properties.Value = null;
                rowNit.Properties.Value = null;
                mrowFactura.PropertiesCollection[0].Value = null;
                mrowFactura.PropertiesCollection[1].Value = null;

            }

            if (selectedTab != 1)
            {
                multiEditorRow1.PropertiesCollection[0].Value = null;
                multiEditorRow1.PropertiesCollection[1].Value = null;
                rowTotalNC.Properties.Value = null;
                rowClienteNC.Properties.Value = null;
                rowNitNC.Properties.Value = null;
            }

            if (selectedTab != 2)
            {
                multiEditorRow2.PropertiesCollection[0].Value = null;
                multiEditorRow2.PropertiesCollection[1].Value = null;
                rowTotalFC.Properties.Value = null;
            }
        }

        private void btnImprimirNC_Click(object sender, EventArgs e)
        {
            // Uses DOCUMENTO from the first loaded row, not the NO_DOCUMENTO shown on screen. If
            // no lookup succeeded, the empty table makes this index throw.
            ImprimirSoloNC(Convert.ToInt64(dsPDV1.TDA_V_FACTURAS[0].DOCUMENTO));

            // Setting DialogResult closes the form when it is shown modally.
            DialogResult = DialogResult.OK;
        }

        #endregion

        #region Impresión de Factura Consolidada (fc)

        /// <summary>
        /// Consolidated-invoice lookup, built like the credit-note handler, but it fills only
        /// total, number and serie.
        /// </summary>
        private void txtFacturaFC_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Passing 2 keeps the consolidated-invoice fields and clears the other two groups.
                clearComponents(2);
                if (Helpers.ObjToStr(((TextEdit)sender).EditValue).Trim() != string.Empty)
                {
                    dsPDV1.TDA_DETALLE_PEDIDO.Clear();
                    dsPDV1.TDA_V_FACTURAS.Clear();
                    //La Serie viene por default
                    string serie = Helpers.ObjToStr(multiEditorRow2.PropertiesCollection[0].Value);
                    // Non-numeric text throws FormatException here.
                    decimal documento = Convert.ToDecimal(((TextEdit)sender).Text);

                    if (FindFacturaCons(serie, documento))
                    {
                        rowTotalFC.Properties.Value = dsPDV1.TDA_V_FACTURAS[0].TOTAL;
                        multiEditorRow2.PropertiesCollection[1].Value = dsPDV1.TDA_V_FACTURAS[0].NO_DOCUMENTO;
                        multiEditorRow2.PropertiesCollection[0].Value = dsPDV1.TDA_V_FACTURAS[0].SERIE;
                    }
                    else
                    {
                        CApp.ShowMessage("Factura consolidada no encontrada", "Consola de ReImpresiones", true);
                        // On a miss only the consolidated-invoice grid is cleared.
                        Program.ClearVerticalGrid(vGridControl3);
                    }
                }
            }
        }

        private void btnImprimirFC_Click(object sender, EventArgs e)
        {
            QueryParams qpParams = new QueryParams();
            // The value carries an extra condition on RV_LOW_VALUE, so this one parameter picks
            // the FC row of the 'DOCUMENTOS TIENDA' domain.
            qpParams.AddReplaceParam("RV_DOMAIN", "DOCUMENTOS TIENDA' AND RV_LOW_VALUE = 'FC");
            CgRefCodes cg = new CgRefCodes();
            Helpers.Merge(CApp.bll.getTypedDataSet(cg.GetType(), cg.DOMAINS.TableName, qpParams), cg);

            // With no FC row nothing is printed, yet the dialog still closes with OK below.
            if (cg.DOMAINS.Count > 0) //El Documento Existe
            {
                // RV_MPNC03 selects the print type. Only type 1 is handled, so any other value
                // prints nothing.
                short nTipo = Convert.ToInt16(cg.DOMAINS[0].RV_MPNC03);
                switch (nTipo)
                {
                    case 1:
                        // Nvl turns a null serie or number into "" before ToString, and RV_MPCC03
                        // supplies the report code.
                        imprimirFacConsPreimpresa(Helpers.Nvl(dsPDV1.TDA_V_FACTURAS[0]["SERIE"], "").ToString(),
                                                  Helpers.Nvl(dsPDV1.TDA_V_FACTURAS[0]["NO_DOCUMENTO"], "").ToString(),
                                                  cg.DOMAINS[0].RV_MPCC03);
                        break;
                }
            }

            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Lets the operator correct the serie and number before printing. A changed pair needs the
        /// "CambiarFactura" permission and a successful ActualizarFacturaConsolidada update; if
        /// either fails, the method returns without printing.
        /// </summary>
        private static void imprimirFacConsPreimpresa(string serie, string factura, string codigoReporte)
        {
            
            dlgDatosFactura ddatfac = new dlgDatosFactura();
            ddatfac.Init(serie, factura);
            ddatfac.ShowDialog();
            // An unchanged pair skips the permission check and the update and goes straight to
            // printing.
            if (ddatfac.Serie != serie || ddatfac.Factura != factura)
            {
                if (CApp.ValidateAccess("CambiarFactura", "Cambiar número de serie y factura"))
                {
                    try
                    {
                        // Both the old pair (SERIE, NO_DOCUMENTO) and the new pair (NSERIE,
                        // NNO_DOCUMENTO) are passed so the update can find the row and rename it.
                        QueryParams qpUpdateInvoice = new QueryParams();
                        qpUpdateInvoice.AddReplaceParam("SERIE", serie);
                        qpUpdateInvoice.AddReplaceParam("NO_DOCUMENTO", factura);
                        qpUpdateInvoice.AddReplaceParam("NSERIE", ddatfac.Serie);
                        qpUpdateInvoice.AddReplaceParam("NNO_DOCUMENTO", ddatfac.Factura);
                        CApp.bll.ExecuteSql("ActualizarFacturaConsolidada", qpUpdateInvoice, "PDV");                                            
                        // The printed values switch to the new pair only after ExecuteSql returns
                        // without error.
                        serie = ddatfac.Serie;
                        factura = ddatfac.Factura;
                    }
                    catch (Exception e)
                    {
                        // For ORA-20000 errors the text runs from index 11 to one character before
                        // the next "ORA-". For example, "ORA-20000: Serie usada\nORA-06512..."
                        // shows "Serie usada", because "ORA-20000: " is 11 characters long and the
                        // -12 drops the separator.
                        if (e.Message.IndexOf("ORA-20000") >= 0)
                            CApp.ShowMessage(e.Message.Substring(11, e.Message.IndexOf("ORA-", 11) - 12), "Advertencia", true);
                        else
                            CApp.ShowMessage(e.Message, "Reimpresión", true);
                        // After either message, the method returns and nothing is printed.
                        return;
                    }
                }
                else
                    return;
            }
            Hashtable dsParam = new Hashtable();
            QueryParams qpFactura = new QueryParams();
            qpFactura.AddReplaceParam("SERIE", serie);
            qpFactura.AddReplaceParam("NO_DOCUMENTO", factura);
            // Unlike the credit-note path, each entry pairs the parameters with a DsDocReports
            // table name. The report is filtered by SERIE and NO_DOCUMENTO instead of DOCUMENTO.
            dsParam.Add("TDA_V_REP_DOCUMENTOS", new object[] { qpFactura, "DsDocReports.TDA_DATOS_DOCCONS" });
            dsParam.Add("TDA_V_REP_DET_DOCUMENTOS", new object[] { qpFactura, "DsDocReports.TDA_DETALLE_PEDCONS" });

            XRInfo info = XRBase.SetInfo(codigoReporte);
            RegistryKey myPrinterReg = Registry.CurrentUser;
            // A "Factura" value under the Preimpresos key replaces the report's printer when it is
            // not empty.
            myPrinterReg = myPrinterReg.OpenSubKey(@"Software\Telbefen\POS Retail 8.0.0\Impresoras\Preimpresos", true);
            string printerName = "";
            if (myPrinterReg != null)
                printerName = Helpers.ObjToStr(myPrinterReg.GetValue("Factura", ""));

            if (printerName != string.Empty)
                info.PrinterName = printerName;

            XRBase rep = new XRBase(info.BaseReport, info.CodeReport);
            rep.Parametros = info;
            rep.BllInstance = CApp.bll;
            rep.ExePath = CApp.ExeDir;
            // No prompt is shown before printing and nothing is recorded afterwards, unlike the
            // credit-note and receipt report paths.
            rep.ExecuteReport(XRExecution.AUTO, false, dsParam);
        }

        #endregion
        
        /// <summary>
        /// Moves focus to the entry row of the grid on the newly selected tab so the operator can
        /// type right away.
        /// </summary>
        private void xtraTabControl2_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            if (e.Page == xtraTabPage1)
            {
                vGridControl1.FocusedRow = mrowFactura;
                vGridControl1.Focus();
            }
            else if (e.Page == xtraTabPage2)
            {
                vGridControl2.FocusedRow = multiEditorRow1;
                vGridControl2.Focus();
            }
            else if (e.Page == xtraTabPage3)
            {
                vGridControl3.FocusedRow = multiEditorRow2;
                vGridControl3.Focus();
            }
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Loads the warranties for an invoice into dsGarantias1 when Enter is pressed.
        /// </summary>
        private void txtFactGar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                QueryParams qpParams = new QueryParams();
                // SERIE and DOCUMENTO are added only when a serie is set; otherwise the query runs
                // with an empty QueryParams.
                if (Helpers.ObjToStr(merFactura.PropertiesCollection[0].Value) != string.Empty)
                {
                    qpParams.AddReplaceParam("SERIE", merFactura.PropertiesCollection[0].Value.ToString());
                    qpParams.AddReplaceParam("DOCUMENTO", Helpers.ObjToStr(((TextEdit)sender).EditValue));
                }

                // Cleared first so that Merge leaves only the current search's rows.
                dsGarantias1.TDA_V_GARANTIAS_X_FACTURA.Clear();
                if (EsquemaC != string.Empty)
                {
                    // When EsquemaC is set, the query first goes through that connection, and any
                    // exception falls back to the default connection with the same parameters.
                    try
                    {
                        dsGarantias1.Merge(CApp.bll.getConnTypedDataSet(dsGarantias1.GetType(), dsGarantias1.TDA_V_GARANTIAS_X_FACTURA.TableName, EsquemaC, qpParams));
                    }
                    catch
                    {

                        dsGarantias1.Merge(CApp.bll.getTypedDataSet(dsGarantias1.GetType(), dsGarantias1.TDA_V_GARANTIAS_X_FACTURA.TableName, qpParams));
                    }
                }
                else
                {
                    dsGarantias1.Merge(CApp.bll.getTypedDataSet(dsGarantias1.GetType(), dsGarantias1.TDA_V_GARANTIAS_X_FACTURA.TableName, qpParams));
                }

                // An empty result gives one message for three possible causes; the code does not
                // tell them apart.
                if (dsGarantias1.TDA_V_GARANTIAS_X_FACTURA.Count == 0)
                {
                    CApp.ShowMessage("La factura no existe, no contiene el producto o la garantía ya fue aplicada", "Aplicar Garantías", true);
                }
            }
        }

        private void btnPrintWarranty_Click(object sender, EventArgs e)
        {
                // If no row is focused, the cell value is null and Convert.ToInt64 returns 0, so
                // warranty 0 is looked up.
                ImprimirGarantiasGeneradas(Convert.ToInt64(this.gridView5.GetFocusedRowCellValue(this.colGARANTIA)));
        }
        
        /// <summary>
        /// Loads every classification row, then the rows for this warranty through the
        /// "ReimpresionGarantias" query, and prints each row according to its classification. The
        /// using block disposes the dataset when printing ends.
        /// </summary>
        private void ImprimirGarantiasGeneradas(long documento)
        {
            using (DsGarantias dsgarantias = new DsGarantias())
            {
                dsgarantias.Merge(CApp.bll.getTypedDataSet(dsgarantias.GetType(), dsgarantias.WMS_GARANTIAS_X_CLASIFICACION.TableName));
                
                QueryParams qpParams = new QueryParams();
                qpParams.AddReplaceParam("GARANTIA", documento.ToString());
                dsgarantias.Merge(CApp.bll.getTypedDataSet(dsgarantias.GetType(), dsgarantias.WMS_GARANTIAS.TableName, qpParams, "ReimpresionGarantias"));


                foreach (DsGarantias.WMS_GARANTIASRow row1 in dsgarantias.WMS_GARANTIAS.Rows)
                {

                    // The filter compares CLASIFICACION without quotes. rows[0] assumes each
                    // warranty's classification exists in WMS_GARANTIAS_X_CLASIFICACION and throws
                    // IndexOutOfRangeException if it does not.
                    DataRow[] rows = dsgarantias.WMS_GARANTIAS_X_CLASIFICACION.Select("clasificacion = " + row1["CLASIFICACION"].ToString());
                    string tipoImpresion = rows[0]["TIPO_IMPRESION"].ToString();
                    string formato = rows[0]["FORMATO"].ToString();
                    // The combo box chooses the column that supplies the ticket format: IMPRESION
                    // when "Garantía Impresa" is selected, IMPRESION_FORMULARIO otherwise.
                    string impresion = (comboBoxEdit1.SelectedItem.ToString() == "Garantía Impresa" ? rows[0]["IMPRESION"].ToString() : rows[0]["IMPRESION_FORMULARIO"].ToString());
                    string impresora = rows[0]["IMPRESORA"].ToString();
                    // TIPO_IMPRESION "0" sends the row to the ticket printer; any other value
                    // takes the preprinted route.
                    if (tipoImpresion == "0")
                    {
                        ImprimirGarantiaTicket(Convert.ToInt64(row1.DOCUMENTO), row1.GARANTIA, impresion, impresora);
                    }
                    else
                    {
                        ImprimirGarantiaPreimpresa(Convert.ToInt64(row1.DOCUMENTO), row1.GARANTIA, formato, impresora);
                    }
                }
            }
        }

        private void ImprimirGarantiaPreimpresa(long documento, decimal garantia, string formato, string impresora)
        {
        }
    
        /// <summary>
        /// Prints a warranty ticket through Impresion on the classification's printer, keyed by
        /// document and warranty number, one copy.
        /// </summary>
        private void ImprimirGarantiaTicket(long documento, decimal garantia, string impresion, string impresora)
        {
            Impresion.Impresion imp = new Impresion.Impresion();
            imp.Conexion = CApp.bll.ConnectionString;
            MensajeImpresion msgImprime = new MensajeImpresion();
            RegistryKey myPrinterReg = Registry.CurrentUser;
            myPrinterReg = myPrinterReg.OpenSubKey(@"Software\Telbefen\POS Retail 8.0.0\Impresoras\Ticket", true);
                
            msgImprime.Impresora = impresora;

            msgImprime.TipoFormato = TipoFormato.WARRANTY;
            msgImprime.Llave1 = documento;
            // Convert.ToInt64 on a decimal rounds to the nearest whole number, with halves going
            // to the even number (12.5 gives 12, 13.5 gives 14).
            msgImprime.Llave2 = Convert.ToInt64(garantia);
            msgImprime.Copias = 1;
            // A non-numeric format string throws here, before the try block, so that error is not
            // caught by the handler below.
            msgImprime.Formato = Convert.ToInt32(impresion);

            imp.SetMensajeImpresion(msgImprime);
            try
            {
                // If ImprimirDocumento throws, the message is shown and Bitacora is not called.
                imp.ImprimirDocumento();
                Bitacora(documento.ToString());
            }
            catch (Exception e)
            {
                CApp.ShowMessage(e.Message, "Impresion de Documentos", true);
            }
        }
        
        #region Recibos

#region Botones
          
        private void btnReciboPago_Click(object sender, EventArgs e)
        {
        }

        

        
        /// <summary>
        /// Reprints a receipt by its document number, routed by the 'RP' row of the 'DOCUMENTOS
        /// TIENDA' domain. With no row, nothing is printed and nothing is shown.
        /// </summary>
        private void printReceipt(long documento)
        {
            QueryParams qpParams = new QueryParams();
            qpParams.AddReplaceParam("RV_DOMAIN", "DOCUMENTOS TIENDA' AND RV_LOW_VALUE = 'RP");
            CgRefCodes cg = new CgRefCodes();
            Helpers.Merge(CApp.bll.getTypedDataSet(cg.GetType(), cg.DOMAINS.TableName, qpParams), cg);

            if (cg.DOMAINS.Count > 0) //El Documento Existe
            {
                short nTipo = Convert.ToInt16(cg.DOMAINS[0].RV_MPNC03);
                switch (nTipo)
                {
                    // Type 1 prints a preprinted XRBase report, using RV_MPCC03 as the report
                    // code.
                    case 1:
                        imprimirReciboPreimpreso(documento, cg.DOMAINS[0].RV_MPCC03);
                        break;
                    // Type 3 takes the DOS path. The printer comes from the "Factura" registry
                    // value, or RV_MPCC00 when that is empty, and the four-argument overload
                    // passes empty batName and prefijo.
                    case 3:
                        RegistryKey myPrinterReg = Registry.CurrentUser;
                        myPrinterReg = myPrinterReg.OpenSubKey(@"Software\Telbefen\POS Retail 8.0.0\Impresoras\Preimpresos", true);
                        string printerName = "";
                        if (myPrinterReg != null)
                            printerName = Helpers.ObjToStr(myPrinterReg.GetValue("Factura", ""));
                        if (printerName == "")
                            printerName = cg.DOMAINS[0].RV_MPCC00;
                        imprimirDocumentoPreimpresaDOS(documento,printerName,cg.DOMAINS[0].RV_MPCC03,cg.DOMAINS[0].RV_MPCC02.ToString());
                        break;
                    // Every other type prints a ticket, with RV_MPCC00 as printer, RV_MPNC02 as
                    // copies and RV_MPCC02 as format.
                    default:
                        imprimirReciboTicket(documento, cg.DOMAINS[0].RV_MPCC00, Convert.ToInt32(cg.DOMAINS[0].RV_MPNC02), Convert.ToInt64(cg.DOMAINS[0].RV_MPCC02));
                        break;
                }
            }
        }

        /// <summary>
        /// Sends a RECIBO ticket to Impresion. A non-empty "Recibo" value under the Ticket registry
        /// key overrides the printer passed in.
        /// </summary>
        private static void imprimirReciboTicket(long documento, string impresora, int copias, long formato)
        {
            Impresion.Impresion imp = new Impresion.Impresion();
            imp.Conexion = CApp.bll.ConnectionString;
            MensajeImpresion msgImprime = new MensajeImpresion();
            RegistryKey myPrinterReg = Registry.CurrentUser;
            myPrinterReg = myPrinterReg.OpenSubKey(@"Software\Telbefen\POS Retail 8.0.0\Impresoras\Ticket", true);
            string printerName = "";
            if (myPrinterReg != null)
                printerName = Helpers.ObjToStr(myPrinterReg.GetValue("Recibo", ""));
            if (printerName != string.Empty)
                msgImprime.Impresora = printerName;
            else
                msgImprime.Impresora = impresora;
            msgImprime.TipoFormato = TipoFormato.RECIBO;
            msgImprime.Llave1 = documento;
            msgImprime.Copias = copias;
            msgImprime.Formato = formato;

            imp.SetMensajeImpresion(msgImprime);
            try
            {
                // BitacoraS runs only after a successful print; an exception shows its message and
                // skips it.
                imp.ImprimirDocumento();               
                BitacoraS(documento.ToString());
            }
            catch (Exception e)
            {
                CApp.ShowMessage(e.Message, "Impresion de Documentos", true);
            }
        }

        /// <summary>
        /// Prints a receipt on preprinted paper. The parameters are keyed by TDA_DATOS_DOCUMENTO
        /// and TDA_DETALLE_PEDIDO, and the printer can be overridden by the "Recibo" value under
        /// the Preimpresos key.
        /// </summary>
        private static void imprimirReciboPreimpreso(long documento, string codigoReporte)
        {
            Hashtable dsParam = new Hashtable();
            QueryParams qpFactura = new QueryParams();
            qpFactura.AddReplaceParam("DOCUMENTO", documento.ToString());
            dsParam.Add("TDA_DATOS_DOCUMENTO", qpFactura);
            dsParam.Add("TDA_DETALLE_PEDIDO", qpFactura);

            XRInfo info = XRBase.SetInfo(codigoReporte);
            RegistryKey myPrinterReg = Registry.CurrentUser;
            myPrinterReg = myPrinterReg.OpenSubKey(@"Software\Telbefen\POS Retail 8.0.0\Impresoras\Preimpresos", true);
            string printerName = "";
            if (myPrinterReg != null)
                printerName = Helpers.ObjToStr(myPrinterReg.GetValue("Recibo", ""));

            if (printerName != string.Empty)
                info.PrinterName = printerName;

            XRBase rep = new XRBase(info.BaseReport, info.CodeReport);
            rep.Parametros = info;
            rep.BllInstance = CApp.bll;
            rep.ExePath = CApp.ExeDir;
            rep.ExecuteReport(XRExecution.AUTO, false, dsParam);
            BitacoraS(documento.ToString());
        }

        
        /// <summary>
        /// Forwards to the six-argument overload with empty batName and prefijo.
        /// </summary>
        private static void imprimirDocumentoPreimpresaDOS(long documento, string Impresora, string codigoReporte, string formato)
        {
            imprimirDocumentoPreimpresaDOS(documento, Impresora, codigoReporte, formato, "", "");
        }
        /// <summary>
        /// Passes (formato, batName) in the six-argument overload's order, which differs from the
        /// order of this overload's own parameters.
        /// </summary>
        private static void imprimirDocumentoPreimpresaDOS(long documento, string Impresora, string codigoReporte, string batName, string formato)
        {
            imprimirDocumentoPreimpresaDOS(documento, Impresora, codigoReporte, formato, batName, "");
        }
        /// <summary>
        /// The PIXV parameter picks the route. "NO" prints an XRBase report, and in that branch the
        /// Impresora argument is ignored. Any other value looks up a domain row and hands the job
        /// to imprimirDocumentoDOS.
        /// </summary>
        private static void imprimirDocumentoPreimpresaDOS(long documento, string Impresora, string codigoReporte, string formato, string batName, string prefijo)
        {
            string lpixv = Helpers.ObjToStr(CApp.GetParam("PIXV"));
            if (lpixv == "NO")
            {
                Hashtable dsParam = new Hashtable();
                QueryParams qpFactura = new QueryParams();
                qpFactura.AddReplaceParam("DOCUMENTO", documento.ToString());
                dsParam.Add("TDA_V_REP_DOCUMENTOS", qpFactura);
                dsParam.Add("TDA_V_REP_DET_DOCUMENTOS", qpFactura);

                XRInfo info = XRBase.SetInfo(codigoReporte);
                RegistryKey myPrinterReg = Registry.CurrentUser;
                myPrinterReg = myPrinterReg.OpenSubKey(@"Software\Telbefen\POS Retail 8.0.0\Impresoras\Preimpresos", true);
                string printerName = "";
                if (myPrinterReg != null)
                    printerName = Helpers.ObjToStr(myPrinterReg.GetValue("Factura", ""));

                // A non-empty "Factura" registry value replaces the report's printer.
                if (printerName != string.Empty)
                    info.PrinterName = printerName;

                XRBase rep = new XRBase(info.BaseReport, info.CodeReport);
                rep.Parametros = info;
                rep.BllInstance = CApp.bll;
                rep.ExePath = CApp.ExeDir;
                rep.ExecuteReport(XRExecution.AUTO, false, dsParam);
                BitacoraS(documento.ToString());
            }
            else
            {
                QueryParams qpParams = new QueryParams();
                // subTipoDocumentoPreimpreso picks the RV_LOW_VALUE code. C, T, E, L and S have
                // their own codes, and anything else uses FAP.
                switch (subTipoDocumentoPreimpreso)
                {
                    case "C"://Nota de Credito
                        qpParams.AddReplaceParam("RV_DOMAIN", "DOCUMENTOS TIENDA' AND RV_LOW_VALUE = 'CF");
                        break;
                    case "T"://Tiket
                        qpParams.AddReplaceParam("RV_DOMAIN", "DOCUMENTOS TIENDA' AND RV_LOW_VALUE = 'TKT");
                        break;
                    case "E"://Pedido
                        qpParams.AddReplaceParam("RV_DOMAIN", "DOCUMENTOS TIENDA' AND RV_LOW_VALUE = 'EX");
                        break;
                    case "L"://Separado
                        qpParams.AddReplaceParam("RV_DOMAIN", "DOCUMENTOS TIENDA' AND RV_LOW_VALUE = 'LI");
                        break;
                    case "S"://Separado
                        qpParams.AddReplaceParam("RV_DOMAIN", "DOCUMENTOS TIENDA' AND RV_LOW_VALUE = 'SI");
                        break;
                    default://Factura
                        qpParams.AddReplaceParam("RV_DOMAIN", "DOCUMENTOS TIENDA' AND RV_LOW_VALUE = 'FAP");
                        break;
                }
                CgRefCodes cg = new CgRefCodes();
                Helpers.Merge(CApp.bll.getTypedDataSet(cg.GetType(), cg.DOMAINS.TableName, qpParams), cg);
                // imprimirDocumentoDOS is called only when the chosen code exists; otherwise
                // nothing is printed and nothing is shown.
                if (cg.DOMAINS.Count > 0) //El Documento Existe
                {
                    // formato is parsed with Convert.ToInt32, so it must be numeric text.
                    imprimirDocumentoDOS(documento, Impresora, Convert.ToInt32(formato), prefijo, batName);
                }
            }
        }
        #endregion



        /// <summary>
        /// Receipt lookup on Enter, built like the credit-note handler but using FindRecibo and the
        /// receipt rows.
        /// </summary>
        private void repRecibo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // 4 matches none of the cases in clearComponents, so the invoice, credit-note and
                // consolidated-invoice groups are all cleared.
                clearComponents(4);
                if (Helpers.ObjToStr(((TextEdit)sender).EditValue).Trim() != string.Empty)
                {

                    dsPDV1.TDA_DETALLE_PEDIDO.Clear();
                    dsPDV1.TDA_V_FACTURAS.Clear();
                    //La Serie viene por default
                    string serie = Helpers.ObjToStr(rowRecibo.PropertiesCollection[0].Value);
                    // Non-numeric text throws FormatException before the lookup.
                    decimal documento = Convert.ToDecimal(((TextEdit)sender).Text);

                    if (FindRecibo(serie, documento))
                    {
                        rowClienteR.Properties.Value = dsPDV1.TDA_V_FACTURAS[0].NOMBRE;
                        rowNitR.Properties.Value = dsPDV1.TDA_V_FACTURAS[0].NIT;
                        rowTotalR.Properties.Value = dsPDV1.TDA_V_FACTURAS[0].TOTAL;
                        rowRecibo.PropertiesCollection[1].Value = dsPDV1.TDA_V_FACTURAS[0].NO_DOCUMENTO;
                        rowRecibo.PropertiesCollection[0].Value = dsPDV1.TDA_V_FACTURAS[0].SERIE;
                    }
                    else
                    {
                        CApp.ShowMessage("Recibo no Encontrado", "Consola de ReImpresiones", true);
                        // On a miss, vGridControl1 is cleared.
                        Program.ClearVerticalGrid(vGridControl1);
                    }
                }
            }
        }

        private void btnRecibo_Click(object sender, EventArgs e)
        {
            // Needs a prior successful receipt lookup, because an empty TDA_V_FACTURAS throws
            // here. Unlike the other print buttons, it does not set DialogResult, so the form
            // stays open.
            printReceipt(Convert.ToInt64(dsPDV1.TDA_V_FACTURAS[0].DOCUMENTO));
        }

        #endregion


    }
}
