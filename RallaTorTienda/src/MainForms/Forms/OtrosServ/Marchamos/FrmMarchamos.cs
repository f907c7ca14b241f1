/*
 * Runs a point-of-sale dialog for marchamo receipts, switching one work area between three panels:
 * pending receipts, a manual-entry form, and the list of receipts collected in the current
 * jornada. The side buttons and Alt or F-key shortcuts pick the mode. Facturar either takes the
 * chosen pending row or saves a manual receipt, sets Id, Monto and facturar, and closes the form.
 * Voiding a collected receipt first reverses its card payment through the BNCRGL client, then any
 * linked payment found by WMS_F_REFACCE through the wsGenesis Service. AM_P_ANUL_RECIBO runs and
 * the annulment prints only when both steps report success. The constructor loads the service URL
 * and credentials that the second reversal step needs.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RallaTor.Utils;
using RallaTor.GUI;
using RallaTor.Model;
using RallaTor.Model.General;
using System.Diagnostics;
using RallaTor.Tienda.wsGenesis;
using System.Xml;
using BNCRGL;
using CrystalDecisions.CrystalReports.Engine;

namespace RallaTor.Tienda.MainForms.Forms.OtrosServ.Marchamos
{
    public partial class FrmMarchamos : Form
    {
        /// <summary>
        /// First column of the first C_PAM row, read once in the constructor by LlenarParametros.
        /// </summary>
        public string SkuAlterno { get { return _SkuAlterno; } }
        public string Id { get { return _id; } }
        public string Monto { get { return _monto; } }
        /// <summary>
        /// "M" or "N" after ckMulti is toggled, and null until the box first changes state.
        /// </summary>
        public string Multi { get { return _multi; } }

        /// <summary>
        /// Values copied from the last selected pending row, or from the manual form (_id and
        /// _monto only), when Facturar is accepted.
        /// </summary>
        private string _id, _monto,
        nombrecliente, 
        descripcion, 
        No_prove, 
        referencia, 
        empresa, 
        moneda, 
        creado_el,
        _multi;
        /// <summary>
        /// True only after btnFacturar_Click passes its checks and closes the form; construction
        /// and btnCancelar_Click leave it false.
        /// </summary>
        public bool facturar;

        private string _SkuAlterno;
        /// <summary>
        /// Web service user, password and URL from C_PGEN, used by Anular_TransCrediCuotsEk to call
        /// AnulaCompra.
        /// </summary>
        private string varUSRG, varPWDG, varURLE;

        /// <summary>
        /// Opens in pending mode. Both loaders hit the database here, so a failing query or an
        /// empty parameter table stops construction with an exception.
        /// </summary>
        public FrmMarchamos()
        {
            InitializeComponent();
            pnMarchamosAR.Visible = false;
            pnMarchamosPend.Visible = true;
            // The pending grid is filled before the parameters load, and neither loader depends on
            // the other.
            LlenarComprobantes();
            LlenarParametros();
            facturar = false;
            // The designer leaves ckMulti unchecked, so this does not change its state or raise
            // CheckedChanged, and _multi stays null.
            ckMulti.Checked = false;
        }

        #region "Métodos"

        /// <summary>
        /// Reads two single-row parameter sets into fields. Rows[0] throws if a query returns no
        /// rows.
        /// </summary>
        private void LlenarParametros()
        {
            QueryParams Qs = new QueryParams();
            System.Data.DataSet Ds = CApp.bll.getDataSet("PDV", "C_PAM", Qs);
            object[] row = new object[1];
            // Only the first column of the first row is kept as the alternate SKU.
            row = Ds.Tables[0].Rows[0].ItemArray;
            _SkuAlterno = row[0].ToString();

            Qs = new QueryParams();
            // Columns 0, 1 and 2 of the first C_PGEN row hold the user, password and URL, in that
            // order.
            Ds = CApp.bll.getDataSet("PDV", "C_PGEN", Qs);
            row = new object[2];
            row = Ds.Tables[0].Rows[0].ItemArray;
            varUSRG = row[0].ToString();
            varPWDG = row[1].ToString();
            varURLE = row[2].ToString();
            
        }
        
        /// <summary> Aqui Llenar el grid con los datos de los Marchamos pendiente</summary>
        private void LlenarComprobantes()
        {
            // Pending receipts are filtered by the logged-in user, and the first returned table
            // becomes the grid source.
            QueryParams qParms = new QueryParams();
            qParms.AddReplaceParam("pUsuario", CApp.usuario);

            DataSet ds = CApp.bll.getDataSet("PDV", "AM_RECIBOS", qParms);

            // With no table returned, the source is cleared and the grid repainted, so rows from
            // an earlier load do not stay on screen.
            if (ds.Tables.Count > 0)
            {
                gCtrlMarchms.DataSource = ds.Tables[0];
            }
            else
            {
                gCtrlMarchms.DataSource = null;
                gCtrlMarchms.Refresh();
            }
        }

        /// <summary>
        /// Voids the receipt focused in gvMarchamos. It runs in this order: the card reversal, then
        /// the linked credit reversal if one exists, then the database annulment, the print and a
        /// list refresh. A false result at either reversal step stops the chain silently, apart
        /// from the messages those steps show themselves.
        /// </summary>
        private void mAnulacionRecibo()
        {
            string pDocumento, pId;
            // Indexes follow the designer order of gvMarchamos: 0 is DOCUMENTO, 1 is ID and 10 is
            // DOCUMENTO_PADRE. Reordering those columns changes what is read here.
            pId = Convert.ToString(gvMarchamos.GetRowCellValue(gvMarchamos.FocusedRowHandle, gvMarchamos.Columns[1]));
            pDocumento = Convert.ToString(gvMarchamos.GetRowCellValue(gvMarchamos.FocusedRowHandle, gvMarchamos.Columns[0]));
            bool ExitoBNCR = false;

            // The parent document is passed on so the card log entry is recorded against it.
            ExitoBNCR = mAnularTransBNCR(pDocumento, Convert.ToString(gvMarchamos.GetRowCellValue(gvMarchamos.FocusedRowHandle, gvMarchamos.Columns[10])));

            if (ExitoBNCR)
            {
                QueryParams QsE = new QueryParams();
                QsE.AddReplaceParam("pFactura", pDocumento);
                // A non-empty result means the invoice has a linked credit payment that must also
                // be reversed.
                string existecrediE = (CApp.bll.GetSingleValue("WMS_F_REFACCE", QsE, "PDV")).ToString();

                bool confirmcrediE = false;
                if (existecrediE != "")
                {
                    try
                    {
                        confirmcrediE = Anular_TransCrediCuotsEk(Convert.ToString(gvMarchamos.GetRowCellValue(gvMarchamos.FocusedRowHandle, gvMarchamos.Columns[10])));
                    }
                    catch (Exception exE)
                    {
                        // A thrown service or parse error is shown and logged with the linked
                        // reference, and confirmcrediE stays false, so the receipt is not
                        // annulled.
                        CApp.ShowMessage(exE.Message, "CrediCuotas Brateto", true);
                        RegBDERRORCREDEK("", "", "", "", existecrediE, exE.Message, "ANULACION");
                    }
                }
                else
                {
                    // With no linked credit payment there is nothing to reverse, so the annulment
                    // goes ahead.
                    confirmcrediE = true;
                }

                if (confirmcrediE)
                {
                    QueryParams Qs = new QueryParams();
                    Qs.AddReplaceParam("pDOCUMENTO", pDocumento);
                    Qs.AddReplaceParam("pID", pId);

                    // The annulling user is the supervisor when one is set, otherwise the cashier.
                    // The same rule is used in each step of this form.
                    if (CApp.Sup != null && CApp.Sup != string.Empty)
                    {
                        Qs.AddReplaceParam("pUSUARIO", CApp.Sup);
                    }
                    else { Qs.AddReplaceParam("pUSUARIO", CApp.usuario); }

                    CApp.bll.ExecuteSql("AM_P_ANUL_RECIBO", Qs, "PDV");
                    // Prints the annulled document with format 5026, which differs from the 5025
                    // used for reprints.
                    imprimirDocumentoDOS(Convert.ToInt64(pDocumento), "", 5026L, "", "");
                    CApp.ShowMessage("Recibo anulado con éxito", "Marchamos", true);
                    // Reloads the collected list so the voided receipt's new state is shown.
                    mRecibosCancelados();
                }
            }
        }

        /// <summary>
        /// Returns true when the document has no card transaction rows. Otherwise it runs a chain
        /// of checks on each row: the sale exists, it was made on this caja, it is not already
        /// annulled, and for issuer 2 it is not yet closed. Only then does it ask
        /// RealizarTransaccion to reverse it.
        /// </summary>
        private bool mAnularTransBNCR(string pDocumento, string pDocumento_Padre)
        {
            string pSupervisor = "";
            bool pResul = false;

            // The supervisor is preferred so the card log records who authorised the annulment.
            if (CApp.Sup != null && CApp.Sup != "") { pSupervisor = CApp.Sup; }
            else { pSupervisor = CApp.usuario; }

            QueryParams Qs = new QueryParams();
            Qs.AddReplaceParam("DOCUMENTO", pDocumento);
            // Each row gives authorisation, card number, reference and amount in columns 1 to 4,
            // and the issuer in column 5.
            System.Data.DataSet ds = CApp.bll.getDataSet("PDV", "DatosTransRec", Qs);
            if(ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                // flag goes false at the first failed check, and all later rows are then skipped.
                // pResul keeps the result of the last RealizarTransaccion call, or false if none
                // ran.
                bool flag = true;
                foreach (DataRow drT in ds.Tables[0].Rows)
                {
                    if (flag)
                    {
                        string Autorizacion = drT.ItemArray[1].ToString();
                        string CreditCartNumber = drT.ItemArray[2].ToString();
                        string referencia = drT.ItemArray[3].ToString();
                        string monto = drT.ItemArray[4].ToString();

                        // An empty amount is logged as "0".
                        if (monto == "") monto = "0";

                        QueryParams Qs2 = new QueryParams();
                        Qs2.AddReplaceParam("TARJETA", CreditCartNumber);
                        Qs2.AddReplaceParam("AUTORIZACION", Autorizacion);
                        Qs2.AddReplaceParam("REFERENCIA", referencia);
                        // ExisteVenta returns the caja number where the sale was made; null or 0
                        // both mean it was not found.
                        object HayVentaT = (CApp.bll.GetSingleValue("ExisteVenta", Qs2, "PDV")); //aqui busca la transaccion en la base de datos
                        if (HayVentaT == null)
                        {
                            flag = false;
                            CApp.ShowMessage("No existe una transacción con esos datos", "Anulación de Documentos", true);
                        }
                        else
                        {
                            if (decimal.Parse(HayVentaT.ToString()) == 0)
                            {
                                flag = false;
                                CApp.ShowMessage("No existe una transacción con esos datos", "Anulación de Documentos", true);
                            }
                            else
                            {
                                // Example: a sale made on caja 3 returns 3, so voiding it from
                                // caja 5 is refused.
                                if (decimal.Parse(HayVentaT.ToString()) != Program.Caja)
                                {
                                    flag = false;
                                    CApp.ShowMessage("Debe hacer la anulación en la misma caja que se hizo la transacción", "Anulación de Documentos", true);
                                }
                                else
                                {
                                    // ExisteAnulacion gives 1 when an annulment is already
                                    // recorded; null is treated as an error.
                                    object reTrans = (CApp.bll.GetSingleValue("ExisteAnulacion", Qs2, "PDV")); //si la transaccion ya fue anulada
                                    if (reTrans == null)
                                    {
                                        flag = false;
                                        CApp.ShowMessage("La transacción ya fue anulada o los datos son erróneos", "Anulación de Documentos", true);
                                    }
                                    else
                                    {
                                        if (int.Parse(reTrans.ToString()) == 1)
                                        {
                                            flag = false;
                                            CApp.ShowMessage("La transacción ya fue anulada", "Anulación de Documentos", true);
                                        }
                                        else
                                        {
                                            // Only issuer "2" rows reach the terminal reversal.
                                            // Rows from any other issuer pass every check but
                                            // leave pResul false.
                                            if (drT.ItemArray[5].ToString() == "2")
                                            {
                                                Qs2 = new QueryParams();
                                                Qs2.AddReplaceParam("TARJETA", CreditCartNumber);
                                                Qs2.AddReplaceParam("AUTORIZACION", Autorizacion);
                                                Qs2.AddReplaceParam("REFERENCIA", referencia);
                                                Qs2.AddReplaceParam("EMISOR", "2");
                                                // Any non-zero TransCerrada result means the batch
                                                // was already closed, so the sale can no longer be
                                                // reversed here.
                                                object TransClose = (CApp.bll.GetSingleValue("TransCerrada", Qs2, "PDV")); //si la transaccion está cerrada

                                                if (TransClose == null)
                                                {
                                                    flag = false;
                                                    CApp.ShowMessage("No se pueden cargar los datos", "Anulación de Documentos", true);
                                                }
                                                else
                                                {
                                                    if (int.Parse(TransClose.ToString()) != 0)
                                                    {
                                                        flag = false;
                                                        CApp.ShowMessage("La transacción ya fue cerrada", "Anulación de Documentos", true);
                                                    }
                                                    else
                                                    {
                                                        // The reversal result becomes the method's return
                                                        // value unless a later row overwrites it.
                                                        pResul = RealizarTransaccion(pSupervisor, Autorizacion, CreditCartNumber, referencia, monto, pDocumento_Padre);
                                                    }
                                                }
                                            } // if (drT.ItemArray[5].ToString() == "2")
                                        }
                                    } //else de si la transaccion ya fue anulada
                                } //else de si la transaccion se hizo en la misma caja
                            }
                        } //else de que el datset encontró la transaccion
                    } //flag
                } //foreach
            }
            else
            {
                // Cash-only documents have nothing to reverse on the terminal.
                pResul = true;
            }

            return pResul;
        }

        /// <summary>
        /// Shows the receipts collected in the current jornada in gvMarchamos. The reprint and
        /// annul modes both depend on this list.
        /// </summary>
        private void mRecibosCancelados()
        {
            // Cleared first so an empty result leaves the grid blank instead of showing stale
            // rows.
            gcMarchamos.DataSource = null;
            QueryParams pms = new QueryParams();
            pms.AddReplaceParam("pJORNADA", Program.Jornada.ToString());

            // Only a table with at least one row is bound.
            using (System.Data.DataSet ds = CApp.bll.getDataSet("PDV", "AM_V_RECIBOS_COBRADOS", pms))
            {
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    gcMarchamos.DataSource = ds.Tables[0];
                }
            }
        }

        /// <summary> Crystal Report </summary>
        private void mReporte()
        {
            // Builds a Crystal Reports view of the current jornada's marchamos in state "C" and
            // opens it modally. When no rows come back it shows a message instead.
            ReportDocument pRep = new ReportDocument();

            pRep.Load(CApp.ExeDir + "crRepMarchamos.rpt");

            QueryParams Qs = new QueryParams();
            Qs.AddReplaceParam("pJORNADA", Program.Jornada.ToString());
            // "C" is the state code the report view is filtered on.
            Qs.AddReplaceParam("pCOD_ESTADO", "C");
            DataSet Ds = new DataSet();

            Ds = CApp.bll.getDataSet("PDV", "AM_V_REPORTE_MARCHAMOS", Qs);

            if (Ds.Tables.Count > 0 && Ds.Tables[0].Rows.Count > 0)
            {
                // The report must contain a table named AM_V_REPORTE_MARCHAMOS, or this lookup
                // fails and the caller shows the exception message.
                pRep.Database.Tables["AM_V_REPORTE_MARCHAMOS"].SetDataSource(Ds.Tables[0]);
                pRep.Refresh();

                FrmReporte frmRep = new FrmReporte(pRep);

                frmRep.ShowDialog();
            }
            else
            { CApp.ShowMessage("No se han realizado recibos", "Marchamos", true); }
        }

        #region 
        /// <summary>
        /// Asks the database to write the print file, then runs a batch file from the startup
        /// folder with the file name as its argument. The batch file name defaults to imprimir.bat,
        /// and Impresora is not used.
        /// </summary>
        private static void imprimirDocumentoDOS(long documento, string Impresora, long formato,
                                        string prefijo, string BatName)
        {
            // An empty BatName selects the default batch file.
            if (BatName == "") BatName = "imprimir.bat";

            string ExeDir = System.Windows.Forms.Application.StartupPath;

            string archivo = string.Empty;

            QueryParams QsF = new QueryParams();

            if (ExeDir != string.Empty)
            {
                ProcessStartInfo si = new ProcessStartInfo(ExeDir + @"\" + BatName);

                si.WindowStyle = ProcessWindowStyle.Hidden;

                string nomb_txt = "";

                // When the TTXT parameter is "U", the file is named after the user; otherwise it
                // is named after the document.
                string ImpTXT = Helpers.ObjToStr(CApp.GetParam("TTXT"));
                if (ImpTXT == "U")
                {
                    if (prefijo != "") nomb_txt = prefijo + CApp.usuario + ".txt "; else nomb_txt = CApp.usuario + ".txt ";
                }
                else
                {
                    long lid = documento;
                    // Example: document 1234 with no prefix gives "1234.txt ", including the
                    // trailing space.
                    if (prefijo != "") nomb_txt = prefijo + lid + ".txt "; else nomb_txt = lid + ".txt ";
                }

                si.Arguments = nomb_txt;

                try
                {
                    QsF.AddReplaceParam("DOCUMENTO", documento.ToString());
                    // The document's file name is looked up first so the error message can tell
                    // the cashier which document to reprint.
                    object obj = CApp.bll.GetSingleValue("ObtenerFact", QsF, "PDV");

                    if (obj != null && obj.ToString() != "")
                        archivo = obj.ToString();
                    QsF.Clear();

                    QsF.AddReplaceParam("DOCUMENTO", documento.ToString());
                    QsF.AddReplaceParam("FORMATO", formato.ToString());
                    QsF.AddReplaceParam("USUARIO", CApp.usuario.ToString());
                    // GENERAR_IMPRESION_POS produces the content for this document, format and
                    // user before the batch file runs.
                    CApp.bll.ExecuteSql("GENERAR_IMPRESION_POS", QsF, "PDV");

                    // Waits three seconds before launching the batch file.
                    System.Threading.Thread.Sleep(3000);
                    Process.Start(si);
                }
                catch (Exception ex)
                {
                    // Errors from the lookup, the procedure or the launch are shown together with
                    // the file name, and are not rethrown.
                    CApp.ShowMessage(ex.Message + "\rREIMPRIMA LA FACTURA/RECIBO " + archivo,
                        "Impresion de Documentos", true);
                }
            }
            else
                throw new Exception("No esta Definido el Parametro UATI");
        }

        /// <summary>
        /// Writes one row to the credit error log. Each empty argument is replaced by
        /// DBNull.Value.ToString(), except pREFERENCIA, which becomes "0". The current jornada is
        /// always added.
        /// </summary>
        private void RegBDERRORCREDEK(string pERR_COD_ESTADO, string pERR_DESC, string pCOD_ESTADO,
        string pDESC_ESTADO, string pREFERENCIA, string pERROR, string pWS)
        {
            //en estos registros de errores va el codigo y desc 
            //del estado general del proceso o transaccion
            #region
            QueryParams Qs = new QueryParams();

            // The same empty-to-DBNull mapping is repeated for each of the first six arguments.
            if (pERR_COD_ESTADO == "") { Qs.AddReplaceParam("pERR_COD_EST", System.DBNull.Value.ToString()); }
            else { Qs.AddReplaceParam("pERR_COD_EST", pERR_COD_ESTADO); }

            if (pERR_DESC == "") { Qs.AddReplaceParam("pERR_DESC", System.DBNull.Value.ToString()); }
            else { Qs.AddReplaceParam("pERR_DESC", pERR_DESC); }

            if (pCOD_ESTADO == "") { Qs.AddReplaceParam("pCOD_ESTADO", System.DBNull.Value.ToString()); }
            else { Qs.AddReplaceParam("pCOD_ESTADO", pCOD_ESTADO); }

            if (pDESC_ESTADO == "") { Qs.AddReplaceParam("pDESC_ESTADO", System.DBNull.Value.ToString()); }
            else { Qs.AddReplaceParam("pDESC_ESTADO", pDESC_ESTADO); }

            if (pERROR == "") { Qs.AddReplaceParam("pERROR", System.DBNull.Value.ToString()); }
            else { Qs.AddReplaceParam("pERROR", pERROR); }

            if (pWS == "") { Qs.AddReplaceParam("pWS", System.DBNull.Value.ToString()); }
            else { Qs.AddReplaceParam("pWS", pWS); }

            // The reference is always sent as a value, never as the DBNull replacement.
            if (pREFERENCIA == "") { Qs.AddReplaceParam("pREFERENCIA", "0"); }
            else { Qs.AddReplaceParam("pREFERENCIA", pREFERENCIA); }

            Qs.AddReplaceParam("pJORNADA", Program.Jornada.ToString());
            CApp.bll.ExecuteSql("WMS_P_CREDITOEK_ERROR", Qs, "PDV");
            #endregion
        }

        /// <summary>
        /// Reverses the credit payments linked to document doc through the web service. It returns
        /// true if at least one row's reversal is confirmed, because flag is never reset to false
        /// after that. It returns false with no message when no table comes back.
        /// </summary>
        private bool Anular_TransCrediCuotsEk(string doc)
        {
            //se extraen estos datos de la base para enviarlos 
            //en funcion de anulacion de pagocredicuotasEk
            bool flag = false;
            QueryParams Qs = new QueryParams();
            Qs.AddReplaceParam("pdoc", doc);
            // Columns are: 0 cedula, 1 user id, 2 balance, 3 receipt id, 4 second receipt id, 5
            // reference.
            System.Data.DataSet ds = CApp.bll.getDataSet("PDV", "WMS_TRANSCREDITOEK", Qs);

            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
                    {
                        object[] row = new object[6];
                        // The freshly created array is replaced by the row's own item array.
                        row = dr.ItemArray;

                        // The access check runs once for each row, so several linked payments each
                        // need the permission.
                        if (CApp.ValidateAccess("AnlrCrEk", "Anula un Pago Credicuotas Brateto"))
                        {
                            string idcrud = row[5].ToString();
                            QueryParams Qs2 = new QueryParams();
                            Qs2.AddReplaceParam("pREFERENCIA", idcrud);
                            string hoy = (CApp.bll.GetSingleValue("VALFECCREDITOEK", Qs2, "PDV")).ToString();

                            if (hoy == "1")
                            {
                                string usrid = row[1].ToString();
                                string cedula = row[0].ToString();
                                string recibid = row[3].ToString();
                                string srecrud = row[4].ToString();
                                string saldocom = row[2].ToString();
                                string pSupervisor = "";
                                if (CApp.Sup != null && CApp.Sup != "")
                                {
                                    pSupervisor = CApp.Sup;
                                }
                                else { pSupervisor = CApp.usuario; }

                                // The endpoint comes from varURLE, loaded by LlenarParametros, and
                                // the credentials from varUSRG and varPWDG.
                                Service wsobj = new Service();
                                wsobj.Url = varURLE;

                                //usrg, pwdg
                                XmlNode sec_respuesta = wsobj.AnulaCompra(cedula, "F", usrid, CApp.usuario,
                                    Program.Caja.ToString(), Program.Jornada.ToString(),
                                    saldocom, recibid, srecrud,
                                    varUSRG, varPWDG);

                                // The response is read as /datos elements; each element is
                                // processed on its own.
                                XmlNodeList busqdatos = sec_respuesta.SelectNodes("/datos");

                                foreach (XmlNode elemento in busqdatos)
                                {
                                    if (elemento.HasChildNodes)
                                    {
                                        //tomando los valores de datos.
                                        XmlNode ewcod_estado = elemento.SelectSingleNode("cod_estado");
                                        XmlNode ewdesc_estado = elemento.SelectSingleNode("desc_estado");
                                        XmlNode ewerr_cod_est = elemento.SelectSingleNode("err_cod_est");
                                        XmlNode ewerr_desc = elemento.SelectSingleNode("err_desc");
                                        XmlNode ewid_trans_anulacion = elemento.SelectSingleNode("id_trans_anulacion");
                                        XmlNode ewtran_jornada = elemento.SelectSingleNode("tran_jornada");
                                        XmlNode ewtran_cedula = elemento.SelectSingleNode("tran_cedula");
                                        XmlNode ewtran_nombre = elemento.SelectSingleNode("tran_nombre");
                                        XmlNode ewtran_monto = elemento.SelectSingleNode("tran_monto");
                                        XmlNode ewtran_fecha = elemento.SelectSingleNode("tran_fecha");

                                        //Convertir la cadena de datos a enviar
                                        string cod_estado = "";
                                        string desc_estado = "";
                                        string err_cod_est = "";
                                        string err_desc = "";
                                        string id_trans_anulacion = "";

                                        if (ewcod_estado != null)
                                            cod_estado = ewcod_estado.InnerText;

                                        if (ewdesc_estado != null)
                                            desc_estado = ewdesc_estado.InnerText;

                                        if (ewerr_cod_est != null)
                                            err_cod_est = ewerr_cod_est.InnerText;

                                        if (ewerr_desc != null)
                                            err_desc = ewerr_desc.InnerText;

                                        if (ewid_trans_anulacion != null)
                                            id_trans_anulacion = ewid_trans_anulacion.InnerText;

                                        // Success requires err_cod_est "1" and cod_estado "1".
                                        // When err_cod_est is "1" but cod_estado is not, the
                                        // service answered but the reversal was not completed.
                                        if (err_cod_est == "1")
                                        {
                                            if (cod_estado == "1")
                                            {
                                                // Records the annulment and prints its voucher
                                                // before returning true.
                                                flag = true;
                                                RegBDAnul(idcrud, CApp.usuario.ToString(), cedula, id_trans_anulacion);
                                                imprimirAVCREDITOEK(idcrud);
                                            }
                                            else
                                            {
                                                //no se completó la transaccion
                                                CApp.ShowMessage(desc_estado, "Error CrediCuotas", false);
                                                //agregar registro de error en log de sistema
                                                RegBDERRORCREDEK(err_cod_est, err_desc, cod_estado, desc_estado,
                                                    idcrud, "", "ANULACION");
                                            }
                                        }
                                        else
                                        {
                                            //agregar registro de error en log de sistema
                                            CApp.ShowMessage(err_desc, "Error CrediCuotas", false);
                                            // Service-level errors are shown and logged with the
                                            // same reference and the "ANULACION" tag.
                                            RegBDERRORCREDEK(err_cod_est, err_desc, cod_estado, desc_estado,
                                                idcrud, "", "ANULACION");
                                        }
                                    }
                                    else
                                    {
                                        //el nodo datos no tiene hijos
                                        CApp.ShowMessage("No se obtiene datos", "Error CrediCuotas", false);
                                        RegBDERRORCREDEK("", "", "", "", idcrud, "No se obtiene datos del XML", "ANULACION");
                                    }
                                }//foreach
                            }
                            else
                            {
                                CApp.ShowMessage("No se puede anular un pago CrediCuotas que no sea del día",
                                    "Pagos CrediCuotas Brateto", false);
                            }
                        }
                        else
                        {
                            CApp.ShowMessage("No tienes permisos para realizar la anulación", "Pagos CrediCuotas Brateto", false);
                        }
                    }
                }
                else
                    CApp.ShowMessage("No se puede anular un pago CrediCuotas asociado a una factura/recibo",
                        "Pagos CrediCuotas Brateto", false);
            }
            // If every service call failed or was refused, this is still false, and
            // mAnulacionRecibo does not annul the receipt.
            return flag;
        }

        #region "Transacciones del banco"

        /// <summary>
        /// Sends a reversal for this caja's issuer-2 terminal and wraps it in a log row that starts
        /// as "Pendiente" and is then closed. Returns true only when the log is closed as
        /// "Aprobada".
        /// </summary>
        private bool RealizarTransaccion(string Supervisor, string NumA, string NumT, string NumR, string Monto, string Documento)
        {            

            // "W" is the action code passed to GenerarTransaccion for this reversal.
            string Accion = "W";

            bool error = false;
            double MontoTarj = 0;
            string CodA = "";
            string Az1 = "";
            string Az2 = "";
            string Az3 = "";
            bool flag = false;

            QueryParams Qs = new QueryParams();
            Qs.AddReplaceParam("CAJA", Program.Caja.ToString());
            Qs.AddReplaceParam("EMISOR", "2");
            // HayDatos counts the terminal records for this caja; "0" means none are set up, and
            // the message at the end of the method is shown.
            if ((CApp.bll.GetSingleValue("HayDatos", Qs, "PDV")).ToString() != "0")
            {
                // Az1 to Az3 are the first three columns of the terminal row. If no row comes
                // back, the method returns false without a message.
                DataSet ds = CApp.bll.getDataSet("PDV", "ObtDatosB", Qs);
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    Az1 = ds.Tables[0].Rows[0].ItemArray[0].ToString();
                    Az2 = ds.Tables[0].Rows[0].ItemArray[1].ToString();
                    Az3 = ds.Tables[0].Rows[0].ItemArray[2].ToString();

                    string NAutorizacion = NumA;
                    string NTarjeta = NumT;
                    string NReferencia = NumR;

                    QueryParams QsO2 = new QueryParams();
                    // The next log id is read first, so both the opening and closing log rows
                    // refer to the same entry.
                    string idtrtarj = (CApp.bll.GetSingleValue("Sig_Id_tr_tarj", "PDV")).ToString(); //aqui saco el ultimo consecutivo
                    QsO2.AddReplaceParam("ID_TR_TARJ", idtrtarj);
                    QsO2.AddReplaceParam("DOCUMENTO", Documento);
                    QsO2.AddReplaceParam("CAJA", Program.Caja.ToString());
                    QsO2.AddReplaceParam("TIPO", "Anulación");
                    if (Supervisor != null && Supervisor != "")
                        QsO2.AddReplaceParam("USUARIO", Supervisor);
                    else
                        QsO2.AddReplaceParam("USUARIO", CApp.usuario);
                    QsO2.AddReplaceParam("MONTO", Monto);
                    QsO2.AddReplaceParam("ESTADO", "Pendiente");
                    QsO2.AddReplaceParam("EMISOR", "2");
                    QsO2.AddReplaceParam("JORNADA", Program.Jornada.ToString());

                    // The pending log row records the amount, the parent document and the user
                    // before the terminal is contacted.
                    CApp.bll.ExecuteSql("Ini_Log_Tarjetas_Anul", QsO2, "PDV");

                    BNCRGL.BNCR WSClient = new BNCRGL.BNCR();
                    // Amounts are sent as zero. Card number, authorisation, reference and amount
                    // come back through the ref arguments and are then written to the closing log
                    // row.
                    WSClient.GenerarTransaccion(Az1, Az2, Az3, Accion, Convert.ToDouble(0), Convert.ToDouble(0), Convert.ToDouble(0), 0, 0, ref NTarjeta, ref CodA, ref error, ref NReferencia,
                    ref NAutorizacion, ref MontoTarj);

                    // When the client sets error to true, the log is closed as "Aprobada" and the
                    // method returns true.
                    if (error)
                    {
                        QsO2 = new QueryParams();
                        QsO2.AddReplaceParam("ID_TR_TARJ", idtrtarj); 
                        QsO2.AddReplaceParam("TARJETA", NTarjeta);
                        QsO2.AddReplaceParam("AUTORIZACION", NAutorizacion);
                        QsO2.AddReplaceParam("REFERENCIA", NReferencia);
                        QsO2.AddReplaceParam("ESTADO", "Aprobada");
                        QsO2.AddReplaceParam("ERRORES", "");
                        flag = true;
                        CApp.bll.ExecuteSql("Fin_Log_Tarjetas", QsO2, "PDV");
                    }
                    else
                    {
                        #region Actualizacion Log_tarjetas Caja
                        // Any other outcome closes the log as "Denegada", shows a message, and
                        // leaves flag false.
                        QsO2 = new QueryParams();
                        QsO2.AddReplaceParam("ID_TR_TARJ", idtrtarj); 
                        QsO2.AddReplaceParam("TARJETA", NTarjeta);
                        QsO2.AddReplaceParam("AUTORIZACION", NAutorizacion);
                        QsO2.AddReplaceParam("REFERENCIA", NReferencia);
                        QsO2.AddReplaceParam("ESTADO", "Denegada");
                        QsO2.AddReplaceParam("ERRORES", "Anulación denegada/cancelada");

                        CApp.bll.ExecuteSql("Fin_Log_Tarjetas", QsO2, "PDV");
                        CApp.ShowMessage("Transacción denegada", "Anulación de Documentos", true);
                        #endregion

                    }
                }
            }
            else
                CApp.ShowMessage("Para esta caja, no existe el merchant, merchantnumber y terminalnumber", "Cobros y Facturación", true);

                // Still false when terminal data is missing or the reversal is not approved.
                return flag;
        }
        #endregion

        /// <summary>
        /// Records a confirmed credit annulment. An empty reference becomes "0", and the other
        /// empty arguments are replaced by DBNull.Value.ToString().
        /// </summary>
        private void RegBDAnul(string pREFERENCIA, string pUSUARIO, string pID_TRANS_PROV, string pID_TRANS_ANUL)
        {
            QueryParams Qs = new QueryParams();

            if (pREFERENCIA == "") { Qs.AddReplaceParam("pREFERENCIA", "0"); }
            else { Qs.AddReplaceParam("pREFERENCIA", pREFERENCIA); }

            if (pUSUARIO == "") { Qs.AddReplaceParam("pUSUARIO", (System.DBNull.Value.ToString()).ToString()); }
            else { Qs.AddReplaceParam("pUSUARIO", pUSUARIO); }

            if (pID_TRANS_PROV == "") { Qs.AddReplaceParam("pID_TRANS_PROV", (System.DBNull.Value.ToString()).ToString()); }
            else { Qs.AddReplaceParam("pID_TRANS_PROV", pID_TRANS_PROV); }

            if (pID_TRANS_ANUL == "") { Qs.AddReplaceParam("pID_TRANS_ANUL", (System.DBNull.Value.ToString()).ToString()); }
            else { Qs.AddReplaceParam("pID_TRANS_ANUL", pID_TRANS_ANUL); }

            CApp.bll.ExecuteSql("WMS_P_CREDITOEK_IAPAGS", Qs, "PDV");
        }

        /// <summary>
        /// Prints the annulment voucher for reference id. The print format is read from reference
        /// codes, and any error is shown in a message.
        /// </summary>
        private void imprimirAVCREDITOEK(string id)
        {
            try
            {
                object idf_voucheror = default(object);
                QueryParams Qs5 = new QueryParams();
                Qs5 = new QueryParams();
                // The RV_DOMAIN value also names an RV_LOW_VALUE, which narrows the reference-code
                // rows loaded into rp5.
                Qs5.AddReplaceParam("RV_DOMAIN", "DOCUMENTOS TIENDA' AND RV_LOW_VALUE = 'CAFC");
                CgRefCodes rp5 = new CgRefCodes();
                Helpers.Merge(CApp.bll.getTypedDataSet(rp5.GetType(), rp5.DOMAINS.TableName, Qs5), rp5);
                // idf_voucheror is left at null, and the value goes through Helpers.Nvl with
                // RV_MPCC02 of the first DOMAINS row; DOMAINS[0] throws if no rows were loaded.
                string nomboldr1 = ((Object)Helpers.Nvl(idf_voucheror, rp5.DOMAINS[0].RV_MPCC02)).ToString();

                // Both id and the format must parse as longs; otherwise the catch shows the error.
                imprimirVoucherCCE(Convert.ToInt64(id), "", Convert.ToInt64(nomboldr1));
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "Comprobante de Anulación Pago con CrediCuotas Brateto", false);
            }
        }

        /// <summary>
        /// Prints a voucher the same way imprimirDocumentoDOS prints a document, but with
        /// WMS_P_GENERAR_IMPRVO and a two-second wait. A second copy is printed when the HCV
        /// parameter is "1".
        /// </summary>
        private void imprimirVoucherCCE(long voucher, string Impresora, long formato)
        {
            string ExeDir = System.Windows.Forms.Application.StartupPath;
            QueryParams Qs5 = new QueryParams();
            if (ExeDir != string.Empty)
            {
                ProcessStartInfo si5 = new ProcessStartInfo(ExeDir + @"\imprimir.bat ");
                si5.WindowStyle = ProcessWindowStyle.Hidden;

                string nomb_txt = "";

                string ImpTXT = Helpers.ObjToStr(CApp.GetParam("TTXT"));
                // The file naming follows imprimirDocumentoDOS without a prefix: per user for "U",
                // otherwise the voucher id plus ".txt ".
                if (ImpTXT == "U")
                {
                    nomb_txt = CApp.usuario + ".txt ";
                }
                else
                {
                    long lid = voucher;
                    nomb_txt = lid + ".txt ";
                }

                si5.Arguments = nomb_txt;

                try
                {
                    Qs5.AddReplaceParam("ID_TR_TARJ", voucher.ToString());
                    Qs5.AddReplaceParam("FORMATO", formato.ToString());
                    Qs5.AddReplaceParam("USUARIO", CApp.usuario.ToString());
                    // The procedure must finish writing the file before the batch file starts, so
                    // the launch waits afterwards.
                    CApp.bll.ExecuteSql("WMS_P_GENERAR_IMPRVO", Qs5, "PDV");

                    System.Threading.Thread.Sleep(2000);
                    Process.Start(si5);

                    // HCV missing or anything other than "1" prints one copy.
                    string HayCopia = ((Object)Helpers.Nvl(CApp.GetParam("HCV"), "")).ToString();
                    if (HayCopia == "1")
                    {
                        // AddReplaceParam overwrites the same three keys, so the copy is generated
                        // with identical arguments.
                        Qs5.AddReplaceParam("ID_TR_TARJ", voucher.ToString());
                        Qs5.AddReplaceParam("FORMATO", formato.ToString());
                        Qs5.AddReplaceParam("USUARIO", CApp.usuario.ToString());
                        CApp.bll.ExecuteSql("WMS_P_GENERAR_IMPRVO", Qs5, "PDV");

                        System.Threading.Thread.Sleep(2000);
                        Process.Start(si5);
                    }
                }
                catch (Exception ex)
                {
                    CApp.ShowMessage(ex.Message, "Impresion de Documentos", false);
                }
            }
            else
                throw new Exception("No esta Definido el Parametro UATI");
        }
        #endregion

        #endregion
        #region "Eventos"

        /// <summary>
        /// Leaves facturar false, so closing through Salir or Escape never reports a receipt to
        /// bill.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            facturar = false;
            Close();
        }
        
        /// <summary>
        /// In manual mode it checks and saves the typed receipt; in any other mode it copies the
        /// selected pending row. Whenever the manual checks do not fail, it sets facturar and
        /// closes.
        /// </summary>
        private void btnFacturar_Click(object sender, EventArgs e)
        {
            bool bandera = true;

            // pnRecManual is visible only after btnReciboManual_Click passes its access check.
            if (pnRecManual.Visible)
            {
                // The provider id is checked before the amount. The mask holds up to eight
                // optional digits, so its Text is empty when nothing is typed.
                if (txtIdProv.Text == string.Empty)
                {
                    CApp.ShowMessage("Ingrese el id del proveedor", "Marchamos", true);
                    txtIdProv.Focus();
                    bandera = false;
                }
                else if (mtbMonto.Text == string.Empty)
                {
                    CApp.ShowMessage("Ingrese el monto del marchamo", "Marchamos", true);
                    mtbMonto.Focus();
                    bandera = false;
                }
                else
                {
                    // The id comes from the sequence shown read-only in txtId, and the authoriser
                    // follows the supervisor-or-cashier rule.
                    QueryParams QsMan = new QueryParams();
                    QsMan.AddReplaceParam("pID", txtId.Text);
                    QsMan.AddReplaceParam("pCAJA", Program.Caja.ToString());
                    QsMan.AddReplaceParam("pCAJERO", CApp.usuario);
                    QsMan.AddReplaceParam("pMONTO", mtbMonto.Text);
                    QsMan.AddReplaceParam("pNO_PROVE", txtIdProv.Text);

                    if (CApp.Sup != null && CApp.Sup != string.Empty)
                    {
                        QsMan.AddReplaceParam("pAUTORIZADO_POR", CApp.Sup);
                    }
                    else { QsMan.AddReplaceParam("pAUTORIZADO_POR", CApp.usuario); }

                    CApp.bll.ExecuteSql("AM_P_ING_MANUAL_REC", QsMan, "PDV");

                    // Only id and amount are set in manual mode; the other copied fields keep
                    // earlier values.
                    _id = txtId.Text;
                    _monto = mtbMonto.Text;
                }
            }
            else
            {
                // Columns 0 to 8 are ID, MONTO, NOMBRECLIENTE, DESCRIPCION, NO_PROVE, REFERENCIA,
                // EMPRESA, MONEDA and CREADO_EL. With several rows selected, the last one
                // processed wins. With none selected, the fields stay unchanged but the form still
                // closes.
                foreach (int i in gridViewMarch.GetSelectedRows())
                {
                    _id = Convert.ToString(gridViewMarch.GetRowCellValue(i, gridViewMarch.Columns[0]));
                    _monto = Convert.ToString(gridViewMarch.GetRowCellValue(i, gridViewMarch.Columns[1]));
                    nombrecliente = Convert.ToString(gridViewMarch.GetRowCellValue(i, gridViewMarch.Columns[2]));
                    descripcion = Convert.ToString(gridViewMarch.GetRowCellValue(i, gridViewMarch.Columns[3]));
                    No_prove = Convert.ToString(gridViewMarch.GetRowCellValue(i, gridViewMarch.Columns[4]));
                    referencia = Convert.ToString(gridViewMarch.GetRowCellValue(i, gridViewMarch.Columns[5]));
                    empresa = Convert.ToString(gridViewMarch.GetRowCellValue(i, gridViewMarch.Columns[6]));
                    moneda = Convert.ToString(gridViewMarch.GetRowCellValue(i, gridViewMarch.Columns[7]));
                    creado_el = Convert.ToString(gridViewMarch.GetRowCellValue(i, gridViewMarch.Columns[8]));
                }
            }

            // bandera is false only after a failed manual-entry check, which keeps the form open
            // with focus on the missing field.
            if(bandera)
            {
                facturar = true;
                // The result is set to Cancel even on success, so facturar, not DialogResult,
                // tells the outcome.
                this.DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        /// <summary>
        /// Runs because the designer sets KeyPreview, so keys reach the form before the focused
        /// control. Handlers get null arguments, which none of them read.
        /// </summary>
        private void FrmMarchamos_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Alt alone matches; Alt with Ctrl or Shift falls to the else branch, where none
            // of these keys is handled.
            if (e.Modifiers == Keys.Alt)
            {
                switch (e.KeyCode)
                {
                    case Keys.A:                //ALT + A
                        btnAnular_Click(null, null);
                        break;
                    case Keys.M:                //ALT + M
                        sbtnMarchamo_Click(null, null);
                        break;
                    case Keys.R:                //ALT + R
                        sBtnReimpRecNic_Click(null, null);
                        break;
                    case Keys.C:                //ALT + C
                        sBtnRepRecNic_Click(null, null);
                        break;
                }
            }
            else
            {
                // These keys run their handlers whether or not the matching button is currently
                // visible.
                switch (e.KeyCode)
                {
                    case Keys.F10:              //F10
                        btnReciboManual_Click(null, null);
                        break;
                    case Keys.F11:              //F11
                        sbtnImprimir_Click(null, null);
                        break;
                    case Keys.F12:              //F12
                        // F12 bills when the pending panel or the title label is visible, and
                        // otherwise confirms an annulment when the collected-receipts panel is
                        // shown.
                        if (pnMarchamosPend.Visible == true || lblTitulo.Visible == true)
                        {
                            btnFacturar_Click(null, null);
                        }
                        else if(pnMarchamosAR.Visible == true)
                        {
                            sbtnAceptar_Click(null, null);
                        }
                        break;
                    case Keys.Escape:
                        btnCancelar_Click(null, null);
                        break;
                }
            }
        }

        /// <summary> Boton de Reimprimir en el NIC </summary>
        private void sBtnReimpRecNic_Click(object sender, EventArgs e)
        {
            // Reprint mode shows the collected list with only Imprimir among the first three
            // action buttons.
            try
            {
                pnMarchamosPend.Visible = false;
                pnMarchamosAR.Visible = true;
                pnRecManual.Visible = false;

                btnFacturar.Visible = false;
                sbtnImprimir.Visible = true;
                sbtnAceptar.Visible = false;

                // Loads the current jornada's collected receipts for the user to pick one to
                // reprint.
                mRecibosCancelados();
            }
            catch (Exception er)
            {
                CApp.ShowMessage(er.Message, "Marchamos", true);
            }
        }
        /// <summary> Boton para reporte NIC </summary>
        private void sBtnRepRecNic_Click(object sender, EventArgs e)
        {
            // Report errors, including a missing .rpt file, are shown instead of closing the form.
            try
            {
                mReporte();
            }
            catch (Exception er)
            {
                CApp.ShowMessage(er.Message, "Marchamos", true);
            }
        }

        /// <summary> Boton de Anular Recibo NIC </summary>
        private void btnAnular_Click(object sender, EventArgs e)
        {
            try
            {
                // Annul mode opens only with the ANUL_IMARCHAMOS permission, and then shows
                // Aceptar rather than Imprimir.
                if (CApp.ValidateAccess("ANUL_IMARCHAMOS", "Anulación de Marchamos"))
                {
                    pnMarchamosPend.Visible = false;
                    pnMarchamosAR.Visible = true;
                    pnRecManual.Visible = false;
                    btnFacturar.Visible = false;
                    sbtnImprimir.Visible = false;
                    sbtnAceptar.Visible = true;

                    mRecibosCancelados();
                }
            }
            catch (Exception er)
            {
                CApp.ShowMessage(er.Message, "Marchamos", true);
            }
        }

        /// <summary> Boton de Aceptar el NIC </summary>
        private void sbtnAceptar_Click(object sender, EventArgs e)
        {
            try
            {
                // The receipt acted on is the row focused in gvMarchamos when Aceptar or F12 is
                // pressed.
                mAnulacionRecibo();
            }
            catch (Exception er)
            {
                CApp.ShowMessage(er.Message, "Marchamos", true);
            }
        }

        /// <summary>
        /// Returns to pending mode and reloads the list so receipts billed meanwhile are dropped.
        /// </summary>
        private void sbtnMarchamo_Click(object sender, EventArgs e)
        {
            try
            {
                pnMarchamosPend.Visible = true;
                pnMarchamosAR.Visible = false;
                pnRecManual.Visible = false;

                btnFacturar.Visible = true;
                sbtnImprimir.Visible = false;
                sbtnAceptar.Visible = false;

                LlenarComprobantes();
            }
            catch (Exception er)
            {
                CApp.ShowMessage(er.Message, "Marchamos", true);
            }
        }

        /// <summary> Boton de Imprimir Recibo </summary>
        private void sbtnImprimir_Click(object sender, EventArgs e)
        {
            try
            {
                string pRecNic;
                // Column 0 is DOCUMENTO, and it must parse as a long for the print call.
                pRecNic = Convert.ToString(gvMarchamos.GetRowCellValue(gvMarchamos.FocusedRowHandle, gvMarchamos.Columns[0]));

                QueryParams Qsi = new QueryParams();
                Qsi.AddReplaceParam("pDOCUMENTO", pRecNic);

                // The reprint is recorded before printing, so it is recorded even if printing then
                // fails.
                CApp.bll.ExecuteSql("AM_P_INDICA_REIMPRESION", Qsi, "PDV");
                imprimirDocumentoDOS(Convert.ToInt64(pRecNic), "", 5025L, "", "");
            }
            catch (Exception er)
            {
                CApp.ShowMessage(er.Message, "Marchamos", true);
            }
        }

        /// <summary> Recibo Manual </summary>
        private void btnReciboManual_Click(object sender, EventArgs e)
        {
            try
            {
                // Manual entry requires the ING_MANUAL_MARCHAMO permission; without it the current
                // mode is kept.
                if (CApp.ValidateAccess("ING_MANUAL_MARCHAMO", "Ingreso Manual de Marchamos"))
                {
                    pnMarchamosPend.Visible = false;
                    pnMarchamosAR.Visible = false;
                    pnRecManual.Visible = true;

                    btnFacturar.Visible = true;
                    sbtnImprimir.Visible = false;
                    sbtnAceptar.Visible = false;

                    QueryParams pms = new QueryParams();
                    pms.AddReplaceParam("SECUENCIA", "AM_S_REC_MANUAL");
                    // The next AM_S_REC_MANUAL sequence value fills the read-only id; a null
                    // result shows as an empty id.
                    txtId.Text = ((Object)Helpers.Nvl(CApp.bll.GetSingleValue("SECUENCIA", pms, "General"), "")).ToString();

                    txtIdProv.Focus();
                }
            }
            catch (Exception er)
            {
                CApp.ShowMessage(er.Message, "Marchamos", true);
            }
        }

        /// <summary>
        /// Maps the checkbox to the Multi code: "M" when checked, "N" when cleared.
        /// </summary>
        private void ckMulti_CheckedChanged(object sender, EventArgs e)
        {
            if (ckMulti.Checked)
            {
                _multi = "M";
            }
            else
            {
                _multi = "N";
            }
        }
        #endregion
    }
}
