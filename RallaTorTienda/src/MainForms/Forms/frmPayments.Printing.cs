using System;
using System.Collections;
using System.Data;
using Microsoft.Win32;
using Impresion;
using RallaTor.GUI;
using RallaTor.GUI.FormBases;
using RallaTor.Model.General;
using RallaTor.Reports.BaseReports;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms.Forms
{
    /// <summary>
    /// Printing of the invoice and the receipt of a payment, as the reference code of the document
    /// (domain "DOCUMENTOS TIENDA") says, and the output frame of the invoice for electronic invoicing.
    /// </summary>
    public partial class frmPayments : frmBase
    {
        /// <summary>
        /// The reference code row of a store document: the invoice subtype picks it (C credit note
        /// format, T ticket, E export, L and S their own formats, any other the invoice "FAC").
        /// </summary>
        private static CgRefCodes DocumentoTienda(string subTipoDocumento, string porOmision)
        {
            QueryParams qParams = new QueryParams();
            switch (Helpers.ObjToStr(subTipoDocumento))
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
                    qParams.AddReplaceParam("RV_DOMAIN", "DOCUMENTOS TIENDA' AND RV_LOW_VALUE = '" + porOmision);
                    break;
            }
            CgRefCodes domain = new CgRefCodes();
            Helpers.Merge(CApp.bll.getTypedDataSet(domain.GetType(), domain.DOMAINS.TableName, qParams), domain);
            return domain;
        }

        /// <summary>A value of the point of sale's registry key or of one of its subkeys, or "".</summary>
        private static string ValorRegistro(string subKey, string name)
        {
            RegistryKey key = Registry.CurrentUser.OpenSubKey(subKey == "" ? CSettings.keySettings : CSettings.keySettings + "\\" + subKey, false);
            if (key == null)
                return "";
            return Helpers.ObjToStr(key.GetValue(name, ""));
        }

        /// <summary>
        /// Prints the invoice. The style comes from RV_MPNC03 of the subtype's reference code, unless
        /// the registry value FormatoImpresion says 0 (ticket) or 1 (pre-printed form): the pre-printed
        /// form through the report RV_MPCC03, the corporate text file in format RV_MPCC02 (or the
        /// registry's FormatoTipoImpresion) together with the card vouchers of the sale, or a ticket on
        /// printer RV_MPCC00 with RV_MPNC02 copies in format RV_MPCC02. Errors reach the caller, which
        /// offers to print again.
        /// </summary>
        private void printInvoice(long documento, string subTipoDocumento)
        {
            documentoPreimpreso = documento;
            subTipoDocumentoPreimpreso = subTipoDocumento;

            CgRefCodes domain = DocumentoTienda(subTipoDocumento, "FAC");
            if (domain.DOMAINS.Count == 0)
                return;
            DataRow doc = domain.DOMAINS[0];

            short estilo = -1;
            string formatoImpresion = ValorRegistro("", "FormatoImpresion");
            if (formatoImpresion != "")
                estilo = Convert.ToInt16(formatoImpresion);
            if (estilo != 0 && estilo != 1)
                estilo = Convert.ToInt16(Helpers.Nvl(doc["RV_MPNC03"], 0));

            switch (estilo)
            {
                case (short)CgRefCodes.DocValues.PREIMPRESA:
                    imprimirFacturaPreimpresa(documento, Helpers.ObjToStr(doc["RV_MPCC03"]));
                    break;
                case (short)CgRefCodes.DocValues.CORPORATIVO:
                    string impresora = ValorRegistro("Impresoras\\Preimpresos", CSettings.Factura);
                    if (impresora == "")
                        impresora = Helpers.ObjToStr(doc["RV_MPCC00"]);
                    string formato = ValorRegistro("", CSettings.FormatoTipoImpresion);
                    if (formato == "")
                        formato = Helpers.ObjToStr(doc["RV_MPCC02"]);
                    imprimirDocumentoDOS(documento, impresora, Convert.ToInt64(formato));
                    break;
                default:
                    imprimirFacturaTicket(documento, Helpers.ObjToStr(doc["RV_MPCC00"]),
                        Convert.ToInt32(Helpers.Nvl(doc["RV_MPNC02"], 1)), Convert.ToInt64(doc["RV_MPCC02"]));
                    break;
            }
        }

        /// <summary>The invoice on its pre-printed form, through the document's report.</summary>
        private static void imprimirFacturaPreimpresa(long documento, string codigoReporte)
        {
            Hashtable tablesInfo = new Hashtable();
            QueryParams queryParams = new QueryParams();
            queryParams.AddReplaceParam("DOCUMENTO", documento.ToString());
            tablesInfo.Add("TDA_V_REP_DOCUMENTOS", queryParams);
            tablesInfo.Add("TDA_V_REP_DET_DOCUMENTOS", queryParams);

            XRInfo info = XRBase.SetInfo(codigoReporte);
            string impresora = ValorRegistro("Impresoras\\Preimpresos", CSettings.Factura);
            if (impresora != string.Empty)
                info.PrinterName = impresora;

            XRBase report = new XRBase(info.BaseReport, info.CodeReport);
            report.Parametros = info;
            report.BllInstance = CApp.bll;
            report.ExePath = CApp.ExeDir;
            CApp.ShowMessage("Asegúrese que la impresora tenga lista la factura a imprimir para continuar", "Impresión de Facturas", true);
            report.ExecuteReport(XRExecution.Print, false, tablesInfo);
        }

        /// <summary>The invoice as a ticket; a Ticket\Factura printer in the registry wins.</summary>
        private static void imprimirFacturaTicket(long documento, string impresora, int copias, long formato)
        {
            global::Impresion.Impresion impresion = new global::Impresion.Impresion();
            impresion.Conexion = CApp.bll.ConnectionString;
            MensajeImpresion mensaje = new MensajeImpresion();

            string impresoraTicket = ValorRegistro("Impresoras\\Ticket", CSettings.Factura);
            mensaje.Impresora = impresoraTicket != string.Empty ? impresoraTicket : impresora;
            mensaje.TipoFormato = TipoFormato.PosMatricial;
            mensaje.Llave1 = documento;
            mensaje.Copias = copias;
            mensaje.Formato = formato;
            impresion.SetMensajeImpresion(mensaje);
            impresion.ImprimirDocumento();
        }

        /// <summary>
        /// Prints a receipt (reference code "RP"): on its pre-printed form through the report
        /// RV_MPCC03, as the corporate text file, or as a ticket.
        /// </summary>
        private void printReceipt(long documento)
        {
            QueryParams qParams = new QueryParams();
            qParams.AddReplaceParam("RV_DOMAIN", "DOCUMENTOS TIENDA' AND RV_LOW_VALUE = 'RP");
            CgRefCodes domain = new CgRefCodes();
            Helpers.Merge(CApp.bll.getTypedDataSet(domain.GetType(), domain.DOMAINS.TableName, qParams), domain);
            if (domain.DOMAINS.Count == 0)
                return;
            DataRow doc = domain.DOMAINS[0];

            try
            {
                switch (Convert.ToInt16(Helpers.Nvl(doc["RV_MPNC03"], 0)))
                {
                    case (short)CgRefCodes.DocValues.PREIMPRESA:
                        imprimirReciboPreimpreso(documento, Helpers.ObjToStr(doc["RV_MPCC03"]));
                        break;
                    case (short)CgRefCodes.DocValues.CORPORATIVO:
                        string impresora = ValorRegistro("Impresoras\\Preimpresos", CSettings.Factura);
                        if (impresora == "")
                            impresora = Helpers.ObjToStr(doc["RV_MPCC00"]);
                        imprimirDocumentoPreimpresaDOS(documento, impresora, Helpers.ObjToStr(doc["RV_MPCC03"]), Helpers.ObjToStr(doc["RV_MPCC02"]));
                        break;
                    default:
                        imprimirReciboTicket(documento, Helpers.ObjToStr(doc["RV_MPCC00"]),
                            Convert.ToInt32(Helpers.Nvl(doc["RV_MPNC02"], 1)), Convert.ToInt64(doc["RV_MPCC02"]));
                        break;
                }
            }
            catch (Exception ex)
            {
                // The receipt is already saved; a print error is only reported.
                CApp.ShowMessage(ex.Message, "Impresión de Recibos", true);
            }
        }

        private static void imprimirReciboTicket(long documento, string impresora, int copias, long formato)
        {
            global::Impresion.Impresion impresion = new global::Impresion.Impresion();
            impresion.Conexion = CApp.bll.ConnectionString;
            MensajeImpresion mensaje = new MensajeImpresion();

            string impresoraTicket = ValorRegistro("Impresoras\\Ticket", "Recibo");
            mensaje.Impresora = impresoraTicket != string.Empty ? impresoraTicket : impresora;
            mensaje.TipoFormato = TipoFormato.RECIBO;
            mensaje.Llave1 = documento;
            mensaje.Copias = copias;
            mensaje.Formato = formato;
            impresion.SetMensajeImpresion(mensaje);
            impresion.ImprimirDocumento();
        }

        private static void imprimirReciboPreimpreso(long documento, string codigoReporte)
        {
            Hashtable tablesInfo = new Hashtable();
            QueryParams queryParams = new QueryParams();
            queryParams.AddReplaceParam("DOCUMENTO", documento.ToString());
            tablesInfo.Add("TDA_DATOS_DOCUMENTO", queryParams);
            tablesInfo.Add("TDA_DETALLE_PEDIDO", queryParams);

            XRInfo info = XRBase.SetInfo(codigoReporte);
            string impresora = ValorRegistro("Impresoras\\Preimpresos", "Recibo");
            if (impresora != string.Empty)
                info.PrinterName = impresora;

            XRBase report = new XRBase(info.BaseReport, info.CodeReport);
            report.Parametros = info;
            report.BllInstance = CApp.bll;
            report.ExePath = CApp.ExeDir;
            report.ExecuteReport(XRExecution.AUTO, false, tablesInfo);
        }

        /// <summary>
        /// A document in the corporate style: with PIXV "NO" through its report on the pre-printed form,
        /// otherwise as the text file of format formato, printed by the batch file, when the reference
        /// code of the subtype last printed exists.
        /// </summary>
        private static void imprimirDocumentoPreimpresaDOS(long documento, string Impresora, string codigoReporte, string formato)
        {
            if (Helpers.ObjToStr(CApp.GetParam("PIXV")) == "NO")
            {
                Hashtable tablesInfo = new Hashtable();
                QueryParams queryParams = new QueryParams();
                queryParams.AddReplaceParam("DOCUMENTO", documento.ToString());
                tablesInfo.Add("TDA_V_REP_DOCUMENTOS", queryParams);
                tablesInfo.Add("TDA_V_REP_DET_DOCUMENTOS", queryParams);

                XRInfo info = XRBase.SetInfo(codigoReporte);
                string impresora = ValorRegistro("Impresoras\\Preimpresos", CSettings.Factura);
                if (impresora != string.Empty)
                    info.PrinterName = impresora;

                XRBase report = new XRBase(info.BaseReport, info.CodeReport);
                report.Parametros = info;
                report.BllInstance = CApp.bll;
                report.ExePath = CApp.ExeDir;
                report.ExecuteReport(XRExecution.AUTO, false, tablesInfo);
            }
            else if (DocumentoTienda(subTipoDocumentoPreimpreso, "FAP").DOMAINS.Count > 0)
            {
                imprimirDocumentoDOS(documento, Impresora, Convert.ToInt64(formato));
            }
        }

        /// <summary>
        /// Writes the output frame of the invoice for electronic invoicing (FE_P_TRAMA_SALIDA): an
        /// electronic invoice (FE) to the Hacienda identification the invoice carries, or an electronic
        /// ticket (TE) when it carries none or the cashier marked the ticket; with "Asociar correo"
        /// marked the frame asks to send it to the customer's e-mail.
        /// </summary>
        private void mTrama(long documento)
        {
            bool identificada = DsFactura.WMS_DOCUMENTOS.Count > 0
                && Helpers.ObjToStr(DsFactura.WMS_DOCUMENTOS[0]["DIRECCION2"]).Trim() != string.Empty;
            bool tiquete = !identificada || (chkFacturaElect.Visible && chkFacturaElect.Checked);

            QueryParams qParams = new QueryParams();
            qParams.AddReplaceParam("pDOCUMENTO", documento.ToString());
            qParams.AddReplaceParam("pTIPO", tiquete ? "TE" : "FE");
            qParams.AddReplaceParam("pCORREO", chkAsociarCorreo.Checked ? "S" : "N");
            qParams.AddReplaceParam("pUSUARIO", CApp.usuario);
            CApp.bll.ExecuteSql("FE_P_TRAMA_SALIDA", qParams, "PDV");
        }
    }
}
