using System;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Net;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using RallaTor.GUI;
using RallaTor.Model.General;
using RallaTor.Utils;
using RallaTor.Tienda.cr.fi.bncr.wservices;

namespace RallaTor.Tienda.MainForms.Forms
{
    /// <summary>
    /// The panel switching, the catalogues and parameters the screen loads when it opens, the
    /// phone top-up and BN service-payment buttons, and the receipt reprint of the service screen.
    /// </summary>
    public partial class frmPagoServicios : RallaTor.GUI.FormBases.frmBase
    {
        /// <summary>
        /// The screen is kept by the billing screen and shown again on each Alt+R: every opening
        /// starts on the phone panel with the fields empty.
        /// </summary>
        public override void Init(object[] pArgs)
        {
            base.Init(pArgs);
            AccionBNServ = emAccion.N;
            Limpiar();
            MostrarTelefonia();
        }

        #region Paneles

        /// <summary>
        /// Shows one of the four service panels and hides the others.
        /// </summary>
        private void MostrarPanel(System.Windows.Forms.Control panel)
        {
            pnlTelefonia.Visible = panel == pnlTelefonia;
            pnlAgua.Visible = panel == pnlAgua;
            pnlClaroNic.Visible = panel == pnlClaroNic;
            pnlWesternUnion.Visible = panel == pnlWesternUnion;
        }

        /// <summary>
        /// The phone top-up panel with its entry area: Recargar shown, the payment and print buttons
        /// hidden.
        /// </summary>
        private void MostrarTelefonia()
        {
            MostrarPanelTelefonia();
            pnArea.Visible = true;
            pnCReportes.Visible = false;
            btnRecargar.Enabled = true;
            sbtnImprimir.Visible = false;
        }

        /// <summary>
        /// The phone panel and its buttons, leaving its area as it is: the report and reprint
        /// buttons of the other panels show their lists in it and then click Telefonía.
        /// </summary>
        private void MostrarPanelTelefonia()
        {
            MostrarPanel(pnlTelefonia);
            lbCaption.Text = "Pago de Servicios - Telefonía";
            btnRecargar.Visible = true;
            sbtnPagar.Visible = false;
            sBtnRecNic.Visible = false;
        }

        private void btnTelefonia_Click(object sender, EventArgs e)
        {
            MostrarPanelTelefonia();
            // Coming from another panel (no report shown) the entry area is shown.
            if (!pnCReportes.Visible)
            {
                pnArea.Visible = true;
                btnRecargar.Enabled = true;
            }
            txteNumTel.Focus();
        }

        private void btnAgua_Click(object sender, EventArgs e)
        {
            // The BN panel opens on the payment area; reversal mode is left.
            MostrarPanel(pnlAgua);
            lbCaption.Text = "Pago de Servicios - Servicios BN";
            AccionBNServ = emAccion.N;
            panel3.Visible = true;
            panel4.Visible = false;
            pnAgua_Area.Visible = true;
            btnRecargar.Visible = false;
            sBtnRecNic.Visible = false;
            sbtnImprimir.Visible = false;
            sbtnPagar.Visible = true;
            sbtnPagar.Enabled = true;
            if (iCBoxAgua_Inst.Properties.Items.Count == 0)
                LlenarInstitucionesBN();
            iCBoxAgua_Inst.Focus();
        }

        /// <summary>
        /// Runs after btnWestUnion_Click: once the Western Union screen closes, the panel where the
        /// cashier invoices and reprints the sends and payouts is shown.
        /// </summary>
        private void btnWestUnion_MostrarPanel(object sender, EventArgs e)
        {
            MostrarPanel(pnlWesternUnion);
            lbCaption.Text = "Pago de Servicios - Western Union";
            btnRecargar.Visible = false;
            sBtnRecNic.Visible = false;
            sbtnPagar.Visible = false;
            sbtnImprimir.Visible = false;
            pnlCntrolEnvioWU.Visible = false;
            pnlControlReimpWU.Visible = false;
            pnlControlCompWU.Visible = true;
            LlenarComprobantes();
        }

        #endregion

        #region Carga y limpieza

        /// <summary>
        /// Clears the phone entry and leaves the phone panel on its entry area.
        /// </summary>
        private void Limpiar2()
        {
            txteNumTel.Text = string.Empty;
            txteMonto.Text = string.Empty;
            GridCRepJorn.DataSource = null;
            pnCReportes.Visible = false;
            pnArea.Visible = true;
            sbtnImprimir.Visible = false;
            btnRecargar.Enabled = true;
        }

