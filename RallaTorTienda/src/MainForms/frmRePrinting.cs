/*
 * Reprints the documents tied to one sale: the invoice, its pagaré, a warranty certificate for the
 * focused SKU, and its credit notes. Every path reads the sale from the first row of
 * dsPDV1.TDA_V_FACTURAS. Invoice and credit-note reprints first load a DOCUMENTOS TIENDA domain
 * row, whose RV_MPNC03 mode picks the output path: an XRBase report, a ticket through the
 * Impresion library, or a generated text file printed by imprimir.bat. A printer name set per
 * Windows user under the Impresoras registry key overrides the printer from the report or domain
 * row. Pagaré and warranty reports pass their prefetched form datasets to XRBase through
 * xrBase_BeforeLoadInfo.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RallaTor.GUI.FormBases;
using DevExpress.XtraGrid.Views.Grid;
using RallaTor.Model.General;
using RallaTor.Model.Reports;
using RallaTor.Reports.BaseReports;
using RallaTor.Tienda.MainForms.Forms;
using RallaTor.Utils;
using Microsoft.Win32;
using Impresion;
using RallaTor.GUI;
using RallaTor.Model.PDV;
using RallaTor.Tienda.Properties;

namespace RallaTor.Tienda.MainForms
{
    public partial class frmRePrinting : frmBase
    {

        #region : Eventos :

        /// <summary>
        /// Loads the pagaré rows for the sale's DOCUMENTO and prints the PAGARE report with the
        /// same query parameters. It shows a message when no rows come back, and closes the dialog
        /// with OK in both cases.
        /// </summary>
        private void btnImprimirP_Click(object sender, EventArgs e)
        {
            Hashtable hashConsultas = new Hashtable();
            QueryParams qParams = new QueryParams();
            qParams.AddReplaceParam("DOCUMENTO", dsPDV1.TDA_V_FACTURAS[0].DOCUMENTO.ToString());
            
            // The fetched rows are merged into the table bound to this form, and the count test
            // below reads them from there.
            Helpers.Merge(
                    CApp.bll.getTypedDataSet(dsRepPreimpresos1.GetType(), dsRepPreimpresos1.TDA_V_REP_PREIMPRESOS.TableName, qParams),
                    dsRepPreimpresos1.TDA_V_REP_PREIMPRESOS.DataSet
                );

            if (dsRepPreimpresos1.TDA_V_REP_PREIMPRESOS.Count > 0) 
            {
                // The hashtable key is the table name, so the report loads this table with the
                // same DOCUMENTO filter used for the prefetch.
                hashConsultas.Add(dsRepPreimpresos1.TDA_V_REP_PREIMPRESOS.TableName, qParams);
                XRInfo infoRpt = XRBase.SetInfo("PAGARE");

                // The printer override is read from HKEY_CURRENT_USER, so each Windows user can
                // send pagarés to a different printer. A missing key or empty Pagare value leaves
                // the report's own printer in place.
                RegistryKey keyPosForConfiguration = Registry.CurrentUser;
                keyPosForConfiguration = keyPosForConfiguration.OpenSubKey("Software\\Telbefen\\POS Retail 8.0.0\\Impresoras\\Preimpresos", true);
                string impresora = "";
                
                if (keyPosForConfiguration != null)
                    impresora = Helpers.ObjToStr(keyPosForConfiguration.GetValue("Pagare", ""));

                if (impresora != string.Empty)
                    infoRpt.PrinterName = impresora;

                XRBase xrBase = new XRBase(infoRpt.BaseReport, infoRpt.CodeReport);
                // The handler gives the report the pagaré rows already held in dsRepPreimpresos1.
                xrBase.BeforeLoadInfo += new BeforeLoadInfoEvent(xrBase_BeforeLoadInfo);
                xrBase.Parametros = infoRpt;
                xrBase.BllInstance = CApp.bll;
                xrBase.ExePath = CApp.ExeDir;

                // Bitacora runs only after ExecuteReport returns. An exception thrown while
                // printing skips it and also skips setting DialogResult.
                xrBase.ExecuteReport(XRExecution.Print, false, hashConsultas); // printer
                Bitacora(dsPDV1.TDA_V_FACTURAS[0].DOCUMENTO.ToString());
            }
            else
                CApp.ShowMessage("La factura no tiene ningún pagaré para imprimir", "Reimpresiones", true);

            // Setting DialogResult to OK also runs when nothing was printed, so the caller always
            // sees OK from this button.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Fetches the warranty data for the sale and the SKU of the focused grid row through a
        /// remote call, then prints the CERG report for that pair.
        /// </summary>
        private void btnImprimirG_Click(object sender, EventArgs e)
        {
            DsRepGarantia dsTemp = new DsRepGarantia();

            // RemoteExecute receives its arguments in this array, and the typed dataset is read
            // back from slot 0 afterwards. The dataset must stay first in the array.
            object[] lista = {dsTemp, dsPDV1.TDA_V_FACTURAS[0].DOCUMENTO, gridView1.GetFocusedRowCellValue(colSKU).ToString()};
            CApp.bll.RemoteExecute("Reports", "ImpresionGarantias", lista);

            // The as cast yields null if slot 0 no longer holds a DsRepGarantia.
            dsTemp = lista[0] as DsRepGarantia;

            // The table is cleared before the merge so rows from an earlier SKU or sale do not end
            // up in this certificate.
            dsRepGarantia1.TDA_V_IMPRESION_GARANTIAS.Clear();
            Helpers.Merge(dsTemp, dsRepGarantia1);

            if (dsRepGarantia1.TDA_V_IMPRESION_GARANTIAS.Count > 0)
            {
                Hashtable hashConsultas = new Hashtable();
                QueryParams qParams = new QueryParams();
                qParams.AddReplaceParam("DOCUMENTO", dsPDV1.TDA_V_FACTURAS[0].DOCUMENTO.ToString());
                qParams.AddReplaceParam("SKU", gridView1.GetFocusedRowCellValue(colSKU).ToString());
                // DOCUMENTO and SKU here must match the values sent to the remote call, because
                // the handler hands the report the rows that call fetched.
                hashConsultas.Add(dsRepGarantia1.TDA_V_IMPRESION_GARANTIAS.TableName, qParams);
                XRInfo infoRpt = XRBase.SetInfo("CERG");


                RegistryKey keyPosForConfiguration = Registry.CurrentUser;

                keyPosForConfiguration = keyPosForConfiguration.OpenSubKey("Software\\Telbefen\\POS Retail 8.0.0\\Impresoras\\Preimpresos", true);
                string impresora = "";
                // A per-user Garantia printer overrides the report's configured printer. An empty
                // or missing value keeps the report's own printer.
                if (keyPosForConfiguration != null)
                    impresora = Helpers.ObjToStr(keyPosForConfiguration.GetValue("Garantia", ""));

                if (impresora != string.Empty)
                    infoRpt.PrinterName = impresora;

                XRBase xrBase = new XRBase(infoRpt.BaseReport, infoRpt.CodeReport);
                xrBase.BeforeLoadInfo += new BeforeLoadInfoEvent(xrBase_BeforeLoadInfo);
                xrBase.Parametros = infoRpt;
                xrBase.BllInstance = CApp.bll;
                xrBase.ExePath = CApp.ExeDir;

                xrBase.ExecuteReport(XRExecution.Print, false, hashConsultas); //Printer
                Bitacora(dsPDV1.TDA_V_FACTURAS[0].DOCUMENTO.ToString());
            }
            else
                CApp.ShowMessage("La factura no tiene ninguna garantía para reimprimir", "Reimpresiones", true);
            
            DialogResult = DialogResult.OK;
        }

        #endregion
        #region : Metodos :

        /// <summary>
        /// XRBase raises this before it loads each table. The handler copies the form's prefetched
        /// warranty or pagaré dataset into the report's dataset Ds, choosing by table name. Only
        /// the pagaré and warranty paths attach it. The invoice report paths build XRBase without
        /// it.
        /// </summary>
        void xrBase_BeforeLoadInfo(QueryParams qParams, string TableName, System.Data.DataSet Ds, ref bool bHandle)
        {
            DsRepGarantia dsTemp = new DsRepGarantia();
            DsRepPreimpresos dsTemp2 = new DsRepPreimpresos();
            
            if (TableName == "TDA_V_IMPRESION_GARANTIAS")
                Helpers.Merge(dsRepGarantia1, Ds);
            if (TableName == "TDA_V_REP_PREIMPRESOS")
                Helpers.Merge(dsRepPreimpresos1, Ds);
            // bHandle is set to true for every table name, including names that match neither
            // branch.
            bHandle = true;
        }

        

        /// <summary>
        /// Reprints the invoice. It maps the sale's SUBTIPO_DOCUMENTO to a domain row, settles the
        /// print mode in Formato, then dispatches. Mode 1 prints a preprinted report after
        /// confirming the series and number. Mode 3 uses the report or text-file path. Any other
        /// value prints a ticket. Nothing prints when no domain row is found, but the dialog still
        /// closes with OK.
        /// </summary>
        private void btnImprimirF_Click(Object sender, EventArgs e)
        {
            Object tipoImpresion = null;
            QueryParams qParams = new QueryParams();
            // Subtypes C, T, E, L and S select CF, TKT, EX, LI and SI. Any other value, including
            // an empty one, selects FAC.
            switch (Helpers.ObjToStr(dsPDV1.TDA_V_FACTURAS[0]["SUBTIPO_DOCUMENTO"]))
            {
                case "C":
                    // The RV_DOMAIN value contains quotes, so one parameter carries both the
                    // domain name and an RV_LOW_VALUE condition.
                    qParams.AddReplaceParam("RV_DOMAIN","DOCUMENTOS TIENDA' AND RV_LOW_VALUE = 'CF");
                    break;
                case "T":
                    qParams.AddReplaceParam("RV_DOMAIN", "DOCUMENTOS TIENDA' AND RV_LOW_VALUE = 'TKT");
                    break;
                case "E":
                    qParams.AddReplaceParam("RV_DOMAIN", "DOCUMENTOS TIENDA' AND RV_LOW_VALUE = 'EX");
                    break;
                case "L":
                    qParams.AddReplaceParam("RV_DOMAIN", "DOCUMENTOS TIENDA' AND RV_LOW_VALUE = 'LI");
                    break;
                case "S":
                    qParams.AddReplaceParam("RV_DOMAIN", "DOCUMENTOS TIENDA' AND RV_LOW_VALUE = 'SI");
                    break;
                default:
                    qParams.AddReplaceParam("RV_DOMAIN", "DOCUMENTOS TIENDA' AND RV_LOW_VALUE = 'FAC");
                    break;
            }   
            CgRefCodes dsTemp = new CgRefCodes();
            Helpers.Merge(
                CApp.bll.getTypedDataSet(dsTemp.GetType(), dsTemp.DOMAINS.TableName, qParams),
                        dsTemp
                    );

            if (dsTemp.DOMAINS.Count > 0)
            {
                //GetRegistryValuePrinting
                RegistryKey keyPosForConfiguration = Registry.CurrentUser;

                keyPosForConfiguration = keyPosForConfiguration.OpenSubKey("Software\\Telbefen\\POS Retail 8.0.0", true);

                if (keyPosForConfiguration != null)
                {
                    // Convert.ToString of a missing value gives an empty string. When
                    // FormatoImpresion is absent, Formato keeps the value it already had.
                    if (Convert.ToString(keyPosForConfiguration.GetValue("FormatoImpresion", null)) != "")
                    {
                        // The default of 2 passed to GetValue is not used here, because this line
                        // only runs when the value exists.
                        Formato = Convert.ToInt16(keyPosForConfiguration.GetValue("FormatoImpresion", 2));
                    }
                }

                RegistryKey keyPosForConfiguration2 = Registry.CurrentUser;

                keyPosForConfiguration2 = keyPosForConfiguration2.OpenSubKey("Software\\Telbefen\\POS Retail 8.0.0", true);

                if (keyPosForConfiguration2 != null)
                {
                    // tipoImpresion stays null unless FormatoTipoImpresion is set. The mode 3
                    // branch passes it ahead of the domain's RV_MPCC02 column.
                    if (Convert.ToString(keyPosForConfiguration2.GetValue("FormatoTipoImpresion", null)) != "")
                    {
                        tipoImpresion = keyPosForConfiguration2.GetValue("FormatoTipoImpresion");
                    }
                }

                // A registry Formato of 0 or 1 is kept as set. Any other value is replaced by the
                // domain row's RV_MPNC03. Example: FormatoImpresion = 2 and RV_MPNC03 = 3 give
                // Formato 3, the report or text-file path. FormatoImpresion = 0 stays 0 and falls
                // to the ticket default.
                if (Formato != 0)
                {
                    if (Formato != 1)
                    {
                        Formato = Convert.ToInt16(dsTemp.DOMAINS[0]["RV_MPNC03"]);
                    }
                }

                switch (Formato)
                {
                    case 1:
                        // Empty strings stand in for a null SERIE or NO_DOCUMENTO, and these
                        // values prefill the confirmation dialog.
                        String serie = Helpers.Nvl(dsPDV1.TDA_V_FACTURAS[0]["SERIE"], string.Empty).ToString();
                        String factura = Helpers.Nvl(dsPDV1.TDA_V_FACTURAS[0]["NO_DOCUMENTO"], string.Empty).ToString();
                        imprimirFacturaPreimpresa(Convert.ToInt64(dsPDV1.TDA_V_FACTURAS[0].DOCUMENTO), serie, factura, dsTemp.DOMAINS[0].RV_MPCC03);
                        break;
                    case 3:
                        // For mode 3 the printer comes from the per-user Preimpresos Factura
                        // value. An empty value falls back to RV_MPCC00 from the domain row.
                        RegistryKey keyPreimpresos = Registry.CurrentUser;
                        keyPreimpresos = keyPreimpresos.OpenSubKey("Software\\Telbefen\\POS Retail 8.0.0\\Impresoras\\Preimpresos", true);
                        string impresora2 = "";
                        if (keyPreimpresos != null)
                            impresora2 = Helpers.ObjToStr(keyPreimpresos.GetValue("Factura", ""));

                        if (impresora2 == "")
                            impresora2 = dsTemp.DOMAINS[0].RV_MPCC00;

                        Int64 doc = Convert.ToInt64(dsPDV1.TDA_V_FACTURAS[0].DOCUMENTO);

                        String tipodoc = Helpers.ObjToStr(dsPDV1.TDA_V_FACTURAS[0]["SUBTIPO_DOCUMENTO"]);
                        imprimirFacturaPreimpresaN(tipodoc, doc, impresora2, dsTemp.DOMAINS[0].RV_MPCC03, Helpers.Nvl(tipoImpresion, dsTemp.DOMAINS[0].RV_MPCC02).ToString());
                        break;
                    default:
                        // In the ticket call, RV_MPCC00 is the default printer, RV_MPNC02 the copy
                        // count and RV_MPCC02 the format number. Conversion throws if RV_MPNC02 or
                        // RV_MPCC02 is not numeric.
                        imprimirTicket(Convert.ToInt64(dsPDV1.TDA_V_FACTURAS[0].DOCUMENTO), dsTemp.DOMAINS[0].RV_MPCC00,
                                       Convert.ToInt32(dsTemp.DOMAINS[0].RV_MPNC02), Convert.ToInt64(dsTemp.DOMAINS[0].RV_MPCC02));
                        break;
                }
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Chooses between two mode 3 paths using the PIXV application parameter. Only the exact
        /// value NO prints codigoReporte as a report. Any other value, including an empty one,
        /// takes the text-file path. The text-file path runs only when a domain row exists for the
        /// document subtype.
        /// </summary>
        static void imprimirFacturaPreimpresaN(String TipoDocumento, Int64 documento, string Impresora, string codigoReporte, string formato)
        {
            string PIXV = Helpers.ObjToStr(CApp.GetParam("PIXV"));
            
            if (PIXV== "NO")
            {
                Hashtable hashConsultas = new Hashtable();
                QueryParams qParams = new QueryParams();
                qParams.AddReplaceParam("DOCUMENTO", documento.ToString());

                // Header and detail tables share one QueryParams instance, so both are filtered by
                // the same DOCUMENTO.
                hashConsultas.Add("TDA_V_REP_DOCUMENTOS", qParams);
                hashConsultas.Add("TDA_V_REP_DET_DOCUMENTOS", qParams);

                XRInfo infoRpt = XRBase.SetInfo(codigoReporte);

                RegistryKey keyPosForConfiguration2 = Registry.CurrentUser;
                // This branch reads its printer from the Preimpresos Factura registry value. If
                // that is empty, the report keeps its configured printer.
                keyPosForConfiguration2 = keyPosForConfiguration2.OpenSubKey("Software\\Telbefen\\POS Retail 8.0.0\\Impresoras\\Preimpresos", true);
                string impresora = "";
                if (keyPosForConfiguration2 != null)
                    impresora = Helpers.ObjToStr(keyPosForConfiguration2.GetValue("Factura", ""));
                if (impresora != string.Empty)
                    infoRpt.PrinterName = impresora;

                XRBase xrBase = new XRBase(infoRpt.BaseReport, infoRpt.CodeReport);
                xrBase.Parametros = infoRpt;

                xrBase.BllInstance = CApp.bll;
                xrBase.ExePath = CApp.ExeDir;

                xrBase.ExecuteReport(XRExecution.Print, false, hashConsultas); // printer
                BitacoraS(documento.ToString());
            }
            else 
            {
                int param1 = 1;
                QueryParams qParams = new QueryParams();
                // The mapping matches the one in btnImprimirF_Click, except that the default low
                // value here is FAP instead of FAC. The lookup only decides whether printing goes
                // ahead.
                switch (Helpers.ObjToStr(TipoDocumento))
                {
                    case "C":
                        qParams.AddReplaceParam("RV_DOMAIN", "DOCUMENTOS TIENDA' AND RV_LOW_VALUE = 'CF");
                        break;
                    case "T":
                        qParams.AddReplaceParam("RV_DOMAIN", "DOCUMENTOS TIENDA' AND RV_LOW_VALUE = 'TKT");
                        break;
                    case "E":
                        qParams.AddReplaceParam("RV_DOMAIN", "DOCUMENTOS TIENDA' AND RV_LOW_VALUE = 'EX");
                        break;
                    case "L":
                        qParams.AddReplaceParam("RV_DOMAIN", "DOCUMENTOS TIENDA' AND RV_LOW_VALUE = 'LI");
                        break;
                    case "S":
                        qParams.AddReplaceParam("RV_DOMAIN", "DOCUMENTOS TIENDA' AND RV_LOW_VALUE = 'SI");
                        break;
                    default:
                        qParams.AddReplaceParam("RV_DOMAIN", "DOCUMENTOS TIENDA' AND RV_LOW_VALUE = 'FAP");
                        break;
                }   

                CgRefCodes dsTemp = new CgRefCodes();
                Helpers.Merge(
                        CApp.bll.getTypedDataSet(dsTemp.GetType(), dsTemp.DOMAINS.TableName, qParams),
                                dsTemp
                            );

                if (dsTemp.DOMAINS.Count > 0)
                {
                    // formato arrives as text and is parsed with Convert.ToInt32. A non-numeric
                    // value throws before anything prints.
                    imprimirFacturaNotepad(documento, Impresora, Convert.ToInt32(formato));
                }
            }
        }

        /// <summary>
        /// Prints through imprimir.bat in the application folder. It first runs
        /// GENERAR_IMPRESION_POS for the document, format and user, waits two seconds, then starts
        /// the batch file hidden with a .txt file name as its argument. The file is named after the
        /// user when the TTXT parameter is U, and after the document number otherwise. Example:
        /// document 12345 without TTXT = U passes "12345.txt ".
        /// </summary>
        static void imprimirFacturaNotepad(Int64 documento, string Impresora, Int64 formato)
        {            
            string batFile = Application.StartupPath;
            QueryParams qParams = new QueryParams();

            // The else branch throws with a message about UATI, although the value tested is
            // Application.StartupPath.
            if (batFile != string.Empty)
                {
                    System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo(batFile + "\\imprimir.bat");
                info.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
             
                String param = "";
                String Usuario = Helpers.ObjToStr(CApp.GetParam("TTXT"));
                if (Usuario == "U")
                {
                    param = CApp.usuario + ".txt ";
                }
                else
                {
                    param = documento + ".txt ";
                }
                info.Arguments = param;
                
                try
                {
                    // The invoice number is fetched first into the factura field, so a later
                    // failure message can tell the user which invoice to reprint. A null or empty
                    // result keeps the previous factura value.
                    qParams.AddReplaceParam("DOCUMENTO", documento.ToString());
                    object oFacturaTmp = CApp.bll.GetSingleValue("ObtenerFact", qParams, "PDV");

                    if (oFacturaTmp != null && oFacturaTmp.ToString() != "")
                        factura = oFacturaTmp.ToString();

                    // Parameters are cleared so the DOCUMENTO set for ObtenerFact is not sent
                    // twice to GENERAR_IMPRESION_POS.
                    qParams.Clear();
                    qParams.AddReplaceParam("DOCUMENTO", documento.ToString());
                    qParams.AddReplaceParam("FORMATO", formato.ToString());
                    qParams.AddReplaceParam("USUARIO", CApp.usuario.ToString());
                    CApp.bll.ExecuteSql("GENERAR_IMPRESION_POS", qParams, "PDV");
                    // The pause blocks the UI thread for two seconds between generating the print
                    // data and starting the batch file.
                    System.Threading.Thread.Sleep(2000);

                    // BitacoraS runs only if Process.Start succeeds. Any exception from the steps
                    // above lands in the catch, and the document is not logged.
                    System.Diagnostics.Process.Start(info);
                    BitacoraS(documento.ToString());
                }
                catch (Exception oException)
                {
                    // This matches the Spanish Windows text for a missing file. When the batch
                    // cannot be found, the message adds the invoice number to reprint. Every other
                    // error shows its message unchanged.
                    if (oException.Message == "El sistema no puede hallar el archivo especificado")
                        CApp.ShowMessage(oException.Message + "\rREIMPRIMA EL DOCUMENTO " + factura, "Impresion de Documentos", true);
                    else
                        CApp.ShowMessage(oException.Message, "Impresión de Documentos", true);
                }


            }
                else
                {
                    throw new Exception ("No esta Definido el Parametro UATI");
                }
        }

        /// <summary>
        /// Sends the sale to the Impresion library as a POS dot-matrix job, with the document
        /// number as Llave1. The per-user Ticket Factura registry value takes priority over the
        /// printer from the domain row. Errors are shown to the user, and BitacoraS runs only when
        /// printing succeeds.
        /// </summary>
        static void imprimirTicket(Int64 documento, string impresora, int copias, Int64 formato)
        {
            Impresion.Impresion impresion = new Impresion.Impresion();
            impresion.Conexion = CApp.bll.ConnectionString;
            MensajeImpresion msg = new MensajeImpresion();

            RegistryKey keyPosForConfiguration = Registry.CurrentUser;
            keyPosForConfiguration = keyPosForConfiguration.OpenSubKey("Software\\Telbefen\\POS Retail 8.0.0\\Impresoras\\Ticket", true);
            string impresora2 = "";
            if (keyPosForConfiguration != null)
                impresora2 = Helpers.ObjToStr(keyPosForConfiguration.GetValue("Factura", ""));
            if (impresora2 != string.Empty)
                msg.Impresora = impresora2;
            else
                msg.Impresora = impresora;
            msg.TipoFormato = TipoFormato.PosMatricial;
            msg.Llave1 = documento;
            msg.Copias = copias;
            msg.Formato = formato;
            impresion.SetMensajeImpresion(msg);
            try
            {
                impresion.ImprimirDocumento();
                BitacoraS(documento.ToString());
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "Impresion de Documentos", true);
            }
        }

        /// <summary>
        /// Shows a dialog prefilled with the series and number. If the user changes either, the
        /// change needs the CambiarFactura permission and a successful ActualizarFactura update
        /// before printing. A denied permission or a failed update returns without printing.
        /// Unchanged values go straight to the report.
        /// </summary>
        static void imprimirFacturaPreimpresa(Int64 documento, String serie, String factura, string codigoReporte)
        {
            RallaTor.Tienda.MainForms.Forms.dlgDatosFactura DatosFactura = new RallaTor.Tienda.MainForms.Forms.dlgDatosFactura();
            DatosFactura.Init(serie, factura);
            DatosFactura.ShowDialog();


            if (DatosFactura.Serie != serie || DatosFactura.Factura != factura)
            {
                if (CApp.ValidateAccess("CambiarFactura", "Cambiar número de serie y factura al reimprimir"))
                {
                    try
                    {
                        QueryParams qParams = new QueryParams();
                        // The old SERIE and NO_DOCUMENTO pick the record, and NSERIE and
                        // NNO_DOCUMENTO carry the new values.
                        qParams.AddReplaceParam("SERIE", serie);
                        qParams.AddReplaceParam("NO_DOCUMENTO", factura);
                        qParams.AddReplaceParam("NSERIE", DatosFactura.Serie);
                        qParams.AddReplaceParam("NNO_DOCUMENTO", DatosFactura.Factura);
                        CApp.bll.ExecuteSql("ActualizarFactura", qParams, "PDV");

                        // The local copies are updated only after the update succeeds.
                        serie = DatosFactura.Serie;
                        factura = DatosFactura.Factura;
                    }
                    catch (Exception ex)
                    {
                        // Errors that contain ORA-20000 are cut down to their message text. The
                        // substring skips the first 11 characters, the length of "ORA-20000: ",
                        // and stops one character before the next "ORA-". Example: "ORA-20000:
                        // Duplicada\nORA-06512" has its second marker at index 21, so
                        // Substring(11, 9) gives "Duplicada".
                        if (ex.Message.IndexOf("ORA-20000") >= 0)
                            CApp.ShowMessage(ex.Message.Substring(11, ex.Message.IndexOf("ORA-", 11) - 12), "Advertencia", true);
                        else
                            CApp.ShowMessage(ex.Message, "Reimpresión", true);

                        return;
                    }
                }
                else
                    return;
            }


            // The report reprints by DOCUMENTO. The series and number edited above are not passed
            // to it.
            Hashtable hashConsultas = new Hashtable();
            QueryParams qParams2 = new QueryParams();
            qParams2.AddReplaceParam("DOCUMENTO", documento.ToString());
            hashConsultas.Add("TDA_V_REP_DOCUMENTOS", qParams2);
            hashConsultas.Add("TDA_V_REP_DET_DOCUMENTOS", qParams2);

            XRInfo infoRpt = XRBase.SetInfo(codigoReporte);

            RegistryKey keyPosForConfiguration2 = Registry.CurrentUser;
            keyPosForConfiguration2 = keyPosForConfiguration2.OpenSubKey("Software\\Telbefen\\POS Retail 8.0.0\\Impresoras\\Preimpresos", true);
            string impresora = "";
            if (keyPosForConfiguration2 != null)
                impresora = Helpers.ObjToStr(keyPosForConfiguration2.GetValue("Factura", ""));
            if (impresora != string.Empty)
                infoRpt.PrinterName = impresora;

            XRBase xrBase = new XRBase(infoRpt.BaseReport, infoRpt.CodeReport);
            xrBase.Parametros = infoRpt;

            xrBase.BllInstance = CApp.bll;
            xrBase.ExePath = CApp.ExeDir;

            xrBase.ExecuteReport(XRExecution.Print,false, hashConsultas); // printer
            BitacoraS(documento.ToString());
        }

        /// <summary>
        /// F3 to F6 run their buttons only when enabled, and F7 to F11 switch tabs. F12 is tested
        /// against five buttons one after another, so every enabled one among them runs in this
        /// order. Alt with D, V, B, C, M or E focuses the grid, opens a tab or runs the matching
        /// action.
        /// </summary>
        private void frmRePrinting_KeyDown(Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F3 && btnImprimirF.Enabled)
                btnImprimirF_Click(null, null);
            if (e.KeyCode == Keys.F4 && btnImprimirP.Enabled)
                btnImprimirP_Click(null, null);
            if (e.KeyCode == Keys.F5 && btnImprimirG.Enabled)
                btnImprimirG_Click(null, null);
            if (e.KeyCode == Keys.F6 && btnNotaCred.Enabled)
                btnNotaCred_Click(null, null);
            if (e.KeyCode == Keys.F7)
                xtraTabControl2.SelectedTabPage = xtraTabPage1;
            if (e.KeyCode == Keys.F8)
                xtraTabControl2.SelectedTabPage = xtraTabPage2;
            if (e.KeyCode == Keys.F9)
                xtraTabControl2.SelectedTabPage = xtraTabPage3;
            if (e.KeyCode == Keys.F10)
                xtraTabControl2.SelectedTabPage = xtraTabPage5;
            if (e.KeyCode == Keys.F11)
                xtraTabControl2.SelectedTabPage = xtraTabPage6;
            if (e.KeyCode == Keys.Escape)
            {
                // Escape closes the form through Program.CloseWindow, and the checks below still
                // run for this key.
                Program.CloseWindow(this);
            }
            if (e.KeyCode == Keys.F12 && btnImprimirF.Enabled)
                btnImprimirF_Click(null, null);
            if (e.KeyCode == Keys.F12 && btnImprimirNC.Enabled)
                btnImprimirNC_Click(null, null);
            if (e.KeyCode == Keys.F12 && btnImprimirFC.Enabled)
                btnImprimirFC_Click(null, null);
            if (e.KeyCode == Keys.F12 && btnRecibo.Enabled)
                btnRecibo_Click(null, null);
            if (e.KeyCode == Keys.F12 && btnAceptarF.Enabled)
                btnAceptarF_Click(null, null);
            if (e.Modifiers == Keys.Alt)
            {
                if (e.KeyCode== Keys.D)
                    gridControl1.Focus();
                if (e.KeyCode == Keys.V)
                {
                    xtraTabControl2.SelectedTabPage = xtraTabPage7;
                }
                if (e.KeyCode == Keys.B)
                    sbtnVouchers_Click(null,null);
                if (e.KeyCode == Keys.C)
                    sBtnCredix_Click(null, null);
                if (e.KeyCode == Keys.M)
                    sBtnMonedAlo_Click(null, null);
                if (e.KeyCode == Keys.E)
                    btnCredCuotsEk_Click(null, null);
            }
        }

        /// <summary>
        /// Prints all credit notes linked to the sale, then closes the dialog with OK even when
        /// there were none.
        /// </summary>
        private void btnNotaCred_Click(Object sender, EventArgs e)
        {
            ImprimirNotasCredito(Convert.ToInt64(dsPDV1.TDA_V_FACTURAS[0].DOCUMENTO));

            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Prints one credit-note document using the NC domain row's RV_MPNC03 mode, with the same
        /// three-way dispatch as ImprimirNotasCredito.
        /// </summary>
        void ImprimirSoloNC(Int64 documento)
        {
            Object tipoImpresion = null;
            QueryParams qParams = new QueryParams();
            qParams.AddReplaceParam("RV_DOMAIN", "DOCUMENTOS TIENDA' AND RV_LOW_VALUE = 'NC");
            CgRefCodes dsTemp = new CgRefCodes();
            Helpers.Merge(
                CApp.bll.getTypedDataSet(dsTemp.GetType(), dsTemp.DOMAINS.TableName, qParams),
                        dsTemp
                    );

            if (dsTemp.DOMAINS.Count > 0)
            {
                switch (Convert.ToInt16(dsTemp.DOMAINS[0].RV_MPNC03))
                {
                    case 1:
                        imprimirNCPreimpresa(documento, dsTemp.DOMAINS[0].RV_MPCC03);
                        break;
                    case 3:
                        RegistryKey keyPosForConfiguration2 = Registry.CurrentUser;
                        keyPosForConfiguration2 = keyPosForConfiguration2.OpenSubKey("Software\\Telbefen\\POS Retail 8.0.0\\Impresoras\\Preimpresos", true);
                        string impresora2 = "";
                        if (keyPosForConfiguration2 != null)
                            impresora2 = Helpers.ObjToStr(keyPosForConfiguration2.GetValue("Factura", ""));

                        if (impresora2 == "")
                            impresora2 = dsTemp.DOMAINS[0].RV_MPCC00;

                        // The subtype passed on comes from the form's sale row, not from the
                        // credit note being printed.
                        String tipodoc = Helpers.ObjToStr(dsPDV1.TDA_V_FACTURAS[0]["SUBTIPO_DOCUMENTO"]);

                        // tipoImpresion is never assigned in this method, so only RV_MPCC02 can
                        // supply the format here.
                        imprimirFacturaPreimpresaN(tipodoc, documento, impresora2, dsTemp.DOMAINS[0].RV_MPCC03, Helpers.Nvl(tipoImpresion, dsTemp.DOMAINS[0].RV_MPCC02).ToString());
                        break;
                    default:
                        imprimirNCTicket(documento, dsTemp.DOMAINS[0].RV_MPCC00,
                                       Convert.ToInt32(dsTemp.DOMAINS[0].RV_MPNC02), Convert.ToInt64(dsTemp.DOMAINS[0].RV_MPCC02));
                        break;
                }
            }
        }

        /// <summary>
        /// Loads the NC domain row, then lists the credit notes for the sale with
        /// NotasCreditoxFactura and prints each one. The mode is read from RV_MPNC03 on every pass,
        /// so all notes use the same path. Without the domain row it prints nothing and shows no
        /// message.
        /// </summary>
        void ImprimirNotasCredito(Int64 documento)
        {
            Object tipoImpresion = null;
            QueryParams qParams = new QueryParams();
            qParams.AddReplaceParam("RV_DOMAIN", "DOCUMENTOS TIENDA' AND RV_LOW_VALUE = 'NC");
            CgRefCodes dsTemp = new CgRefCodes();
            Helpers.Merge(
                CApp.bll.getTypedDataSet(dsTemp.GetType(), dsTemp.DOMAINS.TableName, qParams),
                        dsTemp
                    );

            if (dsTemp.DOMAINS.Count > 0)
            {
                qParams.Clear();
                qParams.AddReplaceParam("DOCUMENTO", documento.ToString());
                // Only the first table of the result is read, and each of its rows must have a
                // DOCUMENTO column.
                DataSet objDsNotasCredito = CApp.bll.getDataSet("PDV", "NotasCreditoxFactura", qParams);

                if (objDsNotasCredito.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in objDsNotasCredito.Tables[0].Rows)
                    {
                        switch (Convert.ToInt16(dsTemp.DOMAINS[0].RV_MPNC03))
                        {
                            case 1:
                                imprimirNCPreimpresa(Convert.ToInt64(dr["DOCUMENTO"]), dsTemp.DOMAINS[0].RV_MPCC03);
                                break;
                            case 3:
                                // The printer is read again from the registry for each note. The
                                // sale's subtype, not the note's, picks the domain row inside
                                // imprimirFacturaPreimpresaN.
                                RegistryKey keyPosForConfiguration2 = Registry.CurrentUser;
                                keyPosForConfiguration2 = keyPosForConfiguration2.OpenSubKey("Software\\Telbefen\\POS Retail 8.0.0\\Impresoras\\Preimpresos", true);
                                string impresora2 = "";
                                if (keyPosForConfiguration2 != null)
                                    impresora2 = Helpers.ObjToStr(keyPosForConfiguration2.GetValue("Factura", ""));

                                if (impresora2 == "")
                                    impresora2 = dsTemp.DOMAINS[0].RV_MPCC00;

                                String tipodoc = Helpers.ObjToStr(dsPDV1.TDA_V_FACTURAS[0]["SUBTIPO_DOCUMENTO"]);

                                imprimirFacturaPreimpresaN(tipodoc, Convert.ToInt64(dr["DOCUMENTO"]), impresora2, dsTemp.DOMAINS[0].RV_MPCC03, Helpers.Nvl(tipoImpresion, dsTemp.DOMAINS[0].RV_MPCC02).ToString());
                                break;
                            default:
                                imprimirNCTicket(Convert.ToInt64(dr["DOCUMENTO"]), dsTemp.DOMAINS[0].RV_MPCC00,
                                               Convert.ToInt32(dsTemp.DOMAINS[0].RV_MPNC02), Convert.ToInt64(dsTemp.DOMAINS[0].RV_MPCC02));
                                break;
                        }
                    }
                }
                else
                    CApp.ShowMessage("La factura no tiene ninguna nota de crédito para reimprimir", "Reimpresiones", true);
            }
        }

        /// <summary>
        /// Works like imprimirTicket, but the per-user override comes from the Ticket key's "Nota
        /// de Credito" value, so credit notes can go to a different printer than invoices.
        /// </summary>
        static void imprimirNCTicket(Int64 documento, string impresora, int copias, Int64 formato)
        {
            Impresion.Impresion impresion = new Impresion.Impresion();
            impresion.Conexion = CApp.bll.ConnectionString;
            MensajeImpresion msg = new MensajeImpresion();

            RegistryKey keyPosForConfiguration = Registry.CurrentUser;
            keyPosForConfiguration = keyPosForConfiguration.OpenSubKey("Software\\Telbefen\\POS Retail 8.0.0\\Impresoras\\Ticket", true);
            string impresora2 = "";
            if (keyPosForConfiguration != null)
                impresora2 = Helpers.ObjToStr(keyPosForConfiguration.GetValue("Nota de Credito", ""));
            if (impresora2 != string.Empty)
                msg.Impresora = impresora2;
            else
                msg.Impresora = impresora;
            msg.TipoFormato = TipoFormato.PosMatricial;
            msg.Llave1 = documento;
            msg.Copias = copias;
            msg.Formato = formato;
            impresion.SetMensajeImpresion(msg);
            try
            {
                impresion.ImprimirDocumento();
                BitacoraS(documento.ToString());
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "Impresion de Documentos", true);
            }
        }
        #endregion  : Metodos :
    } 
}
