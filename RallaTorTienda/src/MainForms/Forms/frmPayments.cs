/*
 * Prints the documents that come out of a point-of-sale sale. The invoice and card receipts are
 * printed through a batch file in the application folder, after PDV database procedures generate
 * the print for each job. Promissory notes, vouchers, credit notes and the comanda are printed
 * through XRBase reports or the Impresion library. printDocuments fixes the order: pagaré, then
 * vales, then garantía with notas de crédito, then the comanda when ICAF is "X". Each of the first
 * groups runs in a loop that offers a retry on error. Printer names set in the registry under
 * CSettings.keySettings override the defaults from reports or domain rows. The static lId_tr_tarj
 * list of card transaction ids and the static factura field are shared state, read and reset by
 * imprimirDocumentoDOS.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using RallaTor.Utils;
using RallaTor.Model;
using RallaTor.GUI;
using RallaTor.GUI.Help;
using RallaTor.Model.Inventory;
using RallaTor.GUI.CustomControls;
using System.Data.OleDb;
using RallaTor.Model.Tienda;
using RallaTor.Model.Loyalty;
using RallaTor.Model.GameControl;
using Microsoft.Win32;
using RallaTor.Model.Despachos;
using RallaTor.Model.Reports;
using RallaTor.Reports.BaseReports;
using System.Data.OracleClient;
using RallaTor.Model.PDV;
using Impresion;
using RallaTor.Model.Regalos;
using PELNODEX.Authorizer.Framework.XmlOperator;
using RallaTor.Model.Historico;
using System.Threading;
using QuaroZo.Model.Messages;
using RallaTor.Tienda.Forms;
using System.Diagnostics;
using RallaTor.Model.General;
using RallaTor.Model.Main;
using RallaTor.Model.Bancos;
using RallaTor.Model.PDV.GuardarCanastaPos;

namespace RallaTor.Tienda.MainForms.Forms
{
    public partial class frmPayments : RallaTor.GUI.FormBases.frmBase
    {
        /// <summary>
        /// Imprime un documento
        /// </summary>   
        /// <param name="documento">El documento a imprimir</param>
        /// <param name="Impresora">Impresora asignada a facturas</param>
        /// <param name="formato">El formato del documento</param>
        private static void imprimirDocumentoDOS(long documento, string Impresora, long formato, string prefijo, string BatName)
        {

            // Full form of invoice and card-receipt printing. Each job runs a PDV database
            // procedure that builds the print, waits, and then starts the batch file hidden,
            // passing a .txt file name as its only argument. Which procedures run depends on how
            // many card transaction ids are in lId_tr_tarj: none, one or several. An empty BatName
            // falls back to imprimir.bat, and the batch is always looked up in the application's
            // startup folder.
            if (BatName == "")
                BatName = "imprimir.bat";
            // An empty startup path skips all printing and reaches the exception at the end of the
            // method instead.
            string currentFolder = Application.StartupPath;
            RallaTor.Utils.QueryParams param = new RallaTor.Utils.QueryParams();

            if (currentFolder != string.Empty)
            {
                System.Diagnostics.ProcessStartInfo p = new System.Diagnostics.ProcessStartInfo(currentFolder + "\\" + BatName);
                p.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                string Args = "";
                // With TTXT equal to "U" the text file is named after the logged user, otherwise
                // after the document. Example: prefijo "F" and user CAJA1 give "FCAJA1.txt ",
                // while no prefix and document 1234 give "1234.txt ".
                string impresionTermica = Helpers.ObjToStr(CApp.GetParam("TTXT"));

                if (impresionTermica == "U")
                {
                    if (prefijo != "")
                        Args = prefijo + CApp.usuario + ".txt ";
                    else
                        Args = CApp.usuario + ".txt ";
                }
                else
                {
                    long nDocumento = documento;
                    if (prefijo != "")
                        Args = prefijo + nDocumento + ".txt ";
                    else
                        Args = nDocumento + ".txt ";
                }

                // This default argument is used by every branch that prints the invoice without
                // rebuilding Args first, including the combined single-card print and the
                // first-card print when HCV is not "1".
                p.Arguments = Args;

                try
                {

                    // The invoice number is fetched only so the error message in the catch can
                    // name it. When the query returns null or empty text, factura keeps whatever
                    // an earlier call stored in the static field.
                    param.AddReplaceParam("DOCUMENTO", documento.ToString());
                    object o = CApp.bll.GetSingleValue("ObtenerFact", param, Modules.PDV.ToString());
                    if (o != null && o.ToString() != "")
                        factura = o.ToString();
                    param.Clear();

                    // Pause in milliseconds after each generation procedure and before each batch
                    // run. An unset TEID gives 3000, and a non-numeric TEID makes Convert throw,
                    // which ends in the catch message.
                    int Tiempo = Convert.ToInt32(Helpers.Nvl(CApp.GetParam("TEID"),"3000"));

                    // No card transactions: a single GENERAR_IMPRESION_POS call builds the invoice
                    // and one batch run prints it.
                    if (lId_tr_tarj.Count == 0)

                    {
                        param.AddReplaceParam("DOCUMENTO", documento.ToString());
                        param.AddReplaceParam("FORMATO", formato.ToString());
                        param.AddReplaceParam("USUARIO", CApp.usuario.ToString());
                        CApp.bll.ExecuteSql("GENERAR_IMPRESION_POS", param, Modules.PDV.ToString());
                        Thread.Sleep(Tiempo);
                        Process.Start(p);
                    }
                    else if (lId_tr_tarj.Count == 1)
                    {
                        // One card transaction: GENERAR_IMPRESION_POSV is called with the invoice
                        // and the card id, but no batch starts here. The batch runs come from the
                        // branches below.
                        param.AddReplaceParam("DOCUMENTO", documento.ToString());
                        param.AddReplaceParam("FORMATO", formato.ToString());
                        param.AddReplaceParam("USUARIO", CApp.usuario.ToString());
                        param.AddReplaceParam("ID_TR_TARJ", lId_tr_tarj[0].ToString());
                        CApp.bll.ExecuteSql("GENERAR_IMPRESION_POSV", param, Modules.PDV.ToString());
                        Thread.Sleep(Tiempo);

                        //V recibo
                        object formatoTipoImpresion = null;
                        // When the registry holds a non-empty FormatoTipoImpresion value, it takes
                        // precedence over the domain default chosen below. The value is read again
                        // before each later domain lookup in this method.
                        RegistryKey key = Registry.CurrentUser;
                        key = key.OpenSubKey(CSettings.keySettings, true);
                        if (key != null)
                        {
                            if (Convert.ToString(key.GetValue(CSettings.FormatoTipoImpresion, null)) != "")
                            {
                                formatoTipoImpresion = key.GetValue(CSettings.FormatoTipoImpresion);
                            }
                        }
                        // With HCV equal to "1" the card receipt and the invoice are printed as
                        // two separate batch runs. Any other value prints them together in one
                        // run.
                        string ImprimeTDC = Helpers.Nvl(CApp.GetParam("HCV"), "").ToString();
                        if (ImprimeTDC == "1")
                        {
                            // The receipt file is named after the card transaction id; for
                            // example, no prefix and id 501 give "501.txt ".
                            if (prefijo != "")
                                Args = prefijo + lId_tr_tarj[0].ToString() + ".txt ";
                            else
                                Args = lId_tr_tarj[0].ToString() + ".txt ";

                            p.Arguments = Args;

                            // The RV_DOMAIN text also includes an RV_LOW_VALUE condition for VOO.
                            // The first returned row's RV_MPCC02 is the fallback format when the
                            // registry gives none. If no row comes back, DOMAINS[0] throws and
                            // control goes to the catch.
                            param = new QueryParams();
                            param.AddReplaceParam("RV_DOMAIN", "DOCUMENTOS TIENDA' AND RV_LOW_VALUE = 'VOO");
                            CgRefCodes Rows = new CgRefCodes();
                            Helpers.Merge(CApp.bll.getTypedDataSet(Rows.GetType(), Rows.DOMAINS.TableName, param), Rows);
                            var formato10 = Helpers.Nvl(formatoTipoImpresion, Rows.DOMAINS[0].RV_MPCC02).ToString();

                            param = new QueryParams();
                            param.AddReplaceParam("ID_TR_TARJ", lId_tr_tarj[0].ToString());
                            param.AddReplaceParam("FORMATO", formato10.ToString());
                            param.AddReplaceParam("USUARIO", CApp.usuario.ToString());
                            // Builds the receipt print for this card. The batch then runs with the
                            // receipt file name set above.
                            CApp.bll.ExecuteSql("WMS_P_GENERAR_IMPRVO", param, Modules.PDV.ToString());
                            Thread.Sleep(Tiempo);
                            Process.Start(p);

                            // Args is switched back to the document's file name before the invoice
                            // run, because the previous value still names the card receipt file.
                            if (prefijo != "")
                                Args = prefijo + documento.ToString() + ".txt ";
                            else
                                Args = documento.ToString() + ".txt ";

                            p.Arguments = Args;

                            formatoTipoImpresion = null;
                            key = Registry.CurrentUser;
                            key = key.OpenSubKey(CSettings.keySettings, true);
                            if (key != null)
                            {
                                if (Convert.ToString(key.GetValue(CSettings.FormatoTipoImpresion, null)) != "")
                                {
                                    formatoTipoImpresion = key.GetValue(CSettings.FormatoTipoImpresion);
                                }
                            }

                            param = new QueryParams();
                            // Same lookup with VOC, giving the fallback format for the
                            // GENERAR_IMPRESIONVOF call below.
                            param.AddReplaceParam("RV_DOMAIN", "DOCUMENTOS TIENDA' AND RV_LOW_VALUE = 'VOC");
                            Rows = new CgRefCodes();
                            Helpers.Merge(CApp.bll.getTypedDataSet(Rows.GetType(), Rows.DOMAINS.TableName, param), Rows);
                            formato10 = Helpers.Nvl(formatoTipoImpresion, Rows.DOMAINS[0].RV_MPCC02).ToString();

                            param.AddReplaceParam("ID_TR_TARJ", lId_tr_tarj[0].ToString());
                            param.AddReplaceParam("FORMATO", formato10.ToString());
                            param.AddReplaceParam("USUARIO", CApp.usuario.ToString());
                            param.AddReplaceParam("DOCUMENTO", documento.ToString());
                            // Builds the print from both the card id and the document. It runs
                            // only after the receipt batch has been started.
                            CApp.bll.ExecuteSql("GENERAR_IMPRESIONVOF", param, Modules.PDV.ToString());
                            Thread.Sleep(Tiempo);
                            Process.Start(p);
                        }
                        else
                        {
                            // Combined case: one GENERAR_IMPRESIONVOF call with the VOO-based
                            // format, then one batch run whose argument is still the default set
                            // before the try. The registry format read above applies here as well.
                            param = new QueryParams();
                            param.AddReplaceParam("RV_DOMAIN", "DOCUMENTOS TIENDA' AND RV_LOW_VALUE = 'VOO");
                            CgRefCodes Rows = new CgRefCodes();
                            Helpers.Merge(CApp.bll.getTypedDataSet(Rows.GetType(), Rows.DOMAINS.TableName, param), Rows);
                            var formato11 = Helpers.Nvl(formatoTipoImpresion, Rows.DOMAINS[0].RV_MPCC02).ToString();

                            param = new QueryParams();
                            param.AddReplaceParam("ID_TR_TARJ", lId_tr_tarj[0].ToString());
                            param.AddReplaceParam("FORMATO", formato11.ToString());
                            param.AddReplaceParam("USUARIO", CApp.usuario.ToString());
                            param.AddReplaceParam("DOCUMENTO", documento.ToString());
                            CApp.bll.ExecuteSql("GENERAR_IMPRESIONVOF", param, Modules.PDV.ToString());
                            Thread.Sleep(Tiempo);
                            Process.Start(p);
                        }
                    }
                    else if (lId_tr_tarj.Count > 1)
                    {
                        // Several card transactions: the invoice is first generated with only the
                        // first card id, and no batch runs until the loop below.
                        param.AddReplaceParam("DOCUMENTO", documento.ToString());
                        param.AddReplaceParam("FORMATO", formato.ToString());
                        param.AddReplaceParam("USUARIO", CApp.usuario.ToString());
                        param.AddReplaceParam("ID_TR_TARJ", lId_tr_tarj[0].ToString());
                        CApp.bll.ExecuteSql("GENERAR_IMPRESION_POSV", param, Modules.PDV.ToString());
                        Thread.Sleep(Tiempo);
                        param = new QueryParams();

                        // Each pass re-reads the registry format and the VOO domain row. Example
                        // with ids 501 and 502, HCV not "1" and no prefix: pass 0 prints the
                        // invoice together with receipt 501 under "1234.txt ", and pass 1 prints
                        // receipt 502 under "502.txt ".
                        for (int i = 0; i < lId_tr_tarj.Count; i++)
                        {

                            //V recibo
                            object formatoTipoImpresion = null;
                            RegistryKey key = Registry.CurrentUser;
                            key = key.OpenSubKey(CSettings.keySettings, true);
                            if (key != null)
                            {
                                if (Convert.ToString(key.GetValue(CSettings.FormatoTipoImpresion, null)) != "")
                                {
                                    formatoTipoImpresion = key.GetValue(CSettings.FormatoTipoImpresion);
                                }
                            }
                            param = new QueryParams();
                            param.AddReplaceParam("RV_DOMAIN", "DOCUMENTOS TIENDA' AND RV_LOW_VALUE = 'VOO");
                            CgRefCodes Rows = new CgRefCodes();
                            Helpers.Merge(CApp.bll.getTypedDataSet(Rows.GetType(), Rows.DOMAINS.TableName, param), Rows);
                            var formato10 = Helpers.Nvl(formatoTipoImpresion, Rows.DOMAINS[0].RV_MPCC02).ToString();
                            string ImprimeTDC = Helpers.Nvl(CApp.GetParam("HCV"), "").ToString();

                            // With HCV "1" every card gets its own receipt run. The first card's
                            // pass also prints the invoice, and later passes generate the receipt
                            // a second time with the VOC-based format.
                            if (ImprimeTDC == "1")
                            {
                                if (prefijo != "")
                                    Args = prefijo + lId_tr_tarj[i].ToString() + ".txt ";
                                else
                                    Args = lId_tr_tarj[i].ToString() + ".txt ";

                                p.Arguments = Args;

                                param.AddReplaceParam("ID_TR_TARJ", lId_tr_tarj[i].ToString());
                                param.AddReplaceParam("FORMATO", formato10.ToString());
                                param.AddReplaceParam("USUARIO", CApp.usuario.ToString());
                                CApp.bll.ExecuteSql("WMS_P_GENERAR_IMPRVO", param, Modules.PDV.ToString());
                                Thread.Sleep(Tiempo);
                                Process.Start(p);

                                // Only the first card's pass prints the invoice, so the document
                                // goes out once however many cards there are.
                                if (i == 0)
                                {
                                    if (prefijo != "")
                                        Args = prefijo + documento.ToString() + ".txt ";
                                    else
                                        Args = documento.ToString() + ".txt ";

                                    p.Arguments = Args;
                                    formatoTipoImpresion = null;
                                    key = Registry.CurrentUser;
                                    key = key.OpenSubKey(CSettings.keySettings, true);
                                    if (key != null)
                                    {
                                        if (Convert.ToString(key.GetValue(CSettings.FormatoTipoImpresion, null)) != "")
                                        {
                                            formatoTipoImpresion = key.GetValue(CSettings.FormatoTipoImpresion);
                                        }
                                    }
                                    param = new QueryParams();
                                    param.AddReplaceParam("RV_DOMAIN", "DOCUMENTOS TIENDA' AND RV_LOW_VALUE = 'VOC");
                                    Rows = new CgRefCodes();
                                    Helpers.Merge(CApp.bll.getTypedDataSet(Rows.GetType(), Rows.DOMAINS.TableName, param), Rows);
                                    formato10 = Helpers.Nvl(formatoTipoImpresion, Rows.DOMAINS[0].RV_MPCC02).ToString();

                                    param.AddReplaceParam("ID_TR_TARJ", lId_tr_tarj[i].ToString());
                                    param.AddReplaceParam("FORMATO", formato10.ToString());
                                    param.AddReplaceParam("USUARIO", CApp.usuario.ToString());
                                    param.AddReplaceParam("DOCUMENTO", documento.ToString());
                                    // A fixed 3000 ms wait comes before this generation call, in
                                    // addition to the Tiempo wait after it.
                                    Thread.Sleep(3000);
                                    CApp.bll.ExecuteSql("GENERAR_IMPRESIONVOF", param, Modules.PDV.ToString());
                                    Thread.Sleep(Tiempo);
                                    Process.Start(p);
                                }
                                else
                                {
                                    // For later cards, Args already names this card's file from
                                    // the run above. It is rebuilt the same way before the
                                    // VOC-format run.
                                    if (prefijo != "")
                                        Args = prefijo + lId_tr_tarj[i].ToString() + ".txt ";
                                    else
                                        Args = lId_tr_tarj[i].ToString() + ".txt ";

                                    p.Arguments = Args;
                                    formatoTipoImpresion = null;
                                    key = Registry.CurrentUser;
                                    key = key.OpenSubKey(CSettings.keySettings, true);
                                    if (key != null)
                                    {
                                        if (Convert.ToString(key.GetValue(CSettings.FormatoTipoImpresion, null)) != "")
                                        {
                                            formatoTipoImpresion = key.GetValue(CSettings.FormatoTipoImpresion);
                                        }
                                    }
                                    param = new QueryParams();
                                    param.AddReplaceParam("RV_DOMAIN", "DOCUMENTOS TIENDA' AND RV_LOW_VALUE = 'VOC");
                                    Rows = new CgRefCodes();
                                    Helpers.Merge(CApp.bll.getTypedDataSet(Rows.GetType(), Rows.DOMAINS.TableName, param), Rows);
                                    formato10 = Helpers.Nvl(formatoTipoImpresion, Rows.DOMAINS[0].RV_MPCC02).ToString();

                                    param.AddReplaceParam("ID_TR_TARJ", lId_tr_tarj[i].ToString());
                                    param.AddReplaceParam("FORMATO", formato10.ToString());
                                    param.AddReplaceParam("USUARIO", CApp.usuario.ToString());
                                    Thread.Sleep(3000);
                                    CApp.bll.ExecuteSql("WMS_P_GENERAR_IMPRVO", param, Modules.PDV.ToString());
                                    Thread.Sleep(Tiempo);
                                    Process.Start(p);
                                }
                            }
                            else
                            {

                                if (i == 0)
                                {
                                    //Si hay mas de 1 recibo, el primero lo junta con la factura
                                    param.AddReplaceParam("ID_TR_TARJ", lId_tr_tarj[i].ToString());
                                    // formato10 is the VOO-based format chosen at the top of this
                                    // pass. Args still holds the default document file name,
                                    // because this branch has not changed it yet on the first
                                    // pass.
                                    param.AddReplaceParam("FORMATO", formato10.ToString());
                                    param.AddReplaceParam("USUARIO", CApp.usuario.ToString());
                                    param.AddReplaceParam("DOCUMENTO", documento.ToString());

                                    CApp.bll.ExecuteSql("GENERAR_IMPRESIONVOF", param, Modules.PDV.ToString());
                                    Thread.Sleep(Tiempo);
                                    Process.Start(p);
                                }
                                else
                                {
                                    // Later receipts are printed alone, each under its own card id
                                    // file name, after a fixed 2000 ms wait.
                                    if (prefijo != "")
                                        Args = prefijo + lId_tr_tarj[i].ToString() + ".txt ";
                                    else
                                        Args = lId_tr_tarj[i].ToString() + ".txt ";

                                    p.Arguments = Args;
                                    param.AddReplaceParam("ID_TR_TARJ", lId_tr_tarj[i].ToString());
                                    param.AddReplaceParam("FORMATO", formato10.ToString());
                                    param.AddReplaceParam("USUARIO", CApp.usuario.ToString());

                                    Thread.Sleep(2000);
                                    CApp.bll.ExecuteSql("WMS_P_GENERAR_IMPRVO", param, Modules.PDV.ToString());
                                    Thread.Sleep(Tiempo);
                                    Process.Start(p);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception in the lookups, generation calls or process starts stops all
                    // remaining printing for this call. The message asks the user to reprint and
                    // appends factura, which holds the invoice number fetched above or an earlier
                    // stored value.
                    CApp.ShowMessage(ex.Message + "\rREIMPRIMA LA FACTURA/RECIBO " + factura, "Impresion de Documentos", true);
                }
                // The card ids are cleared whether printing succeeded or failed, so the static
                // list does not carry over to the next document. It is not cleared when the
                // startup folder is empty.
                lId_tr_tarj.Clear();
            }
            else
            {
                // Reached only when Application.StartupPath is empty. Unlike failures inside the
                // try, this exception propagates to the caller.
                throw new Exception("No esta Definido el Parametro UATI");
            }
        }

        /// <summary>
        /// Imprime un documento
        /// </summary>   
        /// <param name="documento">El documento a imprimir</param>
        /// <param name="Impresora">Impresora asignada a facturas</param>
        /// <param name="formato">El formato del documento</param>
        private static void imprimirDocumentoDOS(long documento, string Impresora, long formato)
        {

            // Uses no prefix and an empty batch name, which the full overload turns into
            // imprimir.bat.
            imprimirDocumentoDOS(documento, Impresora, formato, "", "");
        }

        private static void imprimirDocumentoDOS(long documento, string Impresora, long formato, string batName)
        {

            // Uses no prefix but lets the caller choose the batch file name.
            imprimirDocumentoDOS(documento, Impresora, formato, "", batName);
        }


        /// <summary>
        /// Imprime todos los documentos que necesitan impresion estado O PAGARE -> PEDIDO
        /// </summary>   
        /// <param name="documento">El documento que se va a imprimir</param>
        public void printDocuments(long documento)
        {
            // Each document type runs in a loop that repeats the print while the user answers OK
            // to the retry prompt. Declining moves on to the next type without printing the failed
            // one.
            var stop = false;
            while (!stop)
            {
                try
                {
                    ImprimirPagare(documento);
                    stop = true;
                }
                catch (Exception ex)
                {
                    if (CApp.ShowMessage("Error en la impresión de pagaré, verifique que la impresora esté lista, ¿desea intentar de nuevo?", "Impresión de Facturas", true, true) == DialogResult.OK)
                    {
                        stop = false;
                    }
                    else
                    {
                        stop = true;
                    }
                }
            }

            stop = false;
            while (!stop)
            {
                try
                {
                    // mostrar is reloaded from ObtenerMP on each attempt, and a null result keeps
                    // its previous value. When mostrar is 0 or less, a voucher failure is dropped
                    // without asking the user.
                    object o = CApp.bll.GetSingleValue("ObtenerMP", (QueryParams)null, Modules.PDV.ToString());
                    if (o != null) mostrar = int.Parse(o.ToString());
                    ImprimirVales(documento);
                    stop = true;
                }
                catch (Exception ex)
                {
                    if (mostrar > 0)
                    {
                        if (CApp.ShowMessage("Error en la impresión de vales y certificados, verifique que la impresora esté lista, ¿desea intentar de nuevo?", "Impresión de Facturas", true, true) == DialogResult.OK)
                        {
                            stop = false;
                        }
                        else
                        {
                            stop = true;
                        }
                    }
                    else
                    {
                        stop = true;
                    }
                }
            }

            // Warranty and credit notes share one loop. A retry after a warranty error restarts
            // the loop at ImprimirGarantia, while declining still goes on to the credit notes in
            // the same pass. A retry after a credit-note error also calls ImprimirGarantia again
            // before the credit notes.
            stop = false;
            while (!stop)
            {
                try
                {
                    ImprimirGarantia(documento);
                    stop = true;
                }
                catch (Exception ex)
                {
                    if (CApp.ShowMessage("Error en la impresión de garantía, verifique que la impresora esté lista, ¿desea intentar de nuevo?", "Impresión de Facturas", true, true) == DialogResult.OK)
                    {
                        stop = false;
                        continue;
                    }
                    else
                    {
                        stop = true;
                    }
                }
                try
                {
                    // Errors that imprimirNCTicket catches and shows do not reach this prompt.
                    // Exceptions from the domain or dataset lookups, or from imprimirNCPreimpresa,
                    // do.
                    ImprimirNotasCredito(documento);
                    stop = true;
                }
                catch (Exception ex)
                {
                    if (CApp.ShowMessage("Error en la impresión de nota de crédito, verifique que la impresora esté lista, ¿desea intentar de nuevo?", "Impresión de Facturas", true, true) == DialogResult.OK)
                    {
                        stop = false;
                    }
                    else
                    {
                        stop = true;
                    }
                }
            }
            // The comanda is printed only when parameter ICAF is "X", outside any retry loop.
            // ImprimirComandaPreimpresa shows its own print errors, while exceptions from the
            // lookup or the report path propagate to the caller.
            if (Convert.ToString(Helpers.Nvl(CApp.GetParam("ICAF"), string.Empty)) == "X")
            {
                ImprimirComanda(documento);
            }
        }

        private void ImprimirComanda(long documento)
        {
            // Reads the PAL row of the DOCUMENTOS TIENDA domain; when no row comes back, nothing
            // is printed.
            var param = new QueryParams();
            param.AddReplaceParam("RV_DOMAIN", "DOCUMENTOS TIENDA' AND RV_LOW_VALUE = 'PAL");
            using (CgRefCodes domain = new CgRefCodes())
            {
                Helpers.Merge(CApp.bll.getTypedDataSet(domain.GetType(), domain.DOMAINS.TableName, param), domain);
                if (domain.DOMAINS.Count > 0)
                {
                    // PREIMPRESA uses RV_MPCC02 as the preprinted format number, and DEFAULT_REPOT
                    // uses RV_MPCC03 as a report code. Any other value treats RV_MPCC03 as the
                    // format number.
                    switch (Convert.ToInt16(domain.DOMAINS[0].RV_MPNC03))
                    {
                        case (short)CgRefCodes.DocValues.PREIMPRESA:
                            ImprimirComandaPreimpresa(documento, Convert.ToInt32(domain.DOMAINS[0].RV_MPCC02));
                            break;
                        case (short)CgRefCodes.DocValues.DEFAULT_REPOT:
                            ImprimirCommandaRepx(documento, domain.DOMAINS[0].RV_MPCC03.ToString());
                            break;
                        default:
                            ImprimirComandaPreimpresa(documento, Convert.ToInt32(domain.DOMAINS[0].RV_MPCC03));
                            break;
                    }
                }
            }
        }

        private void ImprimirCommandaRepx(long documento, string codigoReporte)
        {
            // Prints the comanda as a report over the RET_V_DESPACHOS table of dsDespachos1,
            // filtered by DOCUMENTO.
            Hashtable tablesInfo = new Hashtable();
            var queryParams = new QueryParams();
            queryParams.AddReplaceParam("DOCUMENTO", documento.ToString());
            // The OrdenamientoDespacho result becomes the report's order-by tag. A null result is
            // passed as an empty string.
            string orden = Helpers.Nvl(CApp.bll.GetSingleValue("OrdenamientoDespacho", "Reports") , "").ToString ();
            queryParams.AddReplaceParam(QueryParams.PredefinedTags.OrderByToolbarTag,orden);
            tablesInfo.Add(dsDespachos1.RET_V_DESPACHOS .TableName , queryParams);
            XRInfo defaultPrinter = XRBase.SetInfo(codigoReporte);
            // A PickingList printer under Impresoras\Preimpresos in the registry replaces the
            // report's default printer. A missing key or empty value keeps the default.
            RegistryKey key = Registry.CurrentUser;
            key = key.OpenSubKey(CSettings.keySettings + "\\Impresoras\\Preimpresos", true);
            string comanda = "";
            if (key != null)
                comanda = Helpers.ObjToStr(key.GetValue("PickingList", ""));
            if (comanda != string.Empty)
                defaultPrinter.PrinterName = comanda;
            var report = new XRBase(defaultPrinter.BaseReport, defaultPrinter.CodeReport);
            report.Parametros = defaultPrinter;
            report.BllInstance = CApp.bll;
            report.ExePath = CApp.ExeDir;
            // Runs the report in print mode, using the query parameters registered per table in
            // tablesInfo.
            report.ExecuteReport(XRExecution.Print, false, tablesInfo);
        }

        private void ImprimirComandaPreimpresa(long pDocumento, long formato)
        {
            // Sends one copy of the document in the given preprinted format through the Impresion
            // library, on the application's database connection. Print errors are shown to the
            // user and not rethrown.
            var imp = new Impresion.Impresion();
            imp.Conexion = CApp.bll.ConnectionString;
            MensajeImpresion Mensaje = new MensajeImpresion();

            RegistryKey keyR = Registry.CurrentUser;
            keyR = keyR.OpenSubKey(CSettings.keySettings + "\\Impresoras\\Ticket", true);
            string sImpresora = "";
            if (keyR != null)
                sImpresora = Helpers.ObjToStr(keyR.GetValue(CSettings.Factura, ""));

            Mensaje.TipoFormato = TipoFormato.Preimpreso;
            Mensaje.Llave1 = pDocumento;
            Mensaje.Copias = 1;
            Mensaje.Formato = formato;
            imp.SetMensajeImpresion(Mensaje);
            try
            {
                imp.ImprimirDocumento();
            }
            catch (Exception err)
            {
                RallaTor.GUI.CApp.ShowMessage(err.Message, "Impresion de Documentos", true);
            }
        }

        private void ImprimirNotasCredito(long documento)
        {
            // The NC row of DOCUMENTOS TIENDA decides the credit-note style, and with no row no
            // credit note is printed. Each credit note that NotasCreditoxFactura returns for the
            // invoice is printed separately in that same style.
            var param = new QueryParams();
            param.AddReplaceParam("RV_DOMAIN", "DOCUMENTOS TIENDA' AND RV_LOW_VALUE = 'NC");
            CgRefCodes domain = new CgRefCodes();
            Helpers.Merge(CApp.bll.getTypedDataSet(domain.GetType(), domain.DOMAINS.TableName, param), domain);
            if (domain.DOMAINS.Count > 0)
            {
                param.Clear();
                param.AddReplaceParam("DOCUMENTO", documento.ToString());
                DataSet ds = CApp.bll.getDataSet(Modules.PDV.ToString(), "NotasCreditoxFactura", param);
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // PREIMPRESA prints through a report whose code is RV_MPCC03. Any style other
                    // than PREIMPRESA or CORPORATIVO prints a ticket with printer RV_MPCC00,
                    // copies RV_MPNC02 and format RV_MPCC02.
                    switch (Convert.ToInt16(domain.DOMAINS[0].RV_MPNC03))
                    {
                        case (short)CgRefCodes.DocValues.PREIMPRESA:
                            imprimirNCPreimpresa(Convert.ToInt64(dr["DOCUMENTO"]), domain.DOMAINS[0].RV_MPCC03);
                            break;
                        case (short)CgRefCodes.DocValues.CORPORATIVO:
                            RegistryKey keyR = Registry.CurrentUser;
                            keyR = keyR.OpenSubKey(CSettings.keySettings + "\\Impresoras\\Preimpresos", true);
                            string sImpresora = "";
                            if (keyR != null)
                                sImpresora = Helpers.ObjToStr(keyR.GetValue(CSettings.Factura, ""));
                            if (sImpresora == "") sImpresora = domain.DOMAINS[0].RV_MPCC00;
                            // The corporate style prints using the credit note number from the
                            // row, and uses the Factura printer under
                            // Preimpresos, or RV_MPCC00 when that is empty.
                            imprimirDocumentoPreimpresaDOS(Convert.ToInt64(dr["DOCUMENTO"]), sImpresora, domain.DOMAINS[0].RV_MPCC03, domain.DOMAINS[0].RV_MPCC02.ToString());
                            break;
                        default:
                            imprimirNCTicket(Convert.ToInt64(dr["DOCUMENTO"]), domain.DOMAINS[0].RV_MPCC00, Convert.ToInt32(domain.DOMAINS[0].RV_MPNC02), Convert.ToInt64(domain.DOMAINS[0].RV_MPCC02));
                            break;
                    }
                }
            }
        }

        private static void imprimirNCTicket(long documento, string impresora, int copias, long formato)
        {
            // Builds a ticket print message for one credit note and hands it to the Impresion
            // library with the application's connection string.
            var imp = new Impresion.Impresion();
            imp.Conexion = CApp.bll.ConnectionString;
            MensajeImpresion Mensaje = new MensajeImpresion();

            // A Nota de Credito printer under Impresoras\Ticket in the registry takes precedence
            // over the printer passed in from the domain row. When the key is missing or the value
            // is empty, the passed printer is used.
            RegistryKey keyR = Registry.CurrentUser;
            keyR = keyR.OpenSubKey(CSettings.keySettings + "\\Impresoras\\Ticket", true);
            string sImpresora = "";
            if (keyR != null)
                sImpresora = Helpers.ObjToStr(keyR.GetValue("Nota de Credito", ""));

            if (sImpresora != string.Empty)
                Mensaje.Impresora = sImpresora;
            else
                Mensaje.Impresora = impresora;

            Mensaje.TipoFormato = TipoFormato.Ticket;
            Mensaje.Llave1 = documento;
            Mensaje.Copias = copias;
            Mensaje.Formato = formato;
            imp.SetMensajeImpresion(Mensaje);
            // Errors are shown to the user and swallowed, so the caller's loop continues with the
            // next credit note.
            try
            {
                imp.ImprimirDocumento();
            }
            catch (Exception err)
            {
                RallaTor.GUI.CApp.ShowMessage(err.Message, "Impresion de Documentos", true);
            }
        }

        private static void imprimirNCPreimpresa(long documento, string codigoReporte)
        {
            // Both report tables are given the same QueryParams object, so both are filtered by
            // the same DOCUMENTO value.
            Hashtable tablesInfo = new Hashtable();
            var queryParams = new QueryParams();

            queryParams.AddReplaceParam("DOCUMENTO", documento.ToString());
            tablesInfo.Add("TDA_V_REP_DOCUMENTOS", queryParams);
            tablesInfo.Add("TDA_V_REP_DET_DOCUMENTOS", queryParams);
            XRInfo defaultPrinter = XRBase.SetInfo(codigoReporte);
            // A Nota de Credito printer under Impresoras\Preimpresos in the registry overrides the
            // report's default printer.
            RegistryKey key = Registry.CurrentUser;
            key = key.OpenSubKey(CSettings.keySettings + "\\Impresoras\\Preimpresos", true);
            string impresoraNotaCredito = "";
            if (key != null)
                impresoraNotaCredito = Helpers.ObjToStr(key.GetValue("Nota de Credito", ""));
            if (impresoraNotaCredito != string.Empty)
                defaultPrinter.PrinterName = impresoraNotaCredito;
            XRBase report = new XRBase(defaultPrinter.BaseReport, defaultPrinter.CodeReport);
            report.Parametros = defaultPrinter;
            report.BllInstance = CApp.bll;
            report.ExePath = CApp.ExeDir;
            // The message must be acknowledged before ExecuteReport runs. Exceptions from the
            // report are not caught here and reach printDocuments.
            CApp.ShowMessage("Asegúrese que la impresora tenga lista la nota de crédito a imprimir para continuar", "Impresión de Notas de Crédito", true);
            report.ExecuteReport(XRExecution.Print, false, tablesInfo);
        }

        private void ImprimirPagare(long documento)
        {
            // A promissory note is printed only when the first WMS_DOCUMENTOS row of DsPedido has
            // CUOTAS set; a null value skips it silently. The documento argument, not that row,
            // selects the report data.
            if (DsPedido.WMS_DOCUMENTOS[0]["CUOTAS"] != DBNull.Value)
            {

                Hashtable tablesInfo = new Hashtable();
                QueryParams queryParams = new QueryParams();
                queryParams.AddReplaceParam("DOCUMENTO", documento.ToString());
                // dsRepPreimpresos1 is cleared before merging, so rows left from an earlier
                // document are not kept alongside this one's.
                dsRepPreimpresos1.Clear();
                Helpers.Merge(CApp.bll.getTypedDataSet(dsRepPreimpresos1.GetType(), dsRepPreimpresos1.TDA_V_REP_PREIMPRESOS.TableName, queryParams), dsRepPreimpresos1.TDA_V_REP_PREIMPRESOS.DataSet);
                tablesInfo.Add(dsRepPreimpresos1.TDA_V_REP_PREIMPRESOS.TableName, queryParams);

                // Starts from the PAGARE report's default printer. A Pagare printer under
                // Impresoras\Preimpresos in the registry replaces it.
                XRInfo defaultPrinter = XRBase.SetInfo("PAGARE");
                RegistryKey key = Registry.CurrentUser;
                key = key.OpenSubKey(CSettings.keySettings + "\\Impresoras\\Preimpresos", true);
                string impresoraPagare = "";
                if (key != null)
                    impresoraPagare = Helpers.ObjToStr(key.GetValue(CSettings.Pagare, ""));
                if (impresoraPagare != string.Empty)
                    defaultPrinter.PrinterName = impresoraPagare;
                XRBase report = new XRBase(defaultPrinter.BaseReport, defaultPrinter.CodeReport);
                report.BeforeLoadInfo += new BeforeLoadInfoEvent(xrBase_BeforeLoadInfo);
                report.Parametros = defaultPrinter;
                report.BllInstance = CApp.bll;
                report.ExePath = CApp.ExeDir;
                // The user must confirm before printing. An exception from ExecuteReport goes back
                // to the retry loop in printDocuments.
                CApp.ShowMessage("Asegúrese que la impresora tenga listo el pagaré a imprimir para continuar", "Impresión de Pagaré", true);
                report.ExecuteReport(XRExecution.Print, false, tablesInfo);
            }
        }
        public void ImprimirVales(long documento)
        {
            // UCRT equal to "X" stops type A vouchers from printing; type D vouchers are not
            // affected by it.
            string ucrt = Helpers.ObjToStr(CApp.GetParam("UCRT"));

            // Vouchers in the main POS form's DsVale are printed first, then those in this form's
            // DsVale. Because && binds tighter than ||, a voucher qualifies when TIPO is D, or
            // when TIPO is A and UCRT is not X. In both cases ESTADO must also be E or P. Example:
            // TIPO A, ESTADO P with UCRT X is skipped, while TIPO D with ESTADO E prints.
            foreach (DsPDV.DOC_VALESRow Vales in Program.FrmMainPos.DsVale.DOC_VALES)
            {
                if (Vales.TIPO == "D" || Vales.TIPO == "A" && ucrt != "X")
                    if (Vales.ESTADO == "E" || Vales.ESTADO == "P")
                        ImprimirVale(Vales);
            }

            // Same filter, applied to the vouchers held by this form.
            foreach (DsPDV.DOC_VALESRow Vales in DsVale.DOC_VALES)
            {
                if (Vales.TIPO == "D" || Vales.TIPO == "A" && ucrt != "X")
                    if (Vales.ESTADO == "E" || Vales.ESTADO == "P")
                        ImprimirVale(Vales);
            }
        }
    }
}