        /// <summary>
        /// Clears every panel: the phone entry, the BN query and its pending receipts, the
        /// reversal list, the Nicaragua top-up and the Western Union lists.
        /// </summary>
        private void Limpiar()
        {
            Limpiar2();
            txtLlave.Text = string.Empty;
            txtNombClient.Text = string.Empty;
            txtmoneda.Text = string.Empty;
            txtmonto.Text = string.Empty;
            txtICEMES.Text = string.Empty;
            gridCtrlAguaPend.DataSource = null;
            gCtrlHRev.DataSource = null;
            CRecRes = new ConsultarRecibosPendientesRes();
            idBNServTiemp = "";
            panel3.Visible = true;
            panel4.Visible = false;

            txttelNicCol.Text = string.Empty;
            txtnumCliNic.Text = string.Empty;
            txtPagaCnCol.Text = string.Empty;
            txtMontRecDolNic.Text = string.Empty;
            txttelnicdol.Text = string.Empty;
            txtnumClidolNic.Text = string.Empty;
            txtpagDolNic.Text = string.Empty;
            txtrecDolDolNic.Text = string.Empty;

            gdCtrlWUEnvio.DataSource = null;
            gdCtrlWUPago.DataSource = null;
            gdCtlReimpWU.DataSource = null;
        }

        /// <summary>
        /// Reads the parameters of the services (CG_PARAMETERS): the BN bank, agency and channel
        /// codes and the BN service user; the top-up limits per operator; the Nicaragua top-up
        /// account, its minimum and the dollar rates.
        /// </summary>
        private void LlenarParametros()
        {
            varCBanco = Logica.GET_CG_PARAMETERS_VALUE("BNBC");
            varCAgencia = Logica.GET_CG_PARAMETERS_VALUE("BNAG");
            varCCanal = Logica.GET_CG_PARAMETERS_VALUE("BNCA");
            varBNUsr = Logica.GET_CG_PARAMETERS_VALUE("BNUS");
            varBNpwd = Logica.GET_CG_PARAMETERS_VALUE("BNPW");

            varMinICE = Logica.GET_CG_PARAMETERS_VALUE("RMIC");
            varMaxICE = Logica.GET_CG_PARAMETERS_VALUE("RXIC");
            varMinMov = Logica.GET_CG_PARAMETERS_VALUE("RMMV");
            VarMaxMov = Logica.GET_CG_PARAMETERS_VALUE("RXMV");
            varMinFM = Logica.GET_CG_PARAMETERS_VALUE("RMFM");
            varMaxFM = Logica.GET_CG_PARAMETERS_VALUE("RXFM");

            varHMasUsr = Logica.GET_CG_PARAMETERS_VALUE("HMUS");
            varHMasPwd = Logica.GET_CG_PARAMETERS_VALUE("HMPW");
            varHMasSuc = Logica.GET_CG_PARAMETERS_VALUE("HMSU");
            varHMasMin = Logica.GET_CG_PARAMETERS_VALUE("HMMI");
            varHMasDolarCompra = Logica.GET_CG_PARAMETERS_VALUE("HMDC");
            varHMasDolarVenta = Logica.GET_CG_PARAMETERS_VALUE("HMDV");

            varUsrSist = CApp.usuario;
            txtMontDoldispNic.Text = varHMasMin;
        }

        /// <summary>
        /// Fills the top-up providers and operators (code tables "PROVEEDORES RECARGA" and
        /// "OPERADORES RECARGA") and the BN institutions.
        /// </summary>
        private void LlenarCombBox()
        {
            LlenarDominio(iCBoxProveedor, "PROVEEDORES RECARGA");
            LlenarDominio(iCBoxServ, "OPERADORES RECARGA");
            if (iCBoxProveedor.Properties.Items.Count > 0)
                iCBoxProveedor.SelectedIndex = 0;
            LlenarInstitucionesBN();
        }

