/*
 * Handles keyboard shortcuts and the order-editing actions of the main point-of-sale form: line
 * and order discounts, deleting lines, offers, refund mode, coupons, gift cards, cancelling the
 * order, and the checks that run before billing. Most actions read and change the shared order
 * dataset DsPedido and the current document number Order. Most of them run database commands on
 * the "PDV" connection through RallaTor.GUI.CApp.bll and then reload the order with RefreshData.
 * The key handler calls the click handlers directly with null sender and arguments, so those
 * handlers must not rely on either. Many handlers end by returning focus to the SKU text box, so
 * typing resumes there after the action.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using RallaTor.Model.PDV;
using RallaTor.Utils;
using RallaTor.GUI.FormBases;
using System.IO.Ports;
using RallaTor.Tienda.MainForms.Forms;
using RallaTor.Tienda.MainForms.Forms.Ecommerce;
using RallaTor.Tienda.MainForms.Forms.GiftCard;
using RallaTor.Tienda.MainForms.Forms.OtrosServ;
using RallaTor.Tienda.MainForms.Forms.OtrosServ.ClubViajes;
using RallaTor.Tienda.MainForms.Forms.OtrosServ.ExpressZone;

namespace RallaTor.Tienda.MainForms
{
	/// <summary>
	/// Pantalla principal del punto de venta
	/// </summary>
	public partial class frmMainPOS : RallaTor.GUI.FormBases.frmBase
	{

        #region Events
        #region Public Events
        /// <summary>
        /// Maps plain function keys and Alt combinations to the form's action handlers. Because
        /// Modifiers cannot be both None and Alt at once, at most one of the two switch blocks acts
        /// on a given key press, and keys with Ctrl or Shift do nothing.
        /// </summary>
        private void frmMainPOS_KeyDown(object sender, KeyEventArgs e)
        {
            // Runs on every key press before any key is examined, including presses that then do
            // nothing.
            mBloquear_Funcionalidad();

            #region Permite agregar un item si no hay un pedido seleccionado
            // While the SKU entry control is disabled, the only key honoured is plain Escape,
            // which goes to the same cancel handler as the cancel button. Every other key, with or
            // without modifiers, is ignored.
            if (!pos.ctlAddSkus1.Enabled)
            {
                if (e.Modifiers == Keys.None)
                {
                    if (e.KeyCode == Keys.Escape)
                    {
                        btnCancelar_Click(null, null);
                    }
                }
            } 
            else
            {
            #endregion

            #region (Teclas modificadoras activas)
                if (e.Modifiers == Keys.Alt)
                {
                    // Pressing Alt alone raises KeyDown with the Menu key as its value; leaving
                    // here skips the switch for that press.
                    if (e.KeyValue == (int)Keys.Menu) return;
                    switch (e.KeyCode)
                    {
                        case Keys.F2:
                            pos.ctlAddSkus1.ShowCalcQty();
                            break;
                        case Keys.F3:
                            btnDatosLinea_Click(null, null);
                            break;
                        case Keys.F4:
                            sbtnConstanciaR_Click(null, null);
                            break;
                        case Keys.F5:
                            btnDescuentoLinea_Click(null, null);
                            break;
                        case Keys.F6:
                            btnEliminarOfertas_Click(null, null);
                            // Alt+F6 is the only shortcut in either switch that marks the key
                            // event as handled.
                            e.Handled = true;
                            break;
                        case Keys.F7:
                            btnConsFact_Click(null, null);
                            break;
                        case Keys.F8:
                            btnEfectivoEmpresa_Click(null, null);
                            break;
                        case Keys.F9:
                            sbtnActCliente_Click(null, null);
                            break;
                        case Keys.F10:
                            btnDivideOrder_Click(null, null);
                            break;
                        case Keys.F11:
                            btnPedidosGrabados_Click(null, null);
                            break;
                        case Keys.F12:
                            btnConsEfecEmp_Click(null, null);
                            break;
                        case Keys.E:
                            btnNoTaxes_Click(null, null);
                            break;
                        case Keys.F:
                            btnClientFrec_Click(null, null);
                            break;
                        case Keys.D:
                            // Alt+D moves focus between the SKU box and the detail grid. With no
                            // active control it goes to the SKU box. It goes to the grid only when
                            // the SKU box is active and the order already has at least one detail
                            // row; in every other case it returns to the SKU box.
                            if (this.pos.ActiveControl == null)
                            {
                                this.pos.ActiveControl = this.pos.ctlAddSkus1;
                                this.pos.ctlAddSkus1.txtSku.Focus();
                            }
                            else
                            {
                                if (this.pos.ActiveControl.Name == "ctlAddSkus1" && DsPedido.TDA_DETALLE_PEDIDO.Rows.Count > 0)
                                {
                                    this.pos.ActiveControl = this.pos.ctlDetail1;
                                    this.pos.ctlDetail1.gdDetail.Focus();
                                }
                                else
                                {
                                    this.pos.ActiveControl = this.pos.ctlAddSkus1;
                                    this.pos.ctlAddSkus1.txtSku.Focus();
                                }
                            }

                            // Update and Refresh repaint the container at once so the new focus
                            // shows before the next key press.
                            this.pos.Update();
                            this.pos.Refresh();
                            break;
                        case Keys.S:
                            btnSeries_Click(null, null);
                            break;
                        case Keys.K:
                            btn_ligar_desligar_documentos_Click(null, null);
                            break;
                        case Keys.P:
                            btnConsultaP_Click(null, null);
                            break;
                        case Keys.C:
                            btnCotizacion_Click(null, null);
                            break;
                        case Keys.L:
                            btlListaPrecios_Click(null, null);
                            break;
                        case Keys.X:
                            btnExonerar_Click(null, null);
                            break;
                        case Keys.R:
                            btnPagoServ_Click(null, null);
                            break;
                        case Keys.V:
                            // Alt+V and Alt+O only act when their buttons are visible, so a hidden
                            // feature cannot be reached from the keyboard either.
                            if (sbtnDevolFONABE.Visible) sbtnDevolFONABE_Click(null, null);
                            break;
                        case Keys.O:
                            if (sbtnDonacion.Visible) sbtnDonaciones_Click(null, null);
                            break;
                        case Keys.G:
                            btnAppGarantia_Click(null, null);
                            break;
                        case Keys.B:
                            btnConsGarantia_Click(null, null);
                            break;
                        case Keys.M:
                            btnCuotsMultiC_Click(null, null);
                            break;
                        case Keys.Q:
                            btnCuotsCredIxsavio_Click(null, null);
                            break;
                        case Keys.I:
                            btnCuotsInstC_Click(null, null);
                            break;
                        case Keys.J:
                            sBtnEknExpress_Click(null, null);
                            break;
                        case Keys.W:
                            btnCliPelrotra_Click(null, null);
                            break;
                        case Keys.A:
                            btnAsociaciones_Click(null, null);
                            break;
                        case Keys.T:
                            btnMarchamos_Click(null, null);
                            break;
                        case Keys.N:
                            btnCuponApp_Click(null, null);
                            break;
                        case Keys.H:
                            btn_selecLista_CBB_Click(null, null);
                            break;
                         case Keys.Z:
                            btn_pago_efectivo_ecommerce_Click(null, null);//Facturacion Efectivo Ecommerce
                            break;
                        default:
                            break;
                    }
                }
                #endregion 
                #region (Tecla modificadora inactiva)
                // Plain function keys cover the everyday actions; F12 starts billing through
                // btnPayments_Click.
                if (e.Modifiers == Keys.None)
                {
                    switch (e.KeyCode)
                    {
                        case Keys.Escape:
                            btnCancelar_Click(null, null);
                            break;
                        case Keys.F2:
                            pos.ctlAddSkus1.ShowFindSku();
                            break;
                        case Keys.F3:
                            btnDatosCliente_Click(null, null);
                            break;
                        case Keys.F4:
                            btnEliminar_Click(null, null);
                            break;
                        case Keys.F5:
                            btnDescuentoPedido_Click(null, null);
                            break;
                        case Keys.F6:
                            btnOfertas_Click(null, null);
                            break;
                        case Keys.F7:
                            btnRefunds_Click(null, null);
                            break;
                        case Keys.F8:
                            btnCoupons_Click(null, null);
                            break;
                        case Keys.F9:
                            btnGiftCard_Click(null, null);
                            break;
                        case Keys.F10:
                            btnCreditCardPct_Click(null, null);
                            break;
                        case Keys.F11:
                            btnGrabarPedido_Click(null, null);
                            break;
                        case Keys.F12:
                            btnPayments_Click(null, null);
                            break;
                        default:
                            break;
                    }
                }
            #endregion
            }
        }

        #region frmMainPOS_FormClosing

        /// <summary>
        /// Cancela el evento en la información del evento de cerrado de ventana
        /// </summary>
        private void frmMainPOS_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only user and Task Manager close requests are blocked. Other close reasons, such as
            // a Windows shutdown or an application exit call, are let through.
            if (e.CloseReason == CloseReason.UserClosing)
                e.Cancel = true;

            if (e.CloseReason == CloseReason.TaskManagerClosing)
                e.Cancel = true;
        }

        #endregion
        #region btnDatosCliente_Click

        /// <summary>
        /// Opens the document data dialog after the "Customer" access check, then tries to show the
        /// customer's price list in the panel title.
        /// </summary>
        public void btnDatosCliente_Click(object sender, EventArgs e)
        {
            if (RallaTor.GUI.CApp.ValidateAccess("Customer", "Datos del Documento"))
            {
                // The dialog is created once, kept in dat and reused; Init is called on every
                // opening.
                if (dat == null)
                    dat = new Forms.FrmDatosProducto();

                dat.Init();
                // MdiParent and Parent are cleared because ShowDialog needs a top-level form that
                // is not an MDI child.
                dat.MdiParent = null;
                dat.Parent = null;
                dat.ShowDialog(this);
                pos.ActiveControl = pos.ctlAddSkus1;
                    // Reading WMS_SOCIOS[0].CLAS1 throws when there is no partner row or CLAS1 is
                    // null in the typed dataset. The catch then rebuilds the title with the stored
                    // listaPrecio instead of looking the list up.
                    try
                    {
                        agregaListaPrecioAlEncabezado(DsPedido.WMS_SOCIOS[0].CLAS1.ToString());
                    }
                    catch
                    {
                        string fecha = Program.fecha.ToShortDateString();
                        user_pos = "";
                        user_pos = RallaTor.GUI.CApp.usuario.ToString();
                        dockPanel2.Text = string.Format("brateto POS - {0} - Cajero: {1}, Caja: {2}, Jornada: {3}, {4}"
                                                        , fecha, user_pos, Program.Caja, Program.Jornada, listaPrecio);
                      }
            }
            // Focus returns to the SKU box even when access is denied.
            pos.ctlAddSkus1.txtSku.Focus();
        }
        #endregion


        /// <summary>
        /// Looks up the description of the given classification code through the
        /// "DescripcionClasificacion" query and writes it at the end of the title of dockPanel2.
        /// With Caja 3 and Jornada 12, the title reads "brateto POS - &lt;date&gt; - Cajero:
        /// &lt;user&gt;, Caja: 3, Jornada: 12, &lt;description&gt;". Nothing happens when
        /// listaPrecio already holds a value. This method never assigns listaPrecio, so each call
        /// repeats the lookup while it stays empty.
        /// </summary>
        public void agregaListaPrecioAlEncabezado(string p_codigolistaPrecio)
        {
            if (listaPrecio == "")
            {
                RallaTor.Utils.QueryParams query = new RallaTor.Utils.QueryParams();
                query.AddReplaceParam("CLASIFICACION", p_codigolistaPrecio);
                string lista = RallaTor.GUI.CApp.bll.GetSingleValue("DescripcionClasificacion", query, "PDV").ToString();
                // The date is Program.fecha in the short date format of the current culture.
                string fecha = Program.fecha.ToShortDateString();
                user_pos = "";
                user_pos = RallaTor.GUI.CApp.usuario.ToString();
                dockPanel2.Text = string.Format("brateto POS - {0} - Cajero: {1}, Caja: {2}, Jornada: {3}, {4}"
                                                        , fecha, user_pos, Program.Caja, Program.Jornada, lista);
            }
        }
        #region btnDescuentoLinea_Click
        /// <summary>
        /// The line discount dialog is created and shown through CApp.CreateForm only after the
        /// "LineDiscount" access check; focus returns to the SKU box either way.
        /// </summary>
        private void btnDescuentoLinea_Click(object sender, EventArgs e)
        {
            if (RallaTor.GUI.CApp.ValidateAccess("LineDiscount", "Descuento Línea"))
            {
                
                RallaTor.Tienda.Dialogs.Discounts.dlgLineDiscount dlg;
                dlg = (RallaTor.Tienda.Dialogs.Discounts.dlgLineDiscount)RallaTor.GUI.CApp.CreateForm(typeof(RallaTor.Tienda.Dialogs.Discounts.dlgLineDiscount), "Descuento por Linea", true, null, true);
            }
            pos.ActiveControl = pos.ctlAddSkus1;
            pos.ctlAddSkus1.txtSku.Focus();
        }
        #endregion

        #region btnDescuentoPedido_Click
        /// <summary>
        /// Same pattern as the line discount, for a discount on the whole order under the
        /// "DocumentDiscount" permission.
        /// </summary>
        private void btnDescuentoPedido_Click(object sender, EventArgs e)
        {
            if (RallaTor.GUI.CApp.ValidateAccess("DocumentDiscount", "Descuento Pedido"))
            {
                RallaTor.Tienda.Dialogs.Discounts.dlgDocumentDiscount dlg;
                dlg = (RallaTor.Tienda.Dialogs.Discounts.dlgDocumentDiscount)RallaTor.GUI.CApp.CreateForm(typeof(RallaTor.Tienda.Dialogs.Discounts.dlgDocumentDiscount), "Descuento por Pedido", true, null, true);
            }
            pos.ActiveControl = pos.ctlAddSkus1;
            pos.ctlAddSkus1.txtSku.Focus();
        }
        #endregion

        #region btnEliminar_Click

        /// <summary>
        /// Deletes the detail line that has focus in the grid. An empty order only shows a message.
        /// Access is checked only when there is at least one line.
        /// </summary>
        private void btnEliminar_Click(object sender, EventArgs e)
        {
            if (DsPedido.TDA_DETALLE_PEDIDO.Rows.Count <= 0)
            {
                RallaTor.GUI.CApp.ShowMessage("No ha ingresado ningún producto al pedido", "Eliminar", true);
            }
            else
            {
                if (RallaTor.GUI.CApp.ValidateAccess("DeleteLine", "Eliminar Línea"))
                {
                    // The line number comes from the LINEA cell of the focused grid row and is
                    // passed as a decimal to DeleteOrderLine.
                    decimal linea = Convert.ToDecimal(pos.ctlDetail1.bgvDetail.GetFocusedRowCellValue("LINEA"));

                    /*****************
                    Anular los vales de la linea del producto de Articulos de Frio 
                     ******************/
                    string VALE = Helpers.ObjToStr(pos.ctlDetail1.bgvDetail.GetFocusedRowCellValue("VALE"));
                    QueryParams query = new QueryParams();
                    // When the line carries a voucher number and vouchers are loaded, the matching
                    // local voucher rows are removed first and the voucher is then voided on the
                    // server with "AnulaVale". This runs before the line itself is deleted.
                    if (Program.FrmMainPos.DsVale.DOC_VALES.Rows.Count > 0 && VALE!="")
                    {
                        System.Data.DataRow[] foundRows;
                        // The voucher number is placed unquoted in the filter, so VALE "457" gives
                        // the filter "VALE = 457" and is compared as a number.
                        foundRows = Program.FrmMainPos.DsVale.DOC_VALES.Select("VALE = " + VALE);
                        foreach (System.Data.DataRow row in foundRows)
                        {
                            row.Delete();
                        }

                        // AcceptChanges turns the deleted rows into final removals, so they are no
                        // longer left as pending deletions in DOC_VALES.
                        Program.FrmMainPos.DsVale.DOC_VALES.AcceptChanges();
                        query.AddReplaceParam("VALE", VALE);
                        RallaTor.GUI.CApp.bll.ExecuteSql("AnulaVale", query, "PDV");
                    }
                    // If the delete fails, the voucher has already been voided and removed from
                    // DOC_VALES.
                    if (!DeleteOrderLine(linea))
                        RallaTor.GUI.CApp.ShowMessage("No se pudo eliminar la línea del pedido", "Eliminar", true);
                }
            }
            pos.ActiveControl = pos.ctlAddSkus1;
            pos.ctlAddSkus1.txtSku.Focus();
        }
        #endregion

        #region DeleteOrderLine

        /// <summary>
        /// Elimina una línea del pedido activo
        /// </summary>
        /// <param name="pLinea">Número de línea a eliminar</param>
        /// <returns>Devuelve False si ocurrió un error al eliminar la línea</returns>
        public bool DeleteOrderLine(decimal pLinea)
        {
            
            // Any error is swallowed and reported only as false. btnEliminar_Click tells the
            // cashier when the result is false.
            try
            {
                // Runs "wms_p_delete_lines" with the current user, the literal text "null" as
                // TIPO_ANULACION, the document number and the line number.
                QueryParams query = new QueryParams();
                query.AddReplaceParam("USUARIO_ANULO", RallaTor.GUI.CApp.usuario);
                query.AddReplaceParam("TIPO_ANULACION", "null");
                query.AddReplaceParam("DOCUMENTO", Order.ToString());
                query.AddReplaceParam("LINEA", pLinea.ToString());
                RallaTor.GUI.CApp.bll.ExecuteSql("wms_p_delete_lines", query, "PDV");
                // The order dataset is sent through updateDataSet after the server delete and
                // before RefreshData reloads the order.
                RallaTor.GUI.CApp.bll.updateDataSet(DsPedido);


                query.Clear();
                query.AddReplaceParam("DOCUMENTO", Order.ToString());
                RefreshData();
                return true;
            }
            catch
            {
                return false;
            }
        }

        #endregion

        #region btnOfertas_Click


        /// <summary>
        /// Applies offers to the whole order through "ApplyOfferToDocument". It needs at least one
        /// detail line and the "OfferOptions" permission.
        /// </summary>
        private void btnOfertas_Click(object sender, EventArgs e)
        {
            if (DsPedido.TDA_DETALLE_PEDIDO.Count > 0)
            {
                if (RallaTor.GUI.CApp.ValidateAccess("OfferOptions", "Ofertas"))
                {
                    QueryParams query = new QueryParams();
                    query.AddReplaceParam("DOCUMENTO", Program.FrmMainPos.Order.ToString());
                    // When the order's total surcharge is above zero, for example 1500.00, the
                    // cashier must confirm first because applying offers can drop those
                    // surcharges. Cancel returns at once, skipping the focus reset at the end. A
                    // total of 0 applies offers with no prompt.
                    if (Convert.ToDecimal(RallaTor.GUI.CApp.bll.GetSingleValue("TotalRecargo", query, "PDV")) > 0.0M)
                    {
                        if (RallaTor.GUI.CApp.ShowMessage("Los recargos efectuados previamente pueden perderse al aplicar ofertas, ¿desea continuar?", "Ofertas", true, true) == DialogResult.Cancel) return;
                    }
                    RallaTor.GUI.CApp.bll.ExecuteSql("ApplyOfferToDocument", query, "PDV");
                    RefreshData();
                }
            }
            else RallaTor.GUI.CApp.ShowMessage("No ha ingresado ningún producto al pedido", "Ofertas", true);
            pos.ActiveControl = pos.ctlAddSkus1;
            pos.ctlAddSkus1.txtSku.Focus();
        }
        #endregion

        #region btnRefunds_Click

        /// <summary>
        /// Toggles refund mode. refundEnabled and Program.opcion change together: "P" with positive
        /// SKU entry for sales, "D" with negative entry for refunds. The button is shown in a
        /// simple yellow style while refund mode is on.
        /// </summary>
        private void btnRefunds_Click(object sender, EventArgs e)
        {
            if (RallaTor.GUI.CApp.ValidateAccess("RefundInvoice", "Devoluciones"))
            {
                if (refundEnabled)
                {
                    refundEnabled = false;
                    Program.opcion = "P";
                    this.btnRefunds.ButtonStyle = BorderStyles.Default;
                    this.pos.ctlAddSkus1.SetPositive();
                }
                else
                {
                    refundEnabled = true;
                    Program.opcion = "D"; // Devolución
                    this.btnRefunds.ButtonStyle = BorderStyles.Simple;
                    this.btnRefunds.Appearance.BackColor = Color.FromKnownColor(KnownColor.Yellow);
                    this.pos.ctlAddSkus1.SetNegative();
                    //Busca si es devolucion de Ecommerce
                    if (Helpers.ObjToStr(RallaTor.GUI.CApp.GetParam("DFCE")) == "SI")
                    {
                        FrmDevolEcom frmEcom = new FrmDevolEcom();
                        frmEcom.ShowDialog();
                    }
                }
            }
            else
            {
                // Denied access forces the button and SKU entry back to positive entry.
                // Program.opcion returns to sale as well.
                refundEnabled = false;
                Program.opcion = "P";
                this.btnRefunds.ButtonStyle = BorderStyles.Default;
                this.pos.ctlAddSkus1.SetPositive();
            }
            pos.ctlAddSkus1.txtSku.Focus();
        }
        #endregion

        #region btnCoupons_Click
        private void btnCoupons_Click(object sender, EventArgs e)
        {
            // The Enabled check matters because the F8 shortcut calls this handler even when the
            // button is disabled.
            if (btnCoupons.Enabled)
                if (RallaTor.GUI.CApp.ValidateAccess("Coupon", "Canje de Vale / Certificado de Regalo"))
                {
                    RallaTor.Tienda.Dialogs.Refunds.dlgCoupon dlg;
                    dlg = (RallaTor.Tienda.Dialogs.Refunds.dlgCoupon)RallaTor.GUI.CApp.CreateForm(typeof(RallaTor.Tienda.Dialogs.Refunds.dlgCoupon), true);
                }
        }
        #endregion

        #region btnGiftCard_Click
        /// <summary>
        /// After the "GiftCard" access check, the options dialog is shown modally. The form's
        /// GiftCard member then takes whatever value that dialog exposes after closing, with no
        /// check of how it was closed.
        /// </summary>
        private void btnGiftCard_Click(object sender, EventArgs e)
        {
            if (RallaTor.GUI.CApp.ValidateAccess("GiftCard", "Emitir Certificado de Regalo"))
            {
                FrmOpciones frm = new FrmOpciones();
                frm.ShowDialog();
                GiftCard = frm.GiftCard;
            }
        }
        #endregion

        #region btnCancelar_Click

        /// <summary>
        /// With an order header loaded, asks whether to void the order. Cancel keeps the form and
        /// the order as they are. OK voids the order on the server, clears the local order data,
        /// and then closes the form. With no header, the form closes at once.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            if (Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS.Rows.Count > 0)
            {

                DialogResult result = RallaTor.GUI.CApp.ShowMessage("¿Desea salir y anular el pedido?", "Facturación", true, true);
                if (result == DialogResult.OK)
                {
                    /** 
                     * ELIMINAR CUPONES AL CANCELAR PEDIDOS 
                     **/
                    QueryParams queryCupon = new QueryParams();
                    // Coupons tied to the document are removed with "ElimCupon" before the
                    // document's situation is changed.
                    queryCupon.AddReplaceParam("pDocumento", Order.ToString());
                    RallaTor.GUI.CApp.bll.ExecuteSql("ElimCupon", queryCupon, "PDV");
                    #region ANULAR PEDIDO

                    QueryParams query = new QueryParams();
                    query.AddReplaceParam("DOCUMENTO", Order.ToString());
                    // One query holding DOCUMENTO and SITUACION "11" is reused for the situation
                    // update, the voiding of the order's vouchers and "EmitirGarantiaXAnulacion",
                    // in that order.
                    query.AddReplaceParam("SITUACION", "11");
                    RallaTor.GUI.CApp.bll.ExecuteSql("ActualizarSituacion", query, "PDV");
                    RallaTor.GUI.CApp.bll.ExecuteSql("AnularValesxPedido", query, "PDV");
                    RallaTor.GUI.CApp.bll.ExecuteSql("EmitirGarantiaXAnulacion", query, "PDV");
                    // All five order tables are cleared and the tax-exemption state goes back to
                    // off. This covers the exemption flag, Program.exonerado "N" and the default
                    // style of the exempt button.
                    pos.ctlAddSkus1.Total = string.Empty;
                    DsPedido.TDA_DETALLE_PEDIDO.Clear();
                    DsPedido.WMS_DOCUMENTOS.Clear();
                    DsPedido.WMS_SKUS_X_DOCUMENTO.Clear();
                    DsPedido.TDA_DATOS_DOCUMENTO.Clear();
                    DsPedido.WMS_SOCIOS.Clear();
                    Program.FrmMainPos.exentEnabled = false;
                    Program.exonerado = "N";
                    Program.FrmMainPos.btnExonerar.ButtonStyle = BorderStyles.Default;
                    #endregion
                } 
                else return;
            }

            // Clearing listaPrecio means the next agregaListaPrecioAlEncabezado call looks the
            // price list up again.
            listaPrecio = "";
            user_pos = "";
            Program.CloseWindow(this);
        }

        #endregion

        #region gridView1_Click

        /// <summary>
        /// Clicking the grid sends focus straight back to the SKU box, so typed input keeps going
        /// to SKU entry.
        /// </summary>
        private void gridView1_Click(object sender, EventArgs e)
        {
            pos.ctlAddSkus1.txtSku.Focus();
        }
        #endregion

        #region btnPayments_Click

        /// <summary>
        /// An order with no header has nothing to check (its number, which every rule takes, is not
        /// there). Each failing rule shows its message and returns before anything is billed.
        /// </summary>
        private void btnPayments_Click(object sender, EventArgs e)
        {
            if (DsPedido.WMS_DOCUMENTOS.Count == 0)
            {
                RallaTor.GUI.CApp.ShowMessage("No se han ingresado productos", "Cobrar / Liquidar", true);
                return;
            }
            QueryParams query = new QueryParams();
            query.AddReplaceParam("P_DOCUMENTO", Order.ToString());
            // All checks below read one value from a server query for the document, converted to
            // text. A "1" here means the seller is the same person as the cashier, and billing
            // stops.
            string sValidacion = RallaTor.GUI.CApp.bll.GetSingleValue("VALIDATECNOLOGIA", query, "PDV").ToString();
                if (sValidacion == "1")
                {
                    RallaTor.GUI.CApp.ShowMessage("El vendedor no puede ser el mismo que el cajero", "Cobrar / Liquidar", true);
                    return;
                }

            // For the membership and travel-club checks, any value other than "0" means the order
            // mixes those items with other categories, and billing stops.
            string PLUSSNVALIDATION = RallaTor.GUI.CApp.bll.GetSingleValue("VALIDAPLUSPEDIDO", query, "PDV").ToString();
                if (PLUSSNVALIDATION != "0")
                {
                    RallaTor.GUI.CApp.ShowMessage("El pedido no debe contener pagos de Membresía y otras categorías", "Cobrar / Liquidar", true);
                    return;
                }


            string sVALIDAVIAJES = RallaTor.GUI.CApp.bll.GetSingleValue("VALIDAVIAJESPEDIDO", query, "PDV").ToString();
                if (sVALIDAVIAJES != "0")
                {
                    RallaTor.GUI.CApp.ShowMessage("El pedido no debe contener artículos de Club de Viajes y otras categorías", "Cobrar / Liquidar", true);
                    return;
                }


            QueryParams queryuno = new QueryParams();
            queryuno.AddReplaceParam("P_DOCUMENTO", Order.ToString());
            queryuno.AddReplaceParam("P_TIPO", "0");
            // The EBOX check runs with P_TIPO "0". A result of "1" stops billing. A result of "0"
            // leads to the loyalty check below. Any other value skips both checks.
            string sVALIDARECORRIDO = RallaTor.GUI.CApp.bll.GetSingleValue("VALIDAAEROPOSTPEDIDO", queryuno, "PDV").ToString();
               if (sVALIDARECORRIDO.Equals("1"))
               {
                   RallaTor.GUI.CApp.ShowMessage("Existe al menos un producto EBOX en el pedido", "Cobrar / Liquidar", true);
                   return;
               }

            if (sVALIDARECORRIDO.Equals("0"))
            {
                QueryParams queryuno1 = new QueryParams();
                queryuno1.AddReplaceParam("P_DOCUMENTO", Order.ToString());
                string sVALIDACLIENTEFIDELIZADO = RallaTor.GUI.CApp.bll.GetSingleValue("VALIDACLIENTEFIDELIZADO", queryuno1, "PDV").ToString();
                   // A "0" from the loyalty check means the customer is not enrolled, and EBOX
                   // items cannot be billed.
                   if (sVALIDACLIENTEFIDELIZADO.Equals("0"))
                   {
                       RallaTor.GUI.CApp.ShowMessage("Cliente debe ser fidelizado para facturar EBOX", "Cobrar / Liquidar", true);
                       return;
                   }
            }

               string sCantViajes = RallaTor.GUI.CApp.bll.GetSingleValue("CANTVIAJESPEDIDO", query, "PDV").ToString();
               // When the order holds travel-club items, FrmCVClientes is shown for the document.
               // Billing goes on only if that form reports continuar as true after closing.
               if (sCantViajes != "0")
               {
                   bool lbPaso = false;
                   FrmCVClientes frmCV = new FrmCVClientes(Order.ToString());
                   frmCV.ShowDialog();
                   lbPaso = frmCV.continuar;

                   if (!lbPaso)
                   {
                       return;
                   }
               }
               QueryParams queryElimDesc = new QueryParams();
               queryElimDesc.AddReplaceParam("pDOCUMENTO", Order.ToString());
               // "ELIDESCDON" runs only after every check above has passed, and before the
               // automatic relocation and billing.
               RallaTor.GUI.CApp.bll.ExecuteSql("ELIDESCDON", queryElimDesc, "PDV");
            #region FACTURACION

                QueryParams queryFact = new QueryParams();
            string Condicion = "";
            if (DsPedido.WMS_DOCUMENTOS.Count > 0)
            {
                //Ejecuta reubicacion Automatica
                queryFact.AddReplaceParam("DOCUMENTO", Order.ToString());
                // Automatic relocation for the document runs before stock is checked, so the stock
                // queries see its result.
                RallaTor.GUI.CApp.bll.ExecuteSql("ReubicAut", queryFact, "PDV");
                queryFact = new QueryParams();
                //validacion de existencia
                switch (Helpers.ObjToStr(RallaTor.GUI.CApp.GetParam("VEPF")))
                {
                    case "V":
                        queryFact.AddReplaceParam("DOCUMENTO", Order.ToString());
                        Condicion = RallaTor.GUI.CApp.bll.GetSingleValue("ValidarExistenciaFacturar", queryFact, "PDV").ToString();
                        if (Condicion != "")
                        {
                            RallaTor.GUI.CApp.ShowMessage("No hay existencia suficiente para el producto " + Condicion, "Validación de Existencia", true);
                            return;
                        }
                        Condicion = RallaTor.GUI.CApp.bll.GetSingleValue("ValidarExistInsumos", queryFact, "PDV").ToString();
                        if (Condicion != "")
                            RallaTor.GUI.CApp.ShowMessage("No hay existencia suficiente para el producto " + Condicion, "Validación de Existencia", true);
                        else facturar();
                        break;
                    case "A":
                        queryFact.AddReplaceParam("DOCUMENTO", Order.ToString());
                        Condicion = RallaTor.GUI.CApp.bll.GetSingleValue("ValidarExistenciaFacturar", queryFact, "PDV").ToString();
                        if (Condicion != "")
                            RallaTor.GUI.CApp.ShowMessage("No hay existencia suficiente para el producto " + Condicion, "Validación de Existencia", true);
                        Condicion = RallaTor.GUI.CApp.bll.GetSingleValue("ValidarExistInsumos", queryFact, "PDV").ToString();
                        if (Condicion != "")
                            RallaTor.GUI.CApp.ShowMessage("No hay existencia suficiente para el producto " + Condicion, "Validación de Existencia", true);
                        facturar();
                        break;
                    default:
                        facturar();
                        break;
                }


                // Parameter DBOP, read as 0 when missing, turns on the observations button logic
                // after billing. If a header remains and TARJETA1 has text, the button is
                // disabled. If no header remains, or TARJETA1 is null and the typed row throws
                // StrongTypingException, it is enabled. If a header remains with an empty
                // TARJETA1, the button stays as it was.
                int llObservacion = Convert.ToInt32((Helpers.Nvl(RallaTor.GUI.CApp.GetParam("DBOP"), 0)).ToString());
                if (llObservacion == 1)
                {
                    try
                    {
                        if (Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS.Count > 0)
                        {
                            if (Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].TARJETA1.ToString() != "")
                                btnObservaciones.Enabled = false;
                        }
                        else btnObservaciones.Enabled = true;
                    }
                    catch (System.Data.StrongTypingException)
                    {
                        btnObservaciones.Enabled = true;
                    }
                }
            }
            else
            {
                RallaTor.GUI.CApp.ShowMessage("No se han ingresado productos", "Cobrar / Liquidar", true);
            }
            #endregion
        }
        #endregion

    }
    #endregion
    #endregion
}
