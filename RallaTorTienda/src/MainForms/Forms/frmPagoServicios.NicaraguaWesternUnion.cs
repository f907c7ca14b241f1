/*
 * Handles several service flows on the point-of-sale form: re-querying bank service payments
 * selected in a grid, sending phone top-ups through a remote web service, and invoicing and
 * printing transfer sends and payments loaded from the database. Each flow reads form controls,
 * then runs named queries or procedures through CApp.bll against the "PDV" connection. Successful
 * operations reserve a document number from SEC_DOCUMENTO, record it and print it through
 * imprimirDocumentoDOS. The top-up flow shares the form field id. BitacoraIntentosNIC must run
 * first to set it, and the later response, receipt and error logs are all written against it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RallaTor.GUI.FormBases;
using RallaTor.GUI;
using RallaTor.Utils;
using RallaTor.Tienda.Documento;
using RallaTor.Model.General;
using RallaTor.Tienda.Reportes;
using RallaTor.Tienda;
using RallaTor.Model;

using RallaTor.Tienda.Convenio;
using DevExpress.XtraGrid;
using RallaTor.Tienda.Convenio;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.Utils.Drawing;
using RallaTor;


namespace RallaTor.Tienda.MainForms.Forms
{
    public partial class frmPagoServicios : frmBase
    {
        //Revision BN Servicios
        #region RevisarBNServ

        private void sBtnRevP_Click(object sender, EventArgs e)
        {
           
            try
            {
              
                // For each selected row of gridView4, the COMPROBANTE cell drives the REQ_X_COMPR
                // query. Every row that query returns becomes its own request, so one comprobante
                // with several rows leads to several ConsultaPago calls.
                foreach (int x in ((ColumnView)this.gridView4).GetSelectedRows())
                {
                    QueryParams pars = new QueryParams();

                    // Convert.ToString turns a null cell into an empty string, so a row with no
                    // comprobante still runs the query, with an empty pCOMPR.
                    pars.AddReplaceParam("pCOMPR", Convert.ToString(((ColumnView)this.gridView4).GetRowCellValue(x, ((ColumnView)this.gridView4).Columns["COMPROBANTE"])));
                    DataSet pagServ = CApp.bll.getDataSet("PDV", "REQ_X_COMPR", pars);
                    foreach (DataRow rs in pagServ.Tables[0].Rows)
                    {
                        // Fields are filled by column position, not by name. Reordering the
                        // REQ_X_COMPR result columns would put values into the wrong fields or
                        // make a Convert call throw.
                        Tienda.cr.fi.bncr.wservices.EjecutarPagoServicioReq req = null;
                        req = new cr.fi.bncr.wservices.EjecutarPagoServicioReq();
                        req.dtFechaVto = Convert.ToDateTime(rs[9]);
                        req.nCodAgencia = Convert.ToInt16(rs[2]);
                        req.nCodBanco = Convert.ToInt16(rs[1]);
                        req.nCodConvenio = Convert.ToInt16(rs[5]);
                        req.nCodEmpresa = Convert.ToInt16(rs[4]);
                        req.nMontoTotal = Convert.ToDecimal(rs[8]);
                        req.nNumComprobante = Convert.ToInt32(rs[0]);
                        req.nNumCuotas = Convert.ToInt16(rs[13]);
                        req.nSelfVerificacion = Convert.ToInt32(rs[11]);
                        req.nTipoLlave = Convert.ToInt16(rs[16]);
                        req.strCodMoneda = Convert.ToString(rs[12]);
                        req.strNumFactura = Convert.ToString(rs[10]);
                        req.strPeriodo = Convert.ToString(rs[7]);
                        req.strRecibo = Convert.ToString(rs[15]);
                        req.strTipoCanal = Convert.ToString(rs[3]);
                        req.strValorServicio = Convert.ToString(rs[6]);
                        ConsultaPago(req);
                        // In RR mode the incomplete-payment list is reloaded after every single
                        // request, so it shows the effect of each ConsultaPago call as it happens.
                        if (AccionBNServ == emAccion.RR) PagosIncompletos();
                    }

                }

                
            }
            catch (Exception ex)
            {
                // One exception ends the whole loop: the remaining result rows and selected rows
                // are skipped, and requests already sent stay sent.
                CApp.ShowMessage(ex.Message, "Error", true);
            }
        }

        private void sbtnRevisarPago_Click(object sender, EventArgs e)
        {
            try {

                // When ValidateAccess returns false, nothing on the form changes.
                if (CApp.ValidateAccess("RevBNServ", "Reversion BN Servicios"))
                {

                    // The loading dialog is modal, so the mode switch below runs only after it
                    // closes. The effect of Intervalo 60000 depends on frmCargando.
                    using (frmCargando f = new frmCargando())
                    {
                        f.Intervalo = 60000;
                        f.Mensaje = "Conectando...";
                        f.ShowDialog();
                    }
                    // Setting AccionBNServ to RR is what makes sBtnRevP_Click refresh the list
                    // after each request. The pay button is hidden and panel4 replaces panel3.
                    AccionBNServ = emAccion.RR;
                    sbtnPagar.Visible = false;
                    btnRecargar.Enabled = false;
                    panel4.Visible = true;
                    panel3.Visible = false;
                    PagosIncompletos();
                }
            }catch(Exception ex)
            {
                CApp.ShowMessage(ex.Message, "Error", true);
            }

        }
        #endregion

        #region RecargasNic

        private void btnClaroNic_Click(object sender, EventArgs e)
        {
            // Shows only the top-up panel and its button, hides the other service panels and
            // buttons, and puts the cursor in the phone field of the colones tab.
            if (CApp.ValidateAccess("IRECNIC", "Integracion Recargas Nicaragua"))
            {
                pnlTelefonia.Visible = false;
                pnlAgua.Visible = false;
                sbtnImprimir.Visible = false;
                sBtnRecNic.Visible = true;
                sBtnRecNic.Enabled = true;
                sbtnPagar.Visible = false;
                btnRecargar.Visible = false;
                btnRecargar.Enabled = false;
                pnArea.Visible = false;
                pnCReportes.Visible = false;
                pnlClaroNic.Visible = true;
                pnlWesternUnion.Visible = false;
                txttelNicCol.Focus();

            }
        }

        private void txtMontDolNic_TextChanged(object sender, EventArgs e)
        {

        }


        private void sBtnNic_Click(object sender, EventArgs e)
        {

            try
            {

                
               
                // The selected tab decides which text boxes are read: tabPagColones uses the
                // colones set, any other tab uses the dollar set. Checks run in order, and the
                // first failure shows a message and returns before anything is logged or sent.
                // Example: available 10 and recharge 15 gives 10 < 15, so the call is rejected.
                if (tabCtrlRecNic.SelectedTab.Name == "tabPagColones")
                {
                    // float.Parse throws on empty or non-numeric text, and the general catch below
                    // handles that.
                    if (float.Parse(txtMontDoldispNic.Text) < float.Parse(txtMontRecDolNic.Text))
                    {
                        CApp.ShowMessage("El monto a recargar no puede ser mayor al disponible", "ERROR", true);
                        return;

                    }
                    else if ((txttelNicCol.Text.Trim() == string.Empty))
                    {
                        CApp.ShowMessage("Digite el número de teléfono en Nicaragua", "Datos de Recarga Nicaragua", false);
                        return;
                    }
                    else if (int.Parse(txtMontRecDolNic.Text.Trim()) < int.Parse(varHMasMin))
                    {
                        CApp.ShowMessage("El monto mínimo de la recarga es de: " + varHMasMin, "Datos de Recarga Nicaragua", false);
                        return;
                    }

                }
                else
                {
                    if (float.Parse(txtpagDolNic.Text) < float.Parse(txtrecDolDolNic.Text))
                    {
                        CApp.ShowMessage("El monto a recargar no puede ser mayor al disponible", "ERROR", true);
                        return;
                    }
                    else if ((txttelnicdol.Text.Trim() == string.Empty))
                    {
                        CApp.ShowMessage("Digite el número de teléfono en Nicaragua", "Datos de Recarga Nicaragua", false);
                        return;
                    }
                    else if (int.Parse(txtrecDolDolNic.Text.Trim()) < int.Parse(varHMasMin))
                    {
                        CApp.ShowMessage("El monto mínimo de la recarga es de: " + varHMasMin, "Datos de Recarga Nicaragua", false);
                        return;
                    }

                }

                
                bool rtorno = false;
                if (tabCtrlRecNic.SelectedTab.Name == "tabPagColones")
                {
                    // The attempt is logged before the service call, so its log row and the id it
                    // creates exist even when the recharge fails. MONEDA is "1" on the colones tab
                    // and "2" otherwise.
                    BitacoraIntentosNIC(txtMontDoldispNic.Text.Trim(),txtMontRecDolNic.Text.Trim(),txttelNicCol.Text.Trim(),txtnumCliNic.Text.Trim(),txtPagaCnCol.Text,txtvueltoColNic.Text,"1");
                    // 505 is prepended to the trimmed number, so "88887777" is sent as
                    // "50588887777". The client number passes through unchanged, and
                    // SetRechargeNic replaces it with the target when it is empty.
                    rtorno = SetRechargeNic("505" + txttelNicCol.Text.Trim(), txtnumCliNic.Text.Trim(), txtMontRecDolNic.Text.Trim());
                }
                else
                {
                    BitacoraIntentosNIC(txtpagDolNic.Text.Trim(), txtrecDolDolNic.Text.Trim(), txttelnicdol.Text.Trim(), txtnumClidolNic.Text.Trim(), txtpagDolNic.Text, txtVueltColDolNic.Text,"2");
                    rtorno = SetRechargeNic("505" + txttelnicdol.Text.Trim(), txtnumClidolNic.Text.Trim(), txtrecDolDolNic.Text.Trim());
                }
                // Fields are cleared only when no exception reached a catch, whatever the recharge
                // result.
                LimpiartxtNic();
            }
          
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                string soapMsg = (ex.Detail != null && ex.Detail.FirstChild != null) ? Convert.ToString(ex.Detail.FirstChild.Value) : ex.Message;
                CApp.ShowMessage(soapMsg, "ERROR", true);
                // On a SOAP fault the message comes from the first child node of the fault detail,
                // or from the exception message when the detail has no content.
                // It is logged against the current attempt id, which is empty or stale if the
                // failure happened before BitacoraIntentosNIC.
                BitacoraIntentosENic(id,"Soap:"+soapMsg);

            }
            catch (Exception ex1)
            {
                CApp.ShowMessage(ex1.Message, "ERROR", true);
                BitacoraIntentosENic(id,Convert.ToString(ex1.Message));
            }
            }

        /// <summary>
        /// Sends the configured user code and access key to the service, shows the returned boolean
        /// in a message box and returns it.
        /// </summary>
        private bool ExisteUserNic()
        {
            bool rtorno = false;
            Tienda.LanmeTia.WSgenericRT GprodWs = new Tienda.LanmeTia.WSgenericRT();
            Tienda.LanmeTia.EsisteUserReq EsUserNic = new Tienda.LanmeTia.EsisteUserReq();
            Tienda.LanmeTia.ExisteUserRes EsUserRes = new Tienda.LanmeTia.ExisteUserRes();
            EsUserNic.UserCode = varHMasUsr;
            EsUserNic.UserAccessKey = varHMasPwd;
            EsUserRes = GprodWs.GetExisteUser(EsUserNic);
            MessageBox.Show(EsUserRes.Value.ToString());
            rtorno = EsUserRes.Value;
            return rtorno;
        }

        /// <summary>
        /// Asks the service whether the given phone number exists as a subscriptor, using the
        /// configured credentials. The answer is shown in a message box and then returned.
        /// </summary>
        private bool ExisteSuscriptorNic(string NumNic)
        {
            bool rtorno = false;

  

            Tienda.LanmeTia.WSgenericRT GprodWs = new Tienda.LanmeTia.WSgenericRT();
            Tienda.LanmeTia.ExisteSubscriptorReq EsSubReq = new Tienda.LanmeTia.ExisteSubscriptorReq();
            Tienda.LanmeTia.ExisteSubscriptorRes EsSubRes = new Tienda.LanmeTia.ExisteSubscriptorRes();

            EsSubReq.UserCode = varHMasUsr;
            EsSubReq.UserAccessKey = varHMasPwd;
            EsSubReq.NumberPhone = NumNic;

            EsSubRes = GprodWs.GetExisteSubscriptor(EsSubReq);
            MessageBox.Show(EsSubRes.Value.ToString());
            rtorno = EsSubRes.Value;


            return rtorno;
        }

        /// <summary>
        /// Requests the balance for the configured credentials, shows it in a message box and
        /// returns it. rtorno stays 0 only if the service returns 0.
        /// </summary>
        private decimal SaldoNic()
        {
            decimal rtorno = 0;
            Tienda.LanmeTia.WSgenericRT GprodWs = new Tienda.LanmeTia.WSgenericRT();
            Tienda.LanmeTia.SaldoReq SReq = new Tienda.LanmeTia.SaldoReq();
            Tienda.LanmeTia.SaldoRes SRes = new Tienda.LanmeTia.SaldoRes();
            SReq.UserCode = varHMasUsr;
            SReq.UserAccessKey = varHMasPwd;
            SRes = GprodWs.GetSaldo(SReq);
            MessageBox.Show(SRes.Value.ToString());
            rtorno = SRes.Value;

            return rtorno;
        }

        

        /// <summary>
        /// Sends one recharge with the configured credentials and branch and logs the raw response.
        /// When the state is 0, it also reserves a document number, records the receipt and prints
        /// it. It returns true only in that case.
        /// </summary>
        private bool SetRechargeNic(string NumNic,string NumCli, string MontoDol)
        {
            // An empty client number is replaced by the target number, so the source and target in
            // the request are then the same phone.
            if (NumCli == string.Empty) NumCli = NumNic;
            bool rtorno = false;
            Tienda.LanmeTia.WSgenericRT GprodWs = new Tienda.LanmeTia.WSgenericRT();
            Tienda.LanmeTia.RechargeReq rchReq = new Tienda.LanmeTia.RechargeReq();
            Tienda.LanmeTia.RechargeRes rchRes = new Tienda.LanmeTia.RechargeRes();

            rchReq.UserCode = varHMasUsr;
            rchReq.UserAccessKey = varHMasPwd;
            rchReq.NumberPhoneTarget = NumNic;
            rchReq.NumberPhoneSource = NumCli;
            // Int32.Parse needs a whole number: "10" works, while "10.50" throws before anything
            // is sent, and the exception propagates to the caller's catch.
            rchReq.Amount = Int32.Parse(MontoDol.Trim());
            rchReq.IDAccountBranch = varHMasSuc;


            rchRes = GprodWs.SendRecharge(rchReq);
            // The response is logged before its state is checked, so failed recharges are recorded
            // under the current id as well.
            RegistroBDResNic(rchRes);
            // Success means the CodState text is exactly "0". Any other state shows a message,
            // writes an error log and reserves no document number.
            if (rchRes.CodState.ToString() == "0")
            {
                rtorno = true;
                //Generar el consecutivo
                var pdocumento = Convert.ToInt64(CApp.bll.GetSingleValue("SEC_DOCUMENTO", "PDV"));
                // The currency code is read from the tab selected now, matching the "1" or "2"
                // that BitacoraIntentosNIC stored for this attempt.
                if (tabCtrlRecNic.SelectedTab.Name == "tabPagColones")
                {
                    RegistroBDRecNic(pdocumento,rchRes.NumberTrans,MontoDol,rchRes.NumberPhoneTarget,"1",varHMasDolarCompra);
                }
                else
                {
                    RegistroBDRecNic(pdocumento, rchRes.NumberTrans, MontoDol, rchRes.NumberPhoneTarget, "2",varHMasDolarCompra);
                }

                // Printing comes after RegistroBDRecNic, so the receipt row for this document
                // already exists when it is printed.
                ImpFactRecNic(pdocumento);

            }
            else
            {
                CApp.ShowMessage("Error al realizar la recarga :" + rchRes.CodState , "Error", false);
                BitacoraIntentosENic(id,"Error al realizar la recarga :" + rchRes.CodState);
            }

            return rtorno;
        }

        /// <summary>
        /// Creates the attempt log row and sets the shared id that every later log of this recharge
        /// uses. The exchange rates are stored alongside the amounts.
        /// </summary>
        private void BitacoraIntentosNIC(string DOLDISP, string montoDol, string telefNic, string telefCli, string PAGACON, string VUELTO,string MONEDA)
        {
            // Clearing id first means that if the sequence query throws, later error logs get an
            // empty id instead of the previous attempt's.
            id = "";
            QueryParams pars = new QueryParams();
            // The next log key comes from the C_SEC_LOG_LANMETIA sequence and is also passed to
            // the insert as pID.
            id = Convert.ToString(CApp.bll.GetSingleValue("C_SEC_LOG_LANMETIA", pars, "PDV"));
            pars.AddReplaceParam("pJORNADA", Program.Jornada.ToString());
            pars.AddReplaceParam("pNUMRECNIC", telefNic);
            pars.AddReplaceParam("pNUMCLIENTE", telefCli);
            pars.AddReplaceParam("pMONTODOL",montoDol);
            pars.AddReplaceParam("pDOLDISP",DOLDISP);
            pars.AddReplaceParam("pPAGACON", PAGACON);
            pars.AddReplaceParam("pVUELTO", VUELTO);
            pars.AddReplaceParam("pMONEDA", MONEDA);
            pars.AddReplaceParam("pID", id);
            pars.AddReplaceParam("pDCompra", varHMasDolarCompra);
            pars.AddReplaceParam("pDVenta", varHMasDolarVenta);
            CApp.bll.ExecuteSql("WMS_P_BITACN_INT", pars, "PDV");
        }

        /// <summary>
        /// Runs WMS_P_BITACN_INT_C for one attempt id, with no other parameter.
        /// </summary>
        private void BitacoraIntentosCNIC(string ID)
        {
            QueryParams pars = new QueryParams();
            pars.AddReplaceParam("pID", ID);
            CApp.bll.ExecuteSql("WMS_P_BITACN_INT_C", pars, "PDV");
        }

        #region Davivienda
        /// <summary>
        /// Opens the dialog modally, and control returns here once it closes.
        /// </summary>
        private void btnDavivienda_Click(object sender, EventArgs e)
        {
            Tienda.MainForms.Forms.OtrosServ.Davivienda.FrmDavivienda davivienda = new Tienda.MainForms.Forms.OtrosServ.Davivienda.FrmDavivienda();
            davivienda.ShowDialog();
        }
        #endregion 

        /// <summary>
        /// Writes the service response against the current id. When id is empty a message is shown,
        /// but the row is still written with an empty pID.
        /// </summary>
        private void RegistroBDResNic(Tienda.LanmeTia.RechargeRes Resp)
        {
            QueryParams pars = new QueryParams();
            if (id == string.Empty)
            {
                CApp.ShowMessage("EL Id se encuentra vacío", "Error", false);
                pars.AddReplaceParam("pID",id);
            }
            else
            {
                pars.AddReplaceParam("pID",id);
            }
            // An empty state text is stored as "0". Otherwise the state is stored as returned.
            if (Resp.CodState.ToString() == string.Empty)
            {
             pars.AddReplaceParam("pCODSTATE","0");
            }
            else
            {
                pars.AddReplaceParam("pCODSTATE", Resp.CodState.ToString());
            }

            if (Resp.NumberTrans.ToString() == string.Empty)
            {
                // DBNull.Value.ToString() returns an empty string, so an empty transaction number
                // is passed as an empty string.
                pars.AddReplaceParam("pNUMBERTRANS", DBNull.Value.ToString());
            }
            else
            {
                pars.AddReplaceParam("pNUMBERTRANS",Resp.NumberTrans.ToString() );
            }
            CApp.bll.ExecuteSql("WMS_P_BITAC_RESNIC", pars, "PDV");
        }

        /// <summary>
        /// Records the successful recharge. It links the attempt id to the document number,
        /// register, user, shift, provider transaction number, phone, currency and exchange rate.
        /// </summary>
        private void RegistroBDRecNic(long pdocumento, string idtransprov, string total, string telef, string moneda, string tasacambio)
        {
            QueryParams pars = new QueryParams();
            pars.AddReplaceParam("pID", id);
            pars.AddReplaceParam("pDocumento", pdocumento.ToString());
            pars.AddReplaceParam("pCaja", Program.Caja.ToString());
            pars.AddReplaceParam("pUsuario", CApp.usuario);
            pars.AddReplaceParam("pTotal", total);
            pars.AddReplaceParam("pJornada", Program.Jornada.ToString());
            pars.AddReplaceParam("pIdTRans", idtransprov);
            pars.AddReplaceParam("pTelefono", telef);
            pars.AddReplaceParam("pMoneda", moneda);
            pars.AddReplaceParam("pTasa_Cambio", tasacambio);
            CApp.bll.ExecuteSql("WMS_P_RECIBOLANMETIA", pars, "PDV");
        }

        /// <summary>
        /// Single quotes are replaced by spaces, so "can't" is stored as "can t". The error is
        /// keyed by the attempt id given.
        /// </summary>
        private void BitacoraIntentosENic(string ID, string ERROR)
        {
            ERROR = ERROR.Replace("'", " ");
            QueryParams pars = new QueryParams();
            pars.AddReplaceParam("pError", ERROR);
            pars.AddReplaceParam("pID_INT", ID);
            CApp.bll.ExecuteSql("WMS_P_BITACN_INT_E", pars, "PDV");
        }


        
        #region impresiones recargas nic
        /// <summary>
        /// Looks up the print format for this document type in the reference codes, prints the
        /// document, then records the print with WMS_P_RECARGIMPRESIONES.
        /// </summary>
        private void ImpFactRecNic(long pdoc)
        {
            object impthuyu = null;
            QueryParams pars;

            pars = new QueryParams();
            // The RV_DOMAIN value carries a second condition on RV_LOW_VALUE with the code RHM,
            // which narrows the lookup to that single code.
            pars.AddReplaceParam("RV_DOMAIN", "DOCUMENTOS TIENDA\' AND RV_LOW_VALUE = \'" + "RHM");
            CgRefCodes refcodFP = new CgRefCodes();
            Helpers.Merge(CApp.bll.getTypedDataSet(refcodFP.GetType(), refcodFP.DOMAINS.TableName, pars), refcodFP);

            // impthuyu is always null, so Nvl yields RV_MPCC02 of the first DOMAINS row. An empty
            // lookup makes DOMAINS[0] throw, and a non-numeric value makes Convert.ToInt64 throw.
            string TipoFormaPago = ((object)Helpers.Nvl(impthuyu, (object)refcodFP.DOMAINS[0].RV_MPCC02)).ToString();


            imprimirDocumentoDOS(pdoc, "", Convert.ToInt64(TipoFormaPago));

            QueryParams pars2 = new QueryParams();
            pars2.AddReplaceParam("DOCUMENTO", pdoc.ToString());
            CApp.bll.ExecuteSql("WMS_P_RECARGIMPRESIONES", pars2, "PDV");
        }
        #endregion
        /// <summary>
        /// Resets only the colones-tab fields: the available amount goes back to varHMasMin and
        /// both phone fields are cleared. Dollar-tab fields keep their values.
        /// </summary>
        private void LimpiartxtNic()
        {
            txtMontDoldispNic.Text = varHMasMin;
            txttelNicCol.Text = string.Empty;
            txtnumCliNic.Text = string.Empty;
        }

        /// <summary>
        /// btnTelefonia's handler runs first. The settings below are applied after it, so they win
        /// over any change it makes to the same controls.
        /// </summary>
        private void sBtnReimpRecNic_Click(object sender, EventArgs e)
        {
            btnTelefonia.PerformClick();
            sbtnImprimir.Visible = true;
            btnRecargar.Enabled = false;
            pnCReportes.Visible = true;
            pnArea.Visible = false;
            ReporteJornada();
        }

        /// <summary>
        /// Here btnTelefonia is clicked last, so its handler runs after the report is built and can
        /// override the visibility set above.
        /// </summary>
        private void sBtnRepRecNic_Click(object sender, EventArgs e)
        {
            btnRecargar.Enabled = false;
            GridCRepJorn.DataSource = null;
            GridCRepJorn.Refresh();
            pnCReportes.Visible = true;
            ArqJornadaRecNic();
            pnlTelefonia.Visible = true;
            pnArea.Visible = false;
            pnlAgua.Visible = false;
            btnTelefonia.PerformClick();
        }

        /// <summary>
        /// Builds the shift report for the current shift and register. Rows from
        /// C_REPORTE_RECNIC_ARQ go into detail table 1, and a single header row with shift and
        /// register goes into table 0.
        /// </summary>
        private void ArqJornadaRecNic()
        {
            QueryParams pars;

            pars = new QueryParams();



            pars.AddReplaceParam("pJornada", Program.Jornada.ToString());
            pars.AddReplaceParam("pCaja", Program.Caja.ToString());
            DataSet rs = CApp.bll.getDataSet("PDV", "C_REPORTE_RECNIC_ARQ", pars);
            CR_RecNic rep = new CR_RecNic();
            dsArqRecNic ds = new dsArqRecNic();
            rep.Load(@"C:\brateto\POS Retail 8.0.0\CR_RecNic.rpt");

            long totcol = 0;
            if (rs.Tables.Count > 0)
            {
                foreach (DataRow r in rs.Tables[0].Rows)
                {
                    // The detail row takes r[0], r[1] and r[3] as text and r[2] as a double, all
                    // by column position.
                    ds.Tables[1].Rows.Add(new object[] { 
        Convert.ToString(r[0]),
        Convert.ToString(r[1]),
        Convert.ToString(r[3]),
             Convert.ToDouble(r[2])});
                    // Convert.ToInt64 rounds a fractional r[3] and throws on a DBNull value.
                    totcol = totcol + Convert.ToInt64(r[3]);
                }
            }

            ds.Tables[0].Rows.Add(new string[] {
                Program.Jornada.ToString(),
                Program.Caja.ToString(), string.Empty});

            // The data source is set only after both tables are filled, so the viewer gets the
            // complete report.
            rep.SetDataSource(ds);
            this.crystalReportViewer1.ReportSource = rep;
            this.crystalReportViewer1.Refresh();
            this.GridCRepJorn.Refresh();

        }
        #endregion

        #region Western Union
        /// <summary>
        /// Opens the dialog modally only when ValidateAccess passes.
        /// </summary>
        private void btnWestUnion_Click(object sender, EventArgs e)
        {
            if (CApp.ValidateAccess("IWESTERNUNION", "Integracion Western Union"))
            {

                Tienda.MainForms.Forms.OtrosServ.WU.FrmWesternUnion frmWU = new Tienda.MainForms.Forms.OtrosServ.WU.FrmWesternUnion();
                frmWU.ShowDialog();
            }
        }

        /// <summary>
        /// Shows the send panel and hides print. Setting Url and then calling Navigate both load
        /// the same fixed address in the embedded browser.
        /// </summary>
        private void sBtnEnvio_Click(object sender, EventArgs e)
        {
            pnlCntrolEnvioWU.Visible = true;
            pnlControlCompWU.Visible = false;
            pnlControlReimpWU.Visible = false;
              sbtnImprimir.Visible = false;
            Uri uri = new Uri("http://www.google.co.cr");
            webBrwsr.Url = uri;
            webBrwsr.Navigate(uri);

        }

        /// <summary>
        /// Shows the invoicing panel and reloads both pending lists each time it is opened.
        /// </summary>
        private void sBtnComprbt_Click(object sender, EventArgs e)
        {
            pnlCntrolEnvioWU.Visible = false;
            pnlControlCompWU.Visible = true;
            pnlControlReimpWU.Visible = false;
            sbtnImprimir.Visible = false;
            LlenarComprobantes();
        }

        /// <summary>
        /// Loads the send and pay lists for the current user into two grids. A result with no
        /// tables clears and refreshes the matching grid.
        /// </summary>
        private void LlenarComprobantes()
        {
            
            QueryParams pars1 = new QueryParams();
            
            
            pars1.AddReplaceParam("pUsuario", CApp.usuario);

            DataSet Envios = CApp.bll.getDataSet("PDV","WU_ENVIOS", pars1);
            DataSet Pagos = CApp.bll.getDataSet("PDV", "WU_PAGOS", pars1);

            if (Envios.Tables.Count > 0)
            {
                gdCtrlWUEnvio.DataSource = Envios.Tables[0];
            }
            else
            {
                gdCtrlWUEnvio.DataSource = null;
                gdCtrlWUEnvio.Refresh();
            }

            if (Pagos.Tables.Count > 0)
            {
                gdCtrlWUPago.DataSource = Pagos.Tables[0];
            }
            else
            {
                gdCtrlWUPago.DataSource = null;
                gdCtrlWUPago.Refresh();
            }


        }

        private void sBtnCompEnvioWU_Click(object sender, EventArgs e)
        {
            ComprobEnvioWU();

        }

        /// <summary>
        /// For each selected send row, the first column holds the transaction id and
        /// WU_ESTADO_TRA_E gives its state. Only a state below 1 goes on: state 0 leads to a new
        /// document and a print, while state 1 shows the already-invoiced message.
        /// </summary>
        private void ComprobEnvioWU()
        {
            foreach (int x in ((ColumnView)this.gridView7).GetSelectedRows())
            {
                string ID;
                ID = Convert.ToString(((ColumnView)gridView7).GetRowCellValue(x, this.gridView7.Columns[0]));
                QueryParams ParTra = new QueryParams();
                ParTra.AddReplaceParam("pID", ID);

                // Convert.ToInt16 turns a null result into 0, so an id with no state counts as not
                // yet invoiced.
                int Estado = Convert.ToInt16(CApp.bll.GetSingleValue("WU_ESTADO_TRA_E", ParTra, "PDV"));

                if (Estado < 1)
                {
                    // Rows whose id is empty or the literal "DOCUMENTO" are skipped without a
                    // message.
                    if (ID != string.Empty && ID != "DOCUMENTO")
                    {
                        // The document number is reserved only after both checks pass.
                        var pdocumento = Convert.ToInt64(CApp.bll.GetSingleValue("SEC_DOCUMENTO", "PDV"));


                        QueryParams pars = new QueryParams();
                        pars.AddReplaceParam("pID", ID);
                        pars.AddReplaceParam("pDocumento", pdocumento.ToString());
                        pars.AddReplaceParam("pCaja", Program.Caja.ToString());
                        pars.AddReplaceParam("pUsuario", CApp.usuario);
                        pars.AddReplaceParam("pJornada", Program.Jornada.ToString());
                        // WU_P_DENVIOS links the transaction to the document before it is printed.
                        CApp.bll.ExecuteSql("WU_P_DENVIOS", pars, "PDV");

                        // CBARRAS holds the same value as pdocumento, converted to text and back.
                        long CBARRAS = long.Parse(pdocumento.ToString());

                        // Table code 1 marks a send. ImpFactWesternUnion passes it on to
                        // WU_P_CANTIMP.
                        ImpFactWesternUnion(CBARRAS,1);
                    }
                }
                else
                {
                    CApp.ShowMessage("El pago ya fue facturado, favor verifique en el reporte", "Error", false);
                }
            }
        
        }

        /// <summary>
        /// Works like ComprobEnvioWU, but reads gridView8, records through WU_P_DPAGOS and prints
        /// with table code 2. The state check uses the same WU_ESTADO_TRA_E query.
        /// </summary>
        private void ComprobPagoWU()
        {
            foreach (int x in ((ColumnView)this.gridView8).GetSelectedRows())
            {
                string ID;
                ID = Convert.ToString(((ColumnView)gridView8).GetRowCellValue(x, this.gridView8.Columns[0]));
                QueryParams ParTra = new QueryParams();
                ParTra.AddReplaceParam("pID", ID);

                int Estado = Convert.ToInt16(CApp.bll.GetSingleValue("WU_ESTADO_TRA_E", ParTra, "PDV"));

                if (Estado < 1)
                {
                    if (ID != string.Empty && ID != "DOCUMENTO")
                    {
                        var pdocumento = Convert.ToInt64(CApp.bll.GetSingleValue("SEC_DOCUMENTO", "PDV"));


                        QueryParams pars = new QueryParams();
                        pars.AddReplaceParam("pID", ID);
                        pars.AddReplaceParam("pDocumento", pdocumento.ToString());
                        pars.AddReplaceParam("pCaja", Program.Caja.ToString());
                        pars.AddReplaceParam("pUsuario", CApp.usuario);
                        pars.AddReplaceParam("pJornada", Program.Jornada.ToString());
                        CApp.bll.ExecuteSql("WU_P_DPAGOS", pars, "PDV");

                        long CBARRAS = long.Parse(pdocumento.ToString());

                        ImpFactWesternUnion(CBARRAS,2);
                    }
                }
                else
                {
                    CApp.ShowMessage("El pago ya fue facturado, favor verifique en el reporte", "Error", false);
                }
            }

        }

        /// <summary>
        /// Runs the same format lookup as ImpFactRecNic, but with code RWU. After printing,
        /// WU_P_CANTIMP receives the document and the table code: 1 for sends, 2 for payments.
        /// </summary>
        private void ImpFactWesternUnion(long pdoc, int ptabla)
        {
            object impthuyu = null;
            QueryParams pars;

            pars = new QueryParams();
            pars.AddReplaceParam("RV_DOMAIN", "DOCUMENTOS TIENDA\' AND RV_LOW_VALUE = \'" + "RWU");
            CgRefCodes refcodFP = new CgRefCodes();
            Helpers.Merge(CApp.bll.getTypedDataSet(refcodFP.GetType(), refcodFP.DOMAINS.TableName, pars), refcodFP);

            string TipoFormaPago = ((object)Helpers.Nvl(impthuyu, (object)refcodFP.DOMAINS[0].RV_MPCC02)).ToString();


            imprimirDocumentoDOS(pdoc, "", Convert.ToInt64(TipoFormaPago));

            QueryParams pars2 = new QueryParams();
            pars2.AddReplaceParam("pDOCUMENTO", pdoc.ToString());
            pars2.AddReplaceParam("pTABLA",ptabla.ToString() );
            CApp.bll.ExecuteSql("WU_P_CANTIMP", pars2, "PDV");

        }


        private void sBtnCompPagoWU_Click(object sender, EventArgs e)
        {
            ComprobPagoWU();
        }

        /// <summary>
        /// Switches to the reprint panel, shows the print button and reloads the reprintable
        /// documents.
        /// </summary>
        private void sBtn_Click(object sender, EventArgs e)
        {
            pnlCntrolEnvioWU.Visible = false;
            pnlControlCompWU.Visible = false;
            pnlControlReimpWU.Visible = true;
            sbtnImprimir.Visible = true;
            LlenarComprobImpr();

        }

        /// <summary>
        /// Loads the reprintable documents for the current user and shift. A result with no tables
        /// clears the grid.
        /// </summary>
        private void LlenarComprobImpr()
        {

            QueryParams pars1 = new QueryParams();


            pars1.AddReplaceParam("pUsuario", CApp.usuario);
            pars1.AddReplaceParam("pJornada", Program.Jornada.ToString());

            DataSet Reimp = CApp.bll.getDataSet("PDV", "WU_DATOS_REIMP", pars1);

            

            if (Reimp.Tables.Count > 0)
            {
                gdCtlReimpWU.DataSource = Reimp.Tables[0];
            }
            else
            {
                gdCtlReimpWU.DataSource = null;
                gdCtlReimpWU.Refresh();
            }

           
        }

        /// <summary>
        /// ArqJornadaWU builds the report first. btnTelefonia's handler runs last, so it can
        /// override the panel settings made above.
        /// </summary>
        private void sBtnRepWU_Click(object sender, EventArgs e)
        {
            btnRecargar.Enabled = false;
            GridCRepJorn.DataSource = null;
            GridCRepJorn.Refresh();
            pnCReportes.Visible = true;
            ArqJornadaWU();
            pnlTelefonia.Visible = true;
            pnArea.Visible = false;
            pnlAgua.Visible = false;
            pnlWesternUnion.Visible = false;
            btnTelefonia.PerformClick();
        }
        #endregion
    }
}