        /// <summary>
        /// One item per code of the domain: the meaning is shown, the code is the value.
        /// </summary>
        private void LlenarDominio(DevExpress.XtraEditors.ImageComboBoxEdit combo, string dominio)
        {
            combo.Properties.Items.Clear();
            QueryParams pars = new QueryParams();
            pars.AddReplaceParam("RV_DOMAIN", dominio);
            CgRefCodes codigos = new CgRefCodes();
            Helpers.Merge(CApp.bll.getTypedDataSet(codigos.GetType(), codigos.DOMAINS.TableName, pars), codigos);
            foreach (CgRefCodes.DOMAINSRow r in codigos.DOMAINS.Rows)
            {
                combo.Properties.Items.Add(new ImageComboBoxItem(Helpers.ObjToStr(r["RV_MEANING"]), Helpers.ObjToStr(r["RV_LOW_VALUE"])));
            }
        }

        /// <summary>
        /// The BN institutions (companies) whose services can be paid.
        /// </summary>
        private void LlenarInstitucionesBN()
        {
            iCBoxAgua_Inst.Properties.Items.Clear();
            DataSet ds = CApp.bll.getDataSet("PDV", "C_INST_BNSERV");
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                iCBoxAgua_Inst.Properties.Items.Add(new ImageComboBoxItem(dr[1].ToString(), dr[0].ToString()));
            }
        }

        private static string ValorItem(DevExpress.XtraEditors.ImageComboBoxEdit combo)
        {
            if (combo.SelectedIndex < 0)
                return string.Empty;
            return Helpers.ObjToStr(((ComboBoxItem)combo.Properties.Items[combo.SelectedIndex]).Value);
        }

        private static string TextoItem(DevExpress.XtraEditors.ImageComboBoxEdit combo)
        {
            if (combo.SelectedIndex < 0)
                return string.Empty;
            return combo.Properties.Items[combo.SelectedIndex].ToString();
        }

        #endregion

        #region Telefonia

