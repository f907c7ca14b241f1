/*
 * Handles the point-of-sale form's extra-service buttons: exemption, warranties, service and
 * installment payments, loyalty points, donations, the PelroTra client link, association
 * discounts, coupons, marchamos and several standalone dialogs. Many handlers check rights with
 * CApp.ValidateAccess, open a modal dialog, then act on the first row of DsPedido.WMS_DOCUMENTOS
 * by passing its DOCUMENTO to database procedures on the "PDV" connection. The fields
 * refundEnabled, exentEnabled, clicredie and vAsociacion keep toggle state between clicks, and
 * handlers check them against each other to refuse modes that cannot be combined. Several handlers
 * add a sale line by filling the ctlAddSkus1 fields and calling txtSku_KeyPress with Enter. Many
 * then return focus to the SKU box and some call btnOfertas_Click, RefreshData,
 * mRevisar_Monto_Maximo or mBloquear_Funcionalidad.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using RallaTor.GUI;
using RallaTor.Utils;
using System.Data.OracleClient;
using RallaTor.Tienda.MainForms.Forms;
using RallaTor.POS.UseCase;
using RallaTor.POS.POSInterface;
using RallaTor.Model.PDV;
using RallaTor.Tienda.BLL;
using RallaTor.POS;
using RallaTor.POS.Factory;
using RallaTor.POS.POSImplement;
using RallaTor.Tienda.SATComun;


namespace RallaTor.Tienda.MainForms
{
    public partial class frmMainPOS : RallaTor.GUI.FormBases.frmBase
    {
        /// <summary>
        /// Toggles exemption on the current document. Without access, only the local flag and
        /// button style are reset and no procedure is called. During a refund a message is shown
        /// instead. Otherwise exentEnabled chooses between switching off and switching on.
        /// </summary>
        private void btnExonerar_Click(object sender, EventArgs e)
        {
            if (CApp.ValidateAccess("ExonerarFactura", "Exoneraciones"))
            {
                if (!refundEnabled)
                {
                    // Every later step reads WMS_DOCUMENTOS[0], so a document row must exist
                    // before anything else runs.
                    if(Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS.Count == 0)
                    {
                        CApp.ShowMessage("No se puede aplicar la exoneración si no se han agregado productos", "Exoneración", true);
                    }
                    else
                    {
                        QueryParams qParams = new QueryParams();
                        string docto = Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString();
                        qParams.Clear();
                        qParams.AddReplaceParam("DOCUMENTO", docto);
                        // Switching off runs three procedures in order: WMS_P_EXONERA_DOCTO with
                        // EXONERA "N", then FE_P_ANUL_EXONERACION with the document and user, then
                        // EX_SP_ACTUALIZCION_IVA with IVA and DESC both "0" and SENTENCIA "A".
                        if (exentEnabled)
                        {
                            exentEnabled = false;
                            Program.exonerado = "N";
                            btnExonerar.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
                            qParams.AddReplaceParam("EXONERA", Program.exonerado);
                            CApp.bll.ExecuteSql("WMS_P_EXONERA_DOCTO", qParams, "PDV");
                            // DIRECCION2 holds the identification returned by the exemption
                            // dialog, and the switch-on branch uses it as its test. Clearing it
                            // here means the next activation must go through the dialog again.
                            DsPedido.WMS_DOCUMENTOS[0].DIRECCION2 = null;
                            // A fresh QueryParams is built because the first one already carries
                            // the DOCUMENTO and EXONERA keys.
                            qParams = new QueryParams();
                            qParams.AddReplaceParam("pNDOCUMENTO", DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                            qParams.AddReplaceParam("pUSUARIO", CApp.usuario);
                            CApp.bll.ExecuteSql("FE_P_ANUL_EXONERACION", qParams, "PDV");
                            QueryParams _qParams = new QueryParams();
                            _qParams.AddReplaceParam("pDOCUMENTO", Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                            _qParams.AddReplaceParam("pIVA", "0");
                            _qParams.AddReplaceParam("pDESC", "0");
                            _qParams.AddReplaceParam("pUSUARIO", CApp.usuario);
                            _qParams.AddReplaceParam("pSENTENCIA", "A");
                            CApp.bll.ExecuteSql("EX_SP_ACTUALIZCION_IVA", _qParams, "PDV");
                        }
                        else
                        {
                            // Nvl turns a missing FEEH parameter into "N", so without the
                            // parameter the dialog is not shown.
                            if(Helpers.Nvl(CApp.GetParam("FEEH"),"N").ToString() == "S")
                            {
                                using (Forms.FacturaElect.FrmExoneracion exoFrm = new Forms.FacturaElect.FrmExoneracion())
                                {
                                    exoFrm.ShowDialog();
                                    Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].DIRECCION2 = exoFrm.mIdentificacion;
                                    vIVA = exoFrm.mIVA;
                                }

                            }
                            // Activation needs FEEH equal to "S" and a non-empty identification.
                            // If the dialog is closed with the identification blank, nothing
                            // changes, and with FEEH off this branch is never taken.
                            if (Helpers.Nvl(CApp.GetParam("FEEH"), "N").ToString() == "S" && !string.IsNullOrEmpty(Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].DIRECCION2))
                            {
                                // Example: mIVA "S" gives exonerado "S". Any other value gives
                                // "D".
                                if(vIVA == "S")
                                {
                                    Program.exonerado = "S";
                                }else
                                {
                                    Program.exonerado = "D";
                                }
                                exentEnabled = true;
                                btnExonerar.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
                                btnExonerar.Appearance.BackColor = Color.FromKnownColor(KnownColor.Yellow);
                                // qParams still holds DOCUMENTO from the start of this block, so
                                // only EXONERA is added before the procedure call.
                                qParams.AddReplaceParam("EXONERA", Program.exonerado);
                                CApp.bll.ExecuteSql("WMS_P_EXONERA_DOCTO", qParams, "PDV");
                            }    
                        }
                        // Runs after both branches, including when activation was skipped.
                        Program.FrmMainPos.RefreshData();
                    }
                }
                else
                {
                    CApp.ShowMessage("No se puede exonerar una devolucion", "Error", true);
                }
            }else
            {
                exentEnabled = false;
                btnExonerar.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            }

            // Focus returns to the SKU box on every path, including denied access.
            pos.ActiveControl = pos.ctlAddSkus1;
            pos.ctlAddSkus1.txtSku.Focus();
        }

        /// <summary>
        /// Needs at least one detail line. The warranty dialog is initialised with the SKU and
        /// LINEA of the row focused in the detail grid.
        /// </summary>
        private void btnAppGarantia_Click(object sender, EventArgs e)
        {
            if(Program.FrmMainPos.DsPedido.TDA_DETALLE_PEDIDO.Count > 0)
            {
                using (Forms.frmAppGarantias white = new Forms.frmAppGarantias())
                {
                    white.Init(pos.ctlDetail1.bgvDetail.GetFocusedRowCellValue("SKU"), pos.ctlDetail1.bgvDetail.GetFocusedRowCellValue("LINEA"));
                    white.ShowDialog();
                }
            }
            else
                CApp.ShowMessage("No ha ingresado ningún producto al pedido", "Aplicar Garantías", true);

        }

        private void btnConsGarantia_Click(object sender, EventArgs e)
        {
            using (Finders.frmFindWarranty white = new Finders.frmFindWarranty())
            {
                white.ShowDialog();
            }
        }

        /// <summary>
        /// The serv field is created only on the first click and reused afterwards. Init(null) runs
        /// before every display.
        /// </summary>
        private void btnPagoServ_Click(object sender, EventArgs e)
        {
            if (CApp.ValidateAccess("IPagoServ", "Integracion Pago de Servicios"))
            {
                if (serv == null)
                    serv = new RallaTor.Tienda.MainForms.Forms.frmPagoServicios();
                serv.Init(null);
                // WinForms refuses ShowDialog for a form that is an MDI child or has a parent
                // control, so both are cleared before the form is shown modally with this form as
                // owner.
                serv.MdiParent = null;
                serv.Parent = null;
                serv.ShowDialog(this);
                pos.ActiveControl = pos.ctlAddSkus1;
            }
            // Focus, mRevisar_Monto_Maximo and mBloquear_Funcionalidad run even when access was
            // denied.
            pos.ctlAddSkus1.txtSku.Focus();
            mRevisar_Monto_Maximo();
            mBloquear_Funcionalidad();
        }

        private void sbtnConstanciaR_Click(object sender, EventArgs e)
        {
            RallaTor.Tienda.MainForms.Forms.frmConstanciaRegalo _frmConstanciaRegalo = new RallaTor.Tienda.MainForms.Forms.frmConstanciaRegalo();
            _frmConstanciaRegalo.ShowDialog();
        }

        private void sbtnActCliente_Click(object sender, EventArgs e)
        {
            // Opens the client registration form with both constructor arguments set to 0.
            RallaTor.Tienda.MainForms.Forms.FrmRegCliente frmRegClient = new RallaTor.Tienda.MainForms.Forms.FrmRegCliente(0, 0);
            frmRegClient.ShowDialog();
        }

        private void btnClientFrec_Click(object sender, EventArgs e)
        {
            // The card dialog opens only when DPTS is not "S". A missing DPTS counts as "N", so
            // points stay available unless the parameter says "S".
            if (Helpers.Nvl(CApp.GetParam("DPTS"), "N").ToString() != "S")
            {
                RallaTor.Tienda.MainForms.Forms.MisPuntos.frmTarjCli frmTarj = new RallaTor.Tienda.MainForms.Forms.MisPuntos.frmTarjCli();
                frmTarj.MdiParent = null;
                frmTarj.Parent = null;
                frmTarj.ShowDialog(this);

                pos.ActiveControl = pos.ctlAddSkus1;
                pos.ctlAddSkus1.txtSku.Focus();

                // The DBOP value is converted with Convert.ToInt32, so a non-numeric value throws
                // FormatException here. A missing value becomes 0, which skips the check below.
                int Vfa = Convert.ToInt32(Helpers.Nvl(CApp.GetParam("DBOP"), "0").ToString());
                if (Vfa == 1)
                {
                    // A typed DataSet column throws StrongTypingException when the cell is DBNull.
                    // The catch treats a missing TARJETA1 as no card and enables btnObservaciones.
                    // An empty TARJETA1 leaves the button as it was.
                    try
                    {
                        if (Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS.Count > 0)
                        {
                            if (Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].TARJETA1.ToString() != "")
                                btnObservaciones.Enabled = false;
                        }
                    }
                    catch (StrongTypingException)
                    {
                        btnObservaciones.Enabled = true;
                    }
                }
            }
            else
            {
                RallaTor.GUI.CApp.ShowMessage("Sistema de Puntos fuera de Servicio", "Sistema de Puntos", true);
            }
        }

        private void sbtnDevolFONABE_Click(object sender, EventArgs e)
        {
            if (CApp.ValidateAccess("DevolFONABE", "Devoluciones FONABE"))
            {
                Forms.frmDevolFONABE frmDev = new Forms.frmDevolFONABE();
                frmDev.ShowDialog();
            }
        }

        /// <summary>
        /// After the donation dialog, a positive monto adds one unit of the SKU named by the SADO
        /// parameter, priced at that amount.
        /// </summary>
        private void sbtnDonaciones_Click(object sender, EventArgs e)
        {
            if (CApp.ValidateAccess("Donacion", "Control de Donaciones"))
            {
                RallaTor.Tienda.MainForms.Forms.FrmDonacion frmDonacion = new RallaTor.Tienda.MainForms.Forms.FrmDonacion();
                frmDonacion.Init(null);
                frmDonacion.MdiParent = null;
                frmDonacion.Parent = null;
                frmDonacion.ShowDialog(this);

                if (frmDonacion.monto > 0)
                {
                    // Nvl maps a missing SADO to a single space, and the next test treats that
                    // space as "no SKU configured", so no line is added.
                    string sado = Helpers.Nvl(CApp.GetParam("SADO"), " ").ToString();
                    if (sado != " ")
                    {
                        // Example: monto 500 and SADO "X" give txtSku "X", quantity "1" and
                        // PrecioUnitario 500. PrecioUnitario must be set before the simulated
                        // Enter.
                        pos.ctlAddSkus1.txtSku.Text = sado;
                        pos.ctlAddSkus1.txtCantidad.Text = "1";
                        pos.ctlAddSkus1.PrecioUnitario = frmDonacion.monto;
                        // The simulated Enter runs the same handler the cashier triggers from the
                        // SKU box, so the line is added through the normal path.
                        KeyPressEventArgs p = new KeyPressEventArgs((Char)Keys.Enter);
                        pos.ctlAddSkus1.txtSku_KeyPress(null, p);
                    }
                }
                frmDonacion.monto = 0;
                pos.ActiveControl = pos.ctlAddSkus1;
            }
            pos.ctlAddSkus1.txtSku.Focus();
        }

        private void hideContainerLeft_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the installment payment dialog as a modal owned by this form, after clearing
        /// MdiParent and Parent. Focus and the two checks afterwards run on every path, as in the
        /// other payment handlers.
        /// </summary>
        private void btnCuotsCredIxsavio_Click(object sender, EventArgs e)
        {
            if (CApp.ValidateAccess("CuotsCreditoIXSAVIO", "Pago Cuotas Credito Brateto"))
            {
                RallaTor.Tienda.MainForms.Forms.CreditIxsavio.FrmPagoCuots frmCuotsCredIxsavio = new RallaTor.Tienda.MainForms.Forms.CreditIxsavio.FrmPagoCuots();
                frmCuotsCredIxsavio.MdiParent = null;
                frmCuotsCredIxsavio.Parent = null;
                frmCuotsCredIxsavio.ShowDialog(this);
                pos.ActiveControl = pos.ctlAddSkus1;
            }
            pos.ctlAddSkus1.txtSku.Focus();
            mRevisar_Monto_Maximo();
            mBloquear_Funcionalidad();
        }

        /// <summary>
        /// Same pattern as the previous handler, with its own access key and dialog.
        /// </summary>
        private void btnCuotsInstC_Click(object sender, EventArgs e)
        {
            if (CApp.ValidateAccess("CuotsInstacredit", "Pago Cuotas Credito Instacredit"))
            {
                RallaTor.Tienda.MainForms.Forms.Instacredit.FrmPagoCuotsI frmCuotsCredIxsavio = new RallaTor.Tienda.MainForms.Forms.Instacredit.FrmPagoCuotsI();
                frmCuotsCredIxsavio.MdiParent = null;
                frmCuotsCredIxsavio.Parent = null;
                frmCuotsCredIxsavio.ShowDialog(this);
                pos.ActiveControl = pos.ctlAddSkus1;
            }
            pos.ctlAddSkus1.txtSku.Focus();
            mRevisar_Monto_Maximo();
            mBloquear_Funcionalidad();
        }

        /// <summary>
        /// Same pattern again, under the CuotsVELRIVIA access key.
        /// </summary>
        private void btnCuotsMultiC_Click(object sender, EventArgs e)
        {
            if (CApp.ValidateAccess("CuotsVELRIVIA", "Pago Cuotas VELRIVIAITOS"))
            {
                RallaTor.Tienda.MainForms.Forms.VelriViaits.FrmPagoCuotsM frmCuotsMultiC = new RallaTor.Tienda.MainForms.Forms.VelriViaits.FrmPagoCuotsM();
                frmCuotsMultiC.MdiParent = null;
                frmCuotsMultiC.Parent = null;
                frmCuotsMultiC.ShowDialog(this);
                pos.ActiveControl = pos.ctlAddSkus1;
            }
            pos.ctlAddSkus1.txtSku.Focus();
            mRevisar_Monto_Maximo();
            mBloquear_Funcionalidad();
        }

        private void btnCliPelrotra_Click(object sender, EventArgs e)
        {
            // PelroTra cannot be combined with a refund or an active association. The association
            // button enforces the same exclusion in reverse.
            if (refundEnabled)
            {
                CApp.ShowMessage("No puedes asociar el cliente si se tiene activa la opción devoluciones", "pelroTra", true);
            }
            else if (vAsociacion == true)
            {
                CApp.ShowMessage("No puedes asociar el cliente si se tiene activa la opción de asociaciones", "pelroTra", true);
            }
            else
            {
                // The client number is read on every click, but it is used only when linking.
                decimal cliPelrotra = decimal.Parse(CApp.bll.GetSingleValue("C_CliPelroTra", "PDV").ToString());
                // This works as a toggle. When PelroTra is active it is removed and SOCIO set to 0;
                // otherwise it is linked. Both require a document whose TOTAL is not DBNull.
                if (clicredie)
                {
                    // Count is tested first, so short-circuit evaluation keeps [0] from being read
                    // on an empty table.
                    if (Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS.Count == 0 || Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0]["TOTAL"] == System.DBNull.Value)
                    {
                        CApp.ShowMessage("No puedes asociar el cliente si no tienes productos", "pelroTra", true);
                        pos.ctlAddSkus1.txtSku.Focus();
                    }
                    else
                    {
                        QueryParams qParams = new QueryParams();
                        qParams.AddReplaceParam("pDOCUMENTO", Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                        CApp.bll.ExecuteSql("WMS_ESocioPelroTra", qParams, "PDV");
                        Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].SOCIO = 0;
                        clicredie = false;
                        btnCliPelrotra.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
                    }
                }
                else
                {
                    if (Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS.Count == 0 || Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0]["TOTAL"] == System.DBNull.Value)
                    {
                        CApp.ShowMessage("No puedes asociar el cliente si no tienes productos", "pelroTra", true);
                    }
                    else
                    {
                        QueryParams qParams = new QueryParams();
                        qParams.AddReplaceParam("pDOCUMENTO", Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                        CApp.bll.ExecuteSql("WMS_ASocioPelroTra", qParams, "PDV");
                        Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].SOCIO = cliPelrotra;
                        clicredie = true;
                        btnCliPelrotra.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
                        btnCliPelrotra.Appearance.BackColor = Color.FromKnownColor(KnownColor.Yellow);
                    }
                }
                // Offers are recalculated after either branch, even when the "no products" message
                // was shown.
                btnOfertas_Click(null, null);
            }
        }

    

        /// <summary>
        /// Clears the PelroTra link locally with no procedure call. SOCIO is set to 2 here, while
        /// the click handler sets 0 when it removes the link. Needs at least one document row.
        /// </summary>
        public void LimpiarDatosPelrotra()
        {
            Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].SOCIO = 2;
            clicredie = false;
            btnCliPelrotra.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
        }

        /// <summary>
        /// Resets only the local association state: the flag, the button style and vTipoPago set to
        /// Ninguno. Nothing is sent to the database.
        /// </summary>
        public void mReseteoAsociacion()
        {
            btnAsociaciones.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            vAsociacion = false;
            vTipoPago = FrmOpcGrupoPago.eTipoPago.Ninguno;
            pos.ctlAddSkus1.txtSku.Focus();
        }

        /// <summary>
        /// Switching off calls POS_P_DESMARCAR_ASOCIACION and recalculates offers. Switching on
        /// needs a document with a non-zero DOCUMENTO. It then asks POS_F_VALIDAR_ASOCIACION
        /// whether the document has associations.
        /// </summary>
        private void btnAsociaciones_Click(object sender, EventArgs e)
        {
            bool bTieneAsociaciones = false;
            QueryParams qParams;
            bool bTieneCLiSocio = false;
            decimal dPorcDescuento = 0;

            if (refundEnabled)
            {
                CApp.ShowMessage("No se puede activar esta opción si está activa la devolución", "Asociaciones", true);
            }else if (clicredie)
            {
                CApp.ShowMessage("No se puede activar si está activa la opción de Credi-e", "Asociaciones", true);
            }
            else
            {
                if (vAsociacion == true)
                {
                    vAsociacion = false;
                    btnAsociaciones.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
                    qParams = new QueryParams();
                    qParams.AddReplaceParam("DOCUMENTO", Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                    CApp.bll.ExecuteSql("POS_P_DESMARCAR_ASOCIACION", qParams, "PDV");
                    btnOfertas_Click(null, null);
                }
                else
                {
                    if (Program.FrmMainPos != null && Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS.Count > 0
                        && Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO != 0)
                    {
                        qParams = new QueryParams();
                        qParams.AddReplaceParam("DOCUMENTO", Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                        // Convert.ToBoolean accepts "True"/"False" strings and treats any non-zero
                        // number as true.
                        bTieneAsociaciones = Convert.ToBoolean(CApp.bll.GetSingleValue("POS_F_VALIDAR_ASOCIACION", qParams, "PDV"));
                        // The loop runs at most twice. If the first pass finds no associations and
                        // the user answers yes, bTieneCLiSocio becomes true, and the second pass
                        // takes the first branch and always breaks.
                        while (true)
                        {
                            if (bTieneAsociaciones || bTieneCLiSocio)
                            {
                                using (FrmOpcGrupoPago Frm = new FrmOpcGrupoPago())
                                {
                                    if (!bTieneCLiSocio)
                                    {

                                        // The payment-group dialog is shown only on the
                                        // association path. The member path skips it and uses
                                        // Contado.
                                        Frm.ShowDialog();
                                    }
                                    // If the dialog returns Ninguno on the association path,
                                    // nothing is activated and the loop ends at the break with no
                                    // message.
                                    if (Frm.TipoPago != FrmOpcGrupoPago.eTipoPago.Ninguno || bTieneCLiSocio)
                                    {
                                        vAsociacion = true;
                                        if (!bTieneCLiSocio)
                                            vTipoPago = Frm.TipoPago;
                                        else
                                            vTipoPago = FrmOpcGrupoPago.eTipoPago.Contado;
                                        btnAsociaciones.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
                                        btnAsociaciones.Appearance.BackColor = Color.FromKnownColor(KnownColor.Yellow);
                                        // Offers are recalculated before POS_P_SOCIO_ASOCIACION
                                        // runs, with vAsociacion already true.
                                        btnOfertas_Click(null, null);
                                        qParams = new QueryParams();
                                        qParams.AddReplaceParam("DOCUMENTO", Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                                        // The enum is sent by its member name, for example
                                        // "Contado".
                                        qParams.AddReplaceParam("GRUPO_PAGO", vTipoPago.ToString());
                                        CApp.bll.ExecuteSql("POS_P_SOCIO_ASOCIACION", qParams, "PDV");

                                        if (bTieneCLiSocio)
                                        {
                                            // On the member path the cashier picks a member. Its
                                            // percentage comes from the first column of the first
                                            // row returned by OBTENER_DESCUENTO_ASOCIACIONES.
                                            Finders.frmFindCustomerFEAssociation frmfindFEAssociation = new Finders.frmFindCustomerFEAssociation();
                                            frmfindFEAssociation.Init(null);
                                            frmfindFEAssociation.ShowDialog(this);
                                            try
                                            {
                                                if (!string.IsNullOrEmpty(frmfindFEAssociation.Socio))
                                                {
                                                    qParams = new QueryParams();
                                                    qParams.AddReplaceParam("SOCIO", frmfindFEAssociation.Socio.ToString());
                                                    qParams.AddReplaceParam("TIPO_PAGO", vTipoPago.ToString());
                                                    using (DataSet Data = CApp.bll.getDataSet("PDV", "OBTENER_DESCUENTO_ASOCIACIONES", qParams))
                                                    {
                                                        // An empty result or an exception shows the message
                                                        // and leaves dPorcDescuento at 0.
                                                        if (Data.Tables.Count > 0 && Data.Tables[0].Rows.Count > 0)
                                                            dPorcDescuento = Convert.ToDecimal(Data.Tables[0].Rows[0].ItemArray[0].ToString());
                                                        else
                                                            CApp.ShowMessage("Al socio del pedido no se le pueden aplicar descuentos", "Asociaciones", true);
                                                    }
                                                }
                                            }
                                            catch (Exception)
                                            {
                                                CApp.ShowMessage("Al socio del pedido no se le pueden aplicar descuentos", "Asociaciones", true);
                                    
                                            }
                                        }
                                        qParams = new QueryParams();
                                        qParams.AddReplaceParam("DOCUMENTO", Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                                        qParams.AddReplaceParam("USUARIO", CApp.usuario);
                                        // Zero is sent as the literal string "NULL". Example: 10
                                        // sends "10", while 0 or a failed lookup sends "NULL". On
                                        // the payment-group path the value is always 0.
                                        if (dPorcDescuento == 0)
                                            qParams.AddReplaceParam("DESCUENTO", "NULL");
                                        else
                                            qParams.AddReplaceParam("DESCUENTO", dPorcDescuento.ToString());

                                        CApp.bll.ExecuteSql("POS_P_DESCUENTO_ASOCIACIONES", qParams, "PDV");
                                        // The document is reloaded after the discount procedure so
                                        // the grid reflects it.
                                        RefreshData();
                                    }
                                }
                                break;
                            }

                            RallaTor.Tienda.MainForms.Forms.frmConsultasSiNo frmConsultas = new
                                Forms.frmConsultasSiNo("¿Se debe utilizar el descuento de una asociación?");
                            frmConsultas.ShowDialog(this);
                            if (frmConsultas.Respuesta)
                            {
                                bTieneCLiSocio = true;
                                continue;
                            }

                            // Answering no ends the flow without activating anything.
                            CApp.ShowMessage("Al socio del pedido no se le pueden aplicar descuentos", "Asociaciones", true);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The coupon dialog is disposed on close, and the document is refreshed whatever the
        /// dialog did.
        /// </summary>
        private void btnAplCupnPelroTra_Click(object sender, EventArgs e)
        {
            using (RallaTor.Tienda.MainForms.Forms.CreditIxsavio.FrmAplCupon frm = new Forms.CreditIxsavio.FrmAplCupon())
            {
                frm.ShowDialog();
            }
            Program.FrmMainPos.RefreshData();
        }

        private void btnMarchamos_Click(object sender, EventArgs e)
        {
            // Id_March is empty except between taking frm.Id and the end of the payment step. It
            // is cleared at the start so a cancelled dialog leaves it empty.
            Id_March = string.Empty;
            if (CApp.ValidateAccess("IMARCHAMOS", "Integracion Marchamos"))
            {
                RallaTor.Tienda.MainForms.Forms.OtrosServ.Marchamos.FrmMarchamos frm = new RallaTor.Tienda.MainForms.Forms.OtrosServ.Marchamos.FrmMarchamos();
                frm.ShowDialog();

                if (frm.facturar)
                {
                    Id_March = frm.Id;
                    pos.ctlAddSkus1.txtSku.Text = frm.SkuAlterno;
                    pos.ctlAddSkus1.txtCantidad.Text = "1";
                    // decimal.Parse uses the current culture and throws FormatException if Monto
                    // is not a number.
                    pos.ctlAddSkus1.PrecioUnitario = decimal.Parse(frm.Monto);
                    KeyPressEventArgs p = new KeyPressEventArgs((Char)Keys.Enter);
                    pos.ctlAddSkus1.txtSku_KeyPress(null, p);

                    // After the line is added, the document is linked to the client read from
                    // C_CliMarchams. pEMPRESA comes from frm.Multi. SOCIO is updated locally, the
                    // data refreshed, and the payment handler opened directly.
                    decimal cliMarchams = decimal.Parse(CApp.bll.GetSingleValue("C_CliMarchams", "PDV").ToString());
                    QueryParams qParams = new QueryParams();
                    qParams.AddReplaceParam("pDOCUMENTO", Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                    qParams.AddReplaceParam("pEMPRESA", frm.Multi);
                    CApp.bll.ExecuteSql("WMS_ASocioMarchams", qParams, "PDV");
                    Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].SOCIO = cliMarchams;
                    RefreshData();
                    btnPayments_Click(null, null);
                    Id_March = string.Empty;
                }
                pos.ctlAddSkus1.txtSku.Focus();


            }
        }

        /// <summary>
        /// A document row is required first, and then the CUP_ACCESS right. The refresh runs only
        /// when both pass.
        /// </summary>
        private void btnCuponApp_Click(object sender, EventArgs e)
        {
            if (Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS.Count != 0)
            {
                if (RallaTor.GUI.CApp.ValidateAccess("CUP_ACCESS", "Ofertas"))
                {
                    using (RallaTor.Tienda.MainForms.Forms.Cupones.FrmBratetoCupones bratetoCupones = new RallaTor.Tienda.MainForms.Forms.Cupones.FrmBratetoCupones())
                    {
                        bratetoCupones.ShowDialog();
                    }
                    Program.FrmMainPos.RefreshData();
                }
            }
            else
            {
                CApp.ShowMessage("No puedes asociar cupones si no tienes productos", "cupones", true);
                pos.ctlAddSkus1.txtSku.Focus();
            }

        }

        private void btn_selecLista_CBB_Click(object sender, EventArgs e)
        {
            RallaTor.Tienda.MainForms.Forms.MisPuntos.frm_FiltrarBusquedaFacCBB filtrarBusqFacCBB = new
                RallaTor.Tienda.MainForms.Forms.MisPuntos.frm_FiltrarBusquedaFacCBB();
            // Shown modeless with Show, unlike the other dialogs here, so this handler returns
            // while the form stays open.
            filtrarBusqFacCBB.Show();
        }

        private void hideContainerLeft_Click_1(object sender, EventArgs e)
        {

        }

        private void dockPanel4_Click(object sender, EventArgs e)
        {

        }

        private void btn_ligar_desligar_documentos_Click(object sender, EventArgs e)
        {
            // Modal owned by this form; parents are cleared first so ShowDialog is allowed.
            frm_ligar_desligar_documentos frm = new frm_ligar_desligar_documentos();
            frm.MdiParent = null;
            frm.Parent = null;
            frm.ShowDialog(this);
        }

        private void btn_pago_efectivo_ecommerce_Click(object sender, EventArgs e)
        {
            // Same modal-owner pattern as the previous handler.
            frm_Pago_Efectivo_Ecommerce frm = new frm_Pago_Efectivo_Ecommerce();
            frm.MdiParent = null;
            frm.Parent = null;
            frm.ShowDialog(this);
        }

        private void sBtnEknExpress_Click(object sender, EventArgs e)
        {
            // The express dialog is disposed when it closes through the using block.
            if (CApp.ValidateAccess("EXPRESS_ACCESS", "EKONOEXPRESS"))
            {
                using (RallaTor.Tienda.MainForms.Forms.Express.FrmExpress FrmExpress = new RallaTor.Tienda.MainForms.Forms.Express.FrmExpress())
                {
                    FrmExpress.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Disposes the designer components container only when called with disposing true. The
        /// base Dispose always runs afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