        private void btnRecargar_Click(object sender, EventArgs e)
        {
            string telefono = txteNumTel.Text.Trim();
            string monto = txteMonto.Text.Trim();
            string prov = ValorItem(iCBoxProveedor);
            string oper = ValorItem(iCBoxServ);
            decimal nMonto;

            if (prov == string.Empty || oper == string.Empty)
            {
                CApp.ShowMessage("Seleccione el proveedor y el servicio", "Recargas", false);
                return;
            }
            if (telefono.Length != 8 || !long.TryParse(telefono, out _))
            {
                CApp.ShowMessage("Digite un número de teléfono de 8 dígitos", "Recargas", false);
                txteNumTel.Focus();
                return;
            }
            if (!decimal.TryParse(monto, out nMonto) || nMonto <= 0)
            {
                CApp.ShowMessage("Digite el monto de la recarga", "Recargas", false);
                txteMonto.Focus();
                return;
            }

            // The limits of the operator (ICE, MOV or FM); an undefined limit does not restrict.
            string min = oper == "ICE" ? varMinICE : oper == "MOV" ? varMinMov : oper == "FM" ? varMinFM : null;
            string max = oper == "ICE" ? varMaxICE : oper == "MOV" ? VarMaxMov : oper == "FM" ? varMaxFM : null;
            decimal limite;
            if (decimal.TryParse(min, out limite) && nMonto < limite)
            {
                CApp.ShowMessage("El monto mínimo de la recarga es de: " + min, "Recargas", false);
                return;
            }
            if (decimal.TryParse(max, out limite) && nMonto > limite)
            {
                CApp.ShowMessage("El monto máximo de la recarga es de: " + max, "Recargas", false);
                return;
            }

            try
            {
                btnRecargar.Enabled = false;
                // The attempt is logged before the provider is asked, so it stays on record
                // whatever the answer.
                BitacoraIntentos(monto, telefono, oper, prov);
                RecargarTiempoAire(telefono, nMonto, oper, prov);
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "ERROR", true);
            }
            finally
            {
                btnRecargar.Enabled = true;
            }
        }

        private void btnArqRecarga_Click(object sender, EventArgs e)
        {
            // The top-ups of the shift and register, in the report area of the phone panel.
            btnRecargar.Enabled = false;
            sbtnImprimir.Visible = false;
            pnArea.Visible = false;
            pnCReportes.Visible = true;
            crystalReportViewer1.ReportSource = null;
            QueryParams pars = new QueryParams();
            pars.AddReplaceParam("pJornada", Program.Jornada.ToString());
            pars.AddReplaceParam("pCaja", Program.Caja.ToString());
            DataSet ds = CApp.bll.getDataSet("PDV", "C_REPORTE_RECARGAS_ARQ", pars);
            GridCRepJorn.DataSource = ds.Tables.Count > 0 ? ds.Tables[0] : null;
            GridCRepJorn.Refresh();
        }

        private void btnInforme_Click(object sender, EventArgs e)
        {
            btnRecargar.Enabled = false;
            sbtnImprimir.Visible = true;
            pnArea.Visible = false;
            pnCReportes.Visible = true;
            ReporteJornada();
        }

        /// <summary>
        /// Lists the service receipts of the shift and register in the report grid, for reprint.
        /// </summary>
        private void ReporteJornada()
        {
            crystalReportViewer1.ReportSource = null;
            GridCRepJorn.DataSource = null;
            QueryParams pars = new QueryParams();
            pars.AddReplaceParam("pJornada", Program.Jornada.ToString());
            pars.AddReplaceParam("pCaja", Program.Caja.ToString());
            DataSet ds = CApp.bll.getDataSet("PDV", "C_RECIBOS_SERV_JORNADA", pars);
            if (ds.Tables.Count > 0)
                GridCRepJorn.DataSource = ds.Tables[0];
            GridCRepJorn.Refresh();
        }

        private void sbtnImprimir_Click(object sender, EventArgs e)
        {
            // The Western Union panel reprints from its own list.
            if (pnlWesternUnion.Visible && pnlControlReimpWU.Visible)
            {
                ReimprimirWU();
                return;
            }
            // Reprints the receipt focused in the report grid (its DOCUMENTO and print FORMATO).
            int fila = gridView1.FocusedRowHandle;
            object documento = gridView1.GetRowCellValue(fila, "DOCUMENTO");
            object formato = gridView1.GetRowCellValue(fila, "FORMATO");
            if (documento == null || documento == DBNull.Value)
            {
                CApp.ShowMessage("Seleccione el recibo a reimprimir", "Reimpresión", false);
                return;
            }
            try
            {
                imprimirDocumentoDOS(Convert.ToInt64(documento), "", Convert.ToInt64(formato));
                QueryParams pars = new QueryParams();
                pars.AddReplaceParam("DOCUMENTO", documento.ToString());
                CApp.bll.ExecuteSql("WMS_P_RECARGIMPRESIONES", pars, "PDV");
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "ERROR", true);
            }
        }

        /// <summary>
        /// Generates the print text of the document in the database, then runs imprimir.bat beside
        /// the program with the text file name as its argument. Impresora is not used.
        /// </summary>
        private static void imprimirDocumentoDOS(long documento, string Impresora, long formato)
        {
            string ExeDir = Application.StartupPath;
            if (ExeDir == string.Empty)
                throw new Exception("No esta Definido el Parametro UATI");

            ProcessStartInfo si = new ProcessStartInfo(ExeDir + @"\imprimir.bat");
            si.WindowStyle = ProcessWindowStyle.Hidden;
            // With TTXT "U" the file is named after the user, otherwise after the document.
            if (Helpers.ObjToStr(CApp.GetParam("TTXT")) == "U")
                si.Arguments = CApp.usuario + ".txt ";
            else
                si.Arguments = documento + ".txt ";

            QueryParams q = new QueryParams();
            q.AddReplaceParam("DOCUMENTO", documento.ToString());
            q.AddReplaceParam("FORMATO", formato.ToString());
            q.AddReplaceParam("USUARIO", CApp.usuario.ToString());
            try
            {
                CApp.bll.ExecuteSql("GENERAR_IMPRESION_POS", q, "PDV");
                // TEID milliseconds (3000 when not set) for the text file to be written.
                System.Threading.Thread.Sleep(Convert.ToInt32(Helpers.Nvl(CApp.GetParam("TEID"), "3000")));
                Process.Start(si);
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message + "\rREIMPRIMA EL RECIBO " + documento, "Impresion de Documentos", true);
            }
        }

        #endregion

        #region Servicios BN

        private void iCBoxAgua_Inst_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                varInstit = TextoItem(iCBoxAgua_Inst);
                varCEmpresa = ValorItem(iCBoxAgua_Inst);
                varConvenio = string.Empty;
                varCConvenio = string.Empty;
                iCBoxAgua_Conv.Properties.Items.Clear();
                Lconvenios.Clear();
                cBoxAgua_Llave.Items.Clear();
                LLlaves.Clear();
                gridCtrlAguaPend.DataSource = null;
                if (varCEmpresa == string.Empty)
                    return;

                // The conventions of the institution; Lconvenios keeps them in the order of the
                // combo, with the payment rules ValidaTPago and ValidaOAntiguedad read.
                QueryParams pars = new QueryParams();
                pars.AddReplaceParam("pEmpresa", varCEmpresa);
                DataSet ds = CApp.bll.getDataSet("PDV", "C_CONV_BNSERV", pars);
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    Convenios1 conv = new Convenios1();
                    conv.nCodEmpresa = Convert.ToInt32(varCEmpresa);
                    conv.nCodConvenio = Convert.ToInt32(dr[0]);
                    conv.strDescripcion = dr[1].ToString();
                    conv.strTipoPago = dr[2].ToString();
                    conv.strValidarAntiguedad = dr[3].ToString();
                    Lconvenios.Add(conv);
                    iCBoxAgua_Conv.Properties.Items.Add(new ImageComboBoxItem(conv.strDescripcion, dr[0].ToString()));
                }
                if (iCBoxAgua_Conv.Properties.Items.Count > 0)
                    iCBoxAgua_Conv.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "ERROR", true);
            }
        }

        private void iCBoxAgua_Conv_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                varConvenio = TextoItem(iCBoxAgua_Conv);
                varCConvenio = ValorItem(iCBoxAgua_Conv);
                cBoxAgua_Llave.Items.Clear();
                LLlaves.Clear();
                gridCtrlAguaPend.DataSource = null;
                if (varCConvenio == string.Empty)
                    return;

                // The kinds of key (service number, ID ...) the convention is queried by; LLlaves
                // keeps their codes in the order of the combo.
                QueryParams pars = new QueryParams();
                pars.AddReplaceParam("pEmpresa", varCEmpresa);
                pars.AddReplaceParam("pConvenio", varCConvenio);
                DataSet ds = CApp.bll.getDataSet("PDV", "C_LLAVE_BNSERV", pars);
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    LLlaves.Add(dr[0].ToString());
                    cBoxAgua_Llave.Items.Add(dr[1].ToString());
                }
                if (cBoxAgua_Llave.Items.Count > 0)
                    cBoxAgua_Llave.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "ERROR", true);
            }
        }

        private Convenios NuevoClienteBN()
        {
            Convenios wsc = new Convenios();
            wsc.Credentials = new NetworkCredential(varBNUsr, varBNpwd);
            return wsc;
        }

        private void btnConsAgua_Click(object sender, EventArgs e)
        {
            if (iCBoxAgua_Conv.SelectedIndex < 0 || cBoxAgua_Llave.SelectedIndex < 0)
            {
                CApp.ShowMessage("Seleccione la institución, el convenio y el tipo de llave", "Servicios BN", false);
                return;
            }
            if (txtLlave.Text.Trim() == string.Empty)
            {
                CApp.ShowMessage("Digite la llave del servicio", "Servicios BN", false);
                txtLlave.Focus();
                return;
            }
            try
            {
                AccionBNServ = emAccion.C;
                varCLlave = LLlaves[cBoxAgua_Llave.SelectedIndex].ToString();
                ConsultarRecibosPendientesReq req = new ConsultarRecibosPendientesReq();
                req.nCodBanco = Helpers.StringToInt(varCBanco);
                req.nCodAgencia = Helpers.StringToInt(varCAgencia);
                req.strTipoCanal = varCCanal;
                req.nCodEmpresa = Helpers.StringToInt(varCEmpresa);
                req.nCodConvenio = Helpers.StringToInt(varCConvenio);
                req.nTipoLlave = Helpers.StringToInt(varCLlave);
                req.strValorServicio = txtLlave.Text.Trim();
                CRecRes = NuevoClienteBN().ConsultarRecibosPendientes(req);

                if (CRecRes.strCodRespuesta != "00")
                {
                    gridCtrlAguaPend.DataSource = null;
                    CApp.ShowMessage(CRecRes.strCodRespuesta + " " + CRecRes.strDescripcionRespuesta, "Servicios BN", false);
                    return;
                }

                txtNombClient.Text = CRecRes.strNombreCliente;
                txtmoneda.Text = CRecRes.strCodMoneda;
                // Column order is read by position elsewhere: 2 the period, 3 the amount, 4 the due
                // date.
                DataTable recibos = new DataTable("RECIBOS");
                recibos.Columns.Add("RECIBO", typeof(string));
                recibos.Columns.Add("FACTURA", typeof(string));
                recibos.Columns.Add("PERIODO", typeof(string));
                recibos.Columns.Add("MONTO", typeof(decimal));
                recibos.Columns.Add("VENCIMIENTO", typeof(DateTime));
                recibos.Columns.Add("VERIFICACION", typeof(int));
                recibos.Columns.Add("CUOTAS", typeof(int));
                if (CRecRes.arrRecibos != null)
                {
                    foreach (Recibos r in CRecRes.arrRecibos)
                        recibos.Rows.Add(r.strRecibo, r.strNumFactura, r.strPeriodo, r.nMonto, r.dtFechaVto, r.nSelfVerificacion, r.nNumCuotas);
                }
                gridCtrlAguaPend.DataSource = recibos;
                if (recibos.Rows.Count == 0)
                {
                    txtmonto.Text = string.Empty;
                    CApp.ShowMessage("El servicio no tiene recibos pendientes", "Servicios BN", false);
                }
                else
                {
                    gridView3.FocusedRowHandle = 0;
                    txtmonto.Text = Convert.ToString(recibos.Rows[0]["MONTO"]);
                    mesICE(Convert.ToString(recibos.Rows[0]["PERIODO"]));
                }
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "ERROR", true);
            }
        }

        /// <summary>
        /// Shows the period of the focused receipt by month name ("yyyyMM" or a date), or as it
        /// comes.
        /// </summary>
        private void mesICE(string strMes)
        {
            DateTime fecha;
            string mes = (strMes ?? string.Empty).Trim();
            CultureInfo es = new CultureInfo("es");
            if (DateTime.TryParseExact(mes, "yyyyMM", CultureInfo.InvariantCulture, DateTimeStyles.None, out fecha)
                || DateTime.TryParseExact(mes, "MMyyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out fecha))
                txtICEMES.Text = fecha.ToString("MMMM yyyy", es);
            else
                txtICEMES.Text = mes;
        }

        private void sbtnPagar_Click(object sender, EventArgs e)
        {
            int fila = gridView3.FocusedRowHandle;
            if (gridView3.RowCount == 0 || fila < 0)
            {
                CApp.ShowMessage("Consulte y seleccione el recibo a pagar", "Servicios BN", false);
                return;
            }
            decimal monto;
            if (!decimal.TryParse(txtmonto.Text, out monto) || monto <= 0)
            {
                CApp.ShowMessage("Digite el monto a pagar", "Servicios BN", false);
                txtmonto.Focus();
                return;
            }
            if (!ValidaTPago())
            {
                CApp.ShowMessage("El monto no corresponde al tipo de pago del convenio", "Servicios BN", false);
                return;
            }
            if (!ValidaOAntiguedad())
            {
                CApp.ShowMessage("Debe pagar primero el recibo más antiguo", "Servicios BN", false);
                return;
            }

            string sup = CApp.Sup != null ? CApp.Sup : CApp.usuario;
            EjecutarPagoServicioReq req = new EjecutarPagoServicioReq();
            try
            {
                sbtnPagar.Enabled = false;
                AccionBNServ = emAccion.P;
                idBNServTiemp = Convert.ToString(CApp.bll.GetSingleValue("SEC_COMPROBANTE_BN", "PDV"));
                req.nNumComprobante = Convert.ToInt32(idBNServTiemp);
                req.nCodBanco = Helpers.StringToInt(varCBanco);
                req.nCodAgencia = Helpers.StringToInt(varCAgencia);
                req.strTipoCanal = varCCanal;
                req.nCodEmpresa = Helpers.StringToInt(varCEmpresa);
                req.nCodConvenio = Helpers.StringToInt(varCConvenio);
                req.nTipoLlave = Helpers.StringToInt(varCLlave);
                req.strValorServicio = txtLlave.Text.Trim();
                req.strRecibo = Convert.ToString(gridView3.GetRowCellValue(fila, "RECIBO"));
                req.strNumFactura = Convert.ToString(gridView3.GetRowCellValue(fila, "FACTURA"));
                req.strPeriodo = Convert.ToString(gridView3.GetRowCellValue(fila, "PERIODO"));
                req.dtFechaVto = Convert.ToDateTime(gridView3.GetRowCellValue(fila, "VENCIMIENTO"));
                req.nSelfVerificacion = Convert.ToInt32(gridView3.GetRowCellValue(fila, "VERIFICACION"));
                req.nNumCuotas = Convert.ToInt32(gridView3.GetRowCellValue(fila, "CUOTAS"));
                req.strCodMoneda = txtmoneda.Text;
                req.nMontoTotal = monto;
                // Paid in cash: one payment type for the whole amount.
                TiposPago efectivo = new TiposPago();
                efectivo.strTipoPago = "E";
                efectivo.nCodBanco = req.nCodBanco;
                efectivo.nMontoTotal = monto;
                req.arrTiposPago = new TiposPago[] { efectivo };

                // The request is on record before the bank is asked, so a payment lost on the way
                // can be checked and reversed.
                RegistroBDBNRequest(req, txtNombClient.Text);
                EjecutarPagoServicioRes res = NuevoClienteBN().EjecutarPagoServicio(req);
                RegistroBDBNResponse(res, idBNServTiemp);
                BitacoraErroresBN(res.strCodRespuesta, idBNServTiemp, res.strCodRespuesta + " " + res.strDescripcionRespuesta, AccionBNServ.ToString(), Program.Jornada.ToString(), sup);
                RegistroBDBNServicios(res, txtmonto.Text, varConvenio, varInstit, idBNServTiemp);
                if (res.strCodRespuesta == "00")
                {
                    CApp.ShowMessage("Pago realizado con éxito", "Servicios BN", false);
                    gridCtrlAguaPend.DataSource = null;
                    txtLlave.Text = string.Empty;
                    txtNombClient.Text = string.Empty;
                    txtmoneda.Text = string.Empty;
                    txtmonto.Text = string.Empty;
                    txtICEMES.Text = string.Empty;
                }
                else
                {
                    CApp.ShowMessage(res.strCodRespuesta + " " + res.strDescripcionRespuesta, "Servicios BN", false);
                }
            }
            catch (WebException ex)
            {
                // No answer from the bank: the payment may have gone through, so it is looked up
                // and reversed when the bank holds it.
                BitacoraErroresBN("", idBNServTiemp, "Error al pagar " + ex.Message, AccionBNServ.ToString(), Program.Jornada.ToString(), sup);
                AccionBNServ = emAccion.RA;
                try
                {
                    ConsultaPago(req);
                }
                catch (Exception ex2)
                {
                    BitacoraErroresBN("", idBNServTiemp, "Error al consultar " + ex2.Message, emAccion.C.ToString(), Program.Jornada.ToString(), sup);
                }
                CApp.ShowMessage("Error al pagar " + ex.Message, "ERROR", true);
            }
            catch (Exception ex)
            {
                BitacoraErroresBN("", idBNServTiemp ?? "", "Error al pagar " + ex.Message, AccionBNServ.ToString(), Program.Jornada.ToString(), sup);
                CApp.ShowMessage(ex.Message, "ERROR", true);
            }
            finally
            {
                sbtnPagar.Enabled = true;
                AccionBNServ = emAccion.N;
            }
        }

        /// <summary>
        /// Prints the receipt of a BN service payment (format of code RBN in DOCUMENTOS TIENDA) and
        /// counts the print.
        /// </summary>
        private void CargarReporteBN(string documento)
        {
            QueryParams pars = new QueryParams();
            pars.AddReplaceParam("RV_DOMAIN", "DOCUMENTOS TIENDA\' AND RV_LOW_VALUE = \'" + "RBN");
            CgRefCodes refcodFP = new CgRefCodes();
            Helpers.Merge(CApp.bll.getTypedDataSet(refcodFP.GetType(), refcodFP.DOMAINS.TableName, pars), refcodFP);
            long formato = Convert.ToInt64(refcodFP.DOMAINS[0].RV_MPCC02);

            imprimirDocumentoDOS(Convert.ToInt64(documento), "", formato);

            QueryParams pars2 = new QueryParams();
            pars2.AddReplaceParam("DOCUMENTO", documento);
            CApp.bll.ExecuteSql("WMS_P_RECARGIMPRESIONES", pars2, "PDV");
        }

        #endregion
    }
}
