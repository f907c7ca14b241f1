/*
 * Holds the billing and order handlers of the main point-of-sale form: charging, saving and
 * recalling orders, tax exemption, line data, product lookup, company cash, serial numbers,
 * quotes, offers, splitting, observations and price lists. Most handlers follow one pattern: check
 * that the current order dataset DsPedido has detail rows, pass CApp.ValidateAccess, then run
 * named statements on the "PDV" connection through CApp.bll with a QueryParams keyed on the order
 * number, and open a dialog. Handlers share state through Order, DsPedido, Program.opcion and
 * Program.MAFD, the cached dialog fields refType, pmt and dlg, and the flags vAsociacion,
 * vTipoPago, clicredie and notaxesEnabled. After a statement changes the order, RefreshData
 * reloads it; after saving or splitting, newOrder starts a fresh one.
 */
#region Using libraries

using System;
using System.Collections;
using System.Windows.Forms;
using RallaTor.Data;
using RallaTor.GUI.FormBases;
using RallaTor.Model.PDV;
using RallaTor.Reports.BaseReports;
using RallaTor.Tienda.Dialogs.Discounts;
using RallaTor.Tienda.Dialogs.ListaPrecios;
using RallaTor.Tienda.Dialogs.Observations;
using RallaTor.Tienda.Dialogs.Refunds;
using RallaTor.Tienda.Dialogs.Series;
using RallaTor.Tienda.MainForms.Forms;
using RallaTor.Tienda.MainForms.Forms.CreditIxsavio;
using RallaTor.Tienda.Report;
using RallaTor.Utils;
using DevExpress.XtraGrid.Views.Grid;
using System.Drawing;
using RallaTor.Model;
using System.Security.AccessControl;
using RallaTor.GUI;
using System.Linq;
using RallaTor.Tienda.MainForms.Forms.Orders;
using RallaTor.Tienda.MainForms.Forms.SCCO;
using RallaTor.Tienda.MainForms.Forms.FormaPago;
using System.Data.SqlClient;
using RallaTor.Tienda.Dialogs.Imports;

#endregion

namespace RallaTor.Tienda.MainForms
{
    public partial class frmMainPOS : frmBase
    {
        /// <summary>
        /// Charges the current order through a chain of gates: coupon removal, permission, the
        /// mixed-sign check, the expired-offer check, then either the refund dialog or the coupon
        /// form, PIN form and payments form. Any gate that fails shows a message and ends the call,
        /// and the display total and mBloquear_Funcionalidad are refreshed only on the payment
        /// path.
        /// </summary>
        private void facturar()
        {
            // ElimCupon runs first and unconditionally, so the order's coupon is deleted even when
            // the order is empty or the user is then refused access.
            QueryParams param = new QueryParams();
            param.AddReplaceParam("pDocumento", Order.ToString());
            CApp.bll.ExecuteSql("ElimCupon", param, "PDV");
            
            if (DsPedido.TDA_DETALLE_PEDIDO.Count > 0) {
                // Every later step, including the expired-offer query, runs only for a user who
                // passes the Payments permission.
                if (CApp.ValidateAccess("Payments", "Cobrar / Liquidar", true)) {
                    /* no facturar con ofertas NO provenientes de BONUS vencidas */
                    QueryParams parametros3 = new QueryParams();
                    // This DOCUMENTO parameter feeds only the OfertasVencidas query below.
                    parametros3.AddReplaceParam("DOCUMENTO", Order.ToString());

                    //ValidarMontoDocumento
                    if (Program.MAFD == "2")
                    {
                        // Only under MAFD "2" with a zero or negative total are mixed lines
                        // refused. For example, lines of quantity 2 and -1 with total -5 give two
                        // non-zero counts, so the message shows and the call returns; the same
                        // lines with a positive total pass on.
                        if (DsPedido.WMS_DOCUMENTOS[0].TOTAL <= 0)
                        {
                            // DataTable.Select with a filter returns the matching rows, counted
                            // here through Linq; lines with quantity 0 fall in neither count.
                            int totalPositivos = DsPedido.TDA_DETALLE_PEDIDO
                                .Select("cantidad > 0").Count();
                            int totalNegativos = DsPedido.TDA_DETALLE_PEDIDO
                                .Select("cantidad < 0").Count();

                            if (totalNegativos != 0 && totalPositivos != 0)
                            {
                                CApp.ShowMessage("No es posible crear devoluciones y facturar en una sola operación, " +
                                    "efectúe la devolución y la facturación por separado", "Cobrar / Liquidar", true);
                                return;
                            }
                        }
                    }

                    // Any positive count from OfertasVencidas stops billing, so none of the
                    // dialogs below open.
                    if (Convert.ToInt32(CApp.bll.GetSingleValue("OfertasVencidas", parametros3, "PDV")) > 0) {
                        CApp.ShowMessage("El pedido tiene ofertas vencidas, no es posible facturar", "Cobros y Facturación", true);
                    } else {
                        // The AlmTiempoI record with type "F" is written before the
                        // refund-or-payment branch, so it is stored even if the user cancels a
                        // later dialog.
                        if (DsPedido.WMS_DOCUMENTOS.Count > 0 && DsPedido.WMS_DOCUMENTOS.Rows.Count > 0 && DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString() != "") {
                            QueryParams paramsD = new QueryParams();
                            paramsD.AddReplaceParam("Documento", Order.ToString());
                            paramsD.AddReplaceParam("Tipo", "F");
                            CApp.bll.ExecuteSql("AlmTiempoI", paramsD, "PDV");
                        }
                        //Para procesar una devolucion
                        if (DsPedido.WMS_DOCUMENTOS[0].TOTAL < 0) {
                            if (refType == null) refType = new dlgRefundType();
                            refType.ShowDialog(this);
                            if (DsPedido != null && DsPedido.TDA_DATOS_DOCUMENTO.Rows.Count > 0)
                            {
                                // The customer-facing total is copied from the column at position
                                // 7 of the first TDA_DATOS_DOCUMENTO row; with no row, the display
                                // is cleared.
                                pos.ctlAddSkus1.Total = DsPedido.TDA_DATOS_DOCUMENTO.Rows[0].ItemArray[7].ToString();
                            }
                            else
                            {
                                pos.ctlAddSkus1.Total = string.Empty;
                            }
                        } else {
                            // Nvl turns a missing MPC parameter into "", which skips the
                            // coupon-form block entirely.
                            string MPC = Helpers.Nvl(CApp.GetParam("MPC"), "").ToString();
                            string crediIxsavio = string.Empty;

                            // The lookup reads the order through Program.FrmMainPos, and runs only
                            // when its header has a non-zero document.
                            if (Program.FrmMainPos != null && Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS.Count > 0
                                && Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO != 0)
                            {
                                QueryParams param3 = new QueryParams();
                                param3.AddReplaceParam("pDOCUMENTO", Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                                crediIxsavio = CApp.bll.GetSingleValue("C_PagaPelroTra", param3, "PDV").ToString();
                            }

                            if (MPC != "")
                            {
                                // The coupon form opens only when MPC is 1, the option is not "D",
                                // and C_PagaPelroTra returned a non-empty value. The lookup runs
                                // only for a non-zero document.
                                if (Int32.Parse(MPC) == 1 && Program.opcion != "D" && crediIxsavio != string.Empty)
                                {
                                    // The coupon form is built fresh on each call, and the using
                                    // block disposes it once the modal dialog closes.
                                    using (FrmValCupon frm = new FrmValCupon())
                                        frm.ShowDialog();
                                }
                            }

                            //porte que segun el parametro nos pide el pin de autorizacion;

                            MPC = Helpers.Nvl(CApp.GetParam("PAMP"), "").ToString();

                            // MPC now holds the PAMP parameter; a value of 1, outside option "D",
                            // shows the FrmMensaje PIN form before payment.
                            if (MPC != "")
                            {
                                if (Int32.Parse(MPC) == 1 && Program.opcion != "D")
                                {
                                    FrmMensaje Pin = new FrmMensaje();
                                    Pin.ShowDialog();
                                }
                            }

                            // The WMS_F_DEVTODOPTS query runs only when Program.opcion is "D",
                            // because the && short-circuits. A result of 1 sends the order to the
                            // refund-type dialog instead of payment.
                            QueryParams FFIS = new QueryParams();
                            FFIS.AddReplaceParam("PEDIDO", Order.ToString());
                            if (Program.opcion == "D" && Convert.ToInt32(CApp.bll.GetSingleValue("WMS_F_DEVTODOPTS", FFIS, "PDV")) == 1)
                            {
                                if (refType == null) refType = new dlgRefundType();
                                refType.ShowDialog(this);
                            }
                            else
                            {
                                // Only totals of zero or more reach here, since negative totals
                                // were handled above. Under MAFD "2" a zero total is refused;
                                // under other MAFD values a zero total still opens payments.
                                if (Program.MAFD == "2" && DsPedido.WMS_DOCUMENTOS[0].TOTAL == 0)
                                    CApp.ShowMessage("La factura o devolución debe ser por un monto mayor a cero", "Cobrar / Liquidar", true);
                                else
                                {
                                    try
                                    {
                                        // The payments form is cached in pmt. If showing it throws
                                        // ObjectDisposedException or InvalidOperationException,
                                        // the field is cleared without a message, so the next call
                                        // builds a fresh form.
                                        if (pmt == null)
                                            pmt = new frmPayments();

                                        // Gift card, Id_March and the association payment type
                                        // (set by btnPedidosGrabados_Click) are copied in before
                                        // Init, so Init sees the current values.
                                        pmt.GiftCard = this.GiftCard;
                                        pmt.Id_March = this.Id_March;

                                        pmt.TipoPagoAsociacion = vTipoPago;

                                        pmt.Init();
                                        pmt.ShowDialog(this);
                                    }
                                    catch (ObjectDisposedException)
                                    {
                                        pmt = null;
                                    }
                                    catch (InvalidOperationException)
                                    {
                                        pmt = null;
                                    }
                                    // The display total is refreshed whether the payments form
                                    // closed normally or threw.
                                    if (DsPedido != null && DsPedido.TDA_DATOS_DOCUMENTO.Rows.Count > 0)
                                    {
                                        pos.ctlAddSkus1.Total = DsPedido.TDA_DATOS_DOCUMENTO.Rows[0].ItemArray[7].ToString();
                                    }
                                    else
                                    {
                                        pos.ctlAddSkus1.Total = string.Empty;
                                    }
                                    mBloquear_Funcionalidad();
                                }
                            }

                        }
                    }
                }
            } else
                CApp.ShowMessage("No ha ingresado ningún producto al pedido", "Facturación", true);
        }

        /// <summary>
        /// Saves the order with GuardarPedido and starts a new one with newOrder, then clears the
        /// in-memory socio and resets the CrediIxsavio flag, its button style and the associations.
        /// The display total is cleared and focus returns to the SKU box even when the order is
        /// empty or access is refused.
        /// </summary>
        private void btnGrabarPedido_Click(object sender, EventArgs e) {
            if (DsPedido.TDA_DETALLE_PEDIDO.Count > 0) {
                if (CApp.ValidateAccess("SaveOrder", "Guardar Pedido")) {
                    QueryParams param = new QueryParams();
                    param.AddReplaceParam("DOCUMENTO", Order.ToString());
                    CApp.bll.ExecuteSql("GuardarPedido", param, "PDV");
                    
                    newOrder();
                    //BORRAMOS SOCIO PARA QUE NO APAREZCA

                    if (Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS.Count > 0)
                    {
                        // After newOrder, header row 0 belongs to the new order; SOCIO is set to 0
                        // only in the dataset, and no statement is sent here.
                        Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].SOCIO = 0;
                    }


                    //BTN DE CLI CRED
                    clicredie = false;
                    btnCliPelrotra.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;

                    //reseteo asociaciones
                    mReseteoAsociacion();
                }
            } else
                CApp.ShowMessage("No ha ingresado ningún producto al pedido", "Grabar Pedido", true);
	        //Para la pantalla del cliente
            this.pos.ctlAddSkus1.Total = string.Empty;
            
            // Focus goes back to the SKU text box so the cashier can scan the next item at once.
            pos.ActiveControl = pos.ctlAddSkus1;
            pos.ctlAddSkus1.txtSku.Focus();

        }

        /// <summary>
        /// Opens the saved-orders form under a wait cursor, then reads DsPedido to restore the
        /// association payment type and the CrediIxsavio marker for whichever order is loaded once
        /// Init returns.
        /// </summary>
        public void btnPedidosGrabados_Click(object sender, EventArgs e) {
            if (CApp.ValidateAccess("SavedOrders", "Pedidos Grabados")) {

                // Setting option "P" means the checks for option "D" in facturar do not fire until
                // the option is set again elsewhere.
                Program.opcion = "P";

                Cursor cursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                try {
                    frmSavedOrders frm = (frmSavedOrders)CApp.CreateForm(typeof(frmSavedOrders), "", true, (object[])null, true);
                    if (frm != null) frm.Init();


                    //Reviso si esta nota tiene el tipo de pago de de asociado
                    try
                    {
                        // The catch below wraps both blocks. A DBNull TIPO_PAGO is tested before
                        // the typed getter is read, so the CrediIxsavio check after it still runs.
                        // Note that this handler only sets the association
                        // and CrediIxsavio flags and never clears them.
                        if (DsPedido != null && DsPedido.WMS_DOCUMENTOS.Count > 0 && DsPedido.WMS_DOCUMENTOS[0]["TIPO_PAGO"] != DBNull.Value && DsPedido.WMS_DOCUMENTOS[0].TIPO_PAGO != null)
                        {
                            vAsociacion = true;

                            // TIPO_PAGO maps "CO" to Comercial and "CR" to Credomatic; any other
                            // non-null code, such as "XX", maps to CreaEMPRESA. facturar later
                            // hands vTipoPago to the payments form.
                            vTipoPago =

                                (DsPedido.WMS_DOCUMENTOS[0].TIPO_PAGO == "CO" ? FrmOpcGrupoPago.eTipoPago.Comercial
                                : (DsPedido.WMS_DOCUMENTOS[0].TIPO_PAGO == "CR" ? FrmOpcGrupoPago.eTipoPago.Credomatic
                                : FrmOpcGrupoPago.eTipoPago.CreaEMPRESA));

                            // The yellow, simple-bordered button shows the cashier that an
                            // association payment type is active.
                            btnAsociaciones.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
                            btnAsociaciones.Appearance.BackColor = Color.FromKnownColor(KnownColor.Yellow);
                        }

                        //validar si pedido tiene credieko 

                        if (DsPedido != null && DsPedido.WMS_DOCUMENTOS.Count > 0)
                        {
                            QueryParams param = new QueryParams();


                            // This is the same C_PagaPelroTra query facturar uses for the coupon
                            // form. Here a non-empty result marks the order as CrediIxsavio and
                            // highlights its button.
                            param.AddReplaceParam("pDOCUMENTO", Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                            string valCredieko = CApp.bll.GetSingleValue("C_PagaPelroTra", param, "PDV").ToString();
                            if (valCredieko != "")
                            {
                                clicredie = true;
                                btnCliPelrotra.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
                                btnCliPelrotra.Appearance.BackColor = Color.FromKnownColor(KnownColor.Yellow);
                            }

                        }
                    }
                    catch (System.Data.StrongTypingException)
                    {
                        //No hace nada
                    }
                }

                finally {
                    // The finally block restores the cursor even when CreateForm, Init or a query
                    // throws.
                    Cursor.Current = cursor;
                }
            }
        }

        /// <summary>
        /// Permission is checked before the order is tested, unlike most handlers here. The
        /// financing form opens only for an order with lines.
        /// </summary>
        private void btnCreditCardPct_Click(object sender, EventArgs e) {
            if (CApp.ValidateAccess("CreditCardCharges", "Financiamiento y Recargos")) {
                if (DsPedido.TDA_DETALLE_PEDIDO.Count > 0) {
                    frmFinanciamiento frm = (frmFinanciamiento)CApp.CreateForm(typeof(frmFinanciamiento), true);
                } else
                    CApp.ShowMessage("No ha ingresado ningún producto al pedido", "Financiamiento", true);
            }
        }

        /// <summary>
        /// Toggles tax exemption. Turning it off changes only the flag and button style, and no
        /// statement runs. Turning it on with an empty order keeps the flag set without opening a
        /// dialog. With lines, confirming the dialog removes the tax and stores the certificate,
        /// while cancelling reverts the flag and style.
        /// </summary>
        private void btnNoTaxes_Click(object sender, EventArgs e) {
            if (btnNoTaxes.Enabled) {
                if (CApp.ValidateAccess("NoTaxes", "Exento Impuesto")) {
                    if (notaxesEnabled) {
                        notaxesEnabled = false;
                        btnNoTaxes.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
                    }else {
                        notaxesEnabled = true;
                        btnNoTaxes.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
                        btnNoTaxes.Appearance.BackColor = Color.FromKnownColor(KnownColor.Yellow);

                        if (DsPedido.TDA_DETALLE_PEDIDO.Count > 0) {
                            // The exemption dialog is created once and kept in dlg for later
                            // calls.
                            if (dlg == null) dlg = new DlgExentoImpuesto();
                            dlg.ShowDialog(this);
                            if (dlg.DialogResult == DialogResult.OK) {
                                QueryParams p = new QueryParams();
                                p.AddReplaceParam("DOCUMENTO", Order.ToString());
                                CApp.bll.ExecuteSql("QuitarImpuesto", p, "PDV");

                                // The same QueryParams is reused, so ConstanciaExencion receives
                                // both DOCUMENTO and CONSTANCIA.
                                p.AddReplaceParam("CONSTANCIA", dlg.TxtConstancia.Text);
                                CApp.bll.ExecuteSql("ConstanciaExencion", p, "PDV");

                                // RefreshData reloads the order so the removed tax shows in the
                                // grid.
                                RefreshData();
                            }else {
                                notaxesEnabled = false;
                                btnNoTaxes.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Works on the focused grid row. Lines whose SKU equals the SPIV or SPIC parameter are
        /// refused, then negative quantities (returns) are refused, and only after that is
        /// permission checked. The order is reloaded after the line-properties form closes.
        /// </summary>
        public void btnDatosLinea_Click(object sender, EventArgs e) {
            if (DsPedido.TDA_DETALLE_PEDIDO.Count > 0) {

                string sku = pos.ctlDetail1.bgvDetail.GetFocusedRowCellValue("SKU").ToString();
                if (sku == Helpers.ObjToStr(CApp.GetParam("SPIV")) || sku == Helpers.ObjToStr(CApp.GetParam("SPIC"))) {
                    CApp.ShowMessage("No se puede consultar datos de la línea de un certificado de regalo", "Datos de la Línea", true);
                } else {
                    decimal cantidad = Convert.ToDecimal(pos.ctlDetail1.bgvDetail.GetFocusedRowCellValue("CANTIDAD"));
                    if (cantidad < 0) {
                        CApp.ShowMessage("No se puede consultar datos de la línea de una devolución", "Datos de la Línea", true);
                    } else if (CApp.ValidateAccess("LineProperties", "Datos de la Línea")) {
                        FrmLineProperties frm = new FrmLineProperties();
                        frm.Init();
                        frm.ShowDialog(this);
                        RefreshData();
                    }
                }
            } else
                CApp.ShowMessage("No ha ingresado ningún producto al pedido", "Datos de la Línea", true);
        }

        private void btnConsultaP_Click(object sender, EventArgs e)
        {
            if (CApp.ValidateAccess("PricesConsole", "Consulta de Productos"))
            {
                // Mode 1 is passed to the prices console in both branches. When the order has
                // lines, the focused row's SKU_ALTERNO is passed as well.
                int flag = 1;
                if (DsPedido.TDA_DETALLE_PEDIDO.Count > 0)
                {
                    string sku = pos.ctlDetail1.bgvDetail.GetFocusedRowCellValue("SKU_ALTERNO").ToString();

                    frmPricesConsole frm1 = new frmPricesConsole();
                    frm1.Init(flag, sku);
                    frm1.ShowDialog(this);
                    // Focus returns to the SKU control after the console closes.
                    pos.ctlAddSkus1.Focus();
                }
                else
                {
                    frmPricesConsole frm1 = new frmPricesConsole();
                    frm1.Init(flag);
                    frm1.ShowDialog(this);
                    pos.ctlAddSkus1.Focus();
                }
            }
        }

        private void dockPanel3_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Company-cash receipt reads the order through Program.FrmMainPos. The dialog is built
        /// with the parameterless constructor, and its caption is set before Init.
        /// </summary>
        private void btnEfectivoEmpresa_Click(object sender, EventArgs e) {
            if (Program.FrmMainPos.DsPedido.TDA_DETALLE_PEDIDO.Count > 0) {
                if (CApp.ValidateAccess("RecEfectivoEmpresa", "Recepcion Efectivo Empresa")) {
                    // Fully qualified: the one dlgEfectivoEmpresa stands in the Discounts
                    // namespace, and serves the price list and the observations too.
                    RallaTor.Tienda.Dialogs.Discounts.dlgEfectivoEmpresa dlg = new RallaTor.Tienda.Dialogs.Discounts.dlgEfectivoEmpresa();
                    // efectivoEmpresaCaption supplies the name shown, for example "Recepción "
                    // followed by that caption.
                    dlg.lbCaption.Text =string.Format("Recepción {0}", efectivoEmpresaCaption);
                    dlg.Init(); ;
                    dlg.ShowDialog();
                }
            } else
                CApp.ShowMessage(CApp.TraducirPalabra("No se ha ingresado ningún producto al pedido"), efectivoEmpresaCaption, false);
        }

        /// <summary>
        /// Shows the company cash already recorded for the order. The label is filled from the
        /// EfectivoEmpresa query after Init, and the dialog's caption uses the same
        /// efectivoEmpresaCaption.
        /// </summary>
        private void btnConsEfecEmp_Click(object sender, EventArgs e) {
            if (DsPedido.TDA_DETALLE_PEDIDO.Count > 0) {
                if (CApp.ValidateAccess("ConsultaEfectivoEmpresa", "Consulta Efectivo Empresa")) {
                    dlgConsultaEfectivoEmpresa dlg = new dlgConsultaEfectivoEmpresa();
                    dlg.lblCaption.Text = string.Format("Consulta de {0}", efectivoEmpresaCaption);
                    dlg.Init();
                    QueryParams param = new QueryParams();
                    param.AddReplaceParam("DOCUMENTO", Program.FrmMainPos.Order.ToString());
                    // A null query result shows as "0.00" through Nvl.
                    dlg.lblEfectivo.Text = string.Format("Cantidad de {0}: {1}",efectivoEmpresaCaption,Helpers.Nvl(CApp.bll.GetSingleValue("EfectivoEmpresa", param, "PDV"), "0.00").ToString());

                    dlg.ShowDialog();
                }
            } else
                CApp.ShowMessage(CApp.TraducirPalabra("No se ha ingresado ningún producto al pedido"), string.Format(CApp.TraducirPalabra("Consulta de {0}"), efectivoEmpresaCaption), false);
        }

        /// <summary>
        /// Serial numbers are allowed only when the focused line has SITUACION_SKU "1" and
        /// MANEJA_SERIES "S". The DBNull test comes first so a null column shows the no-series
        /// message.
        /// </summary>
        private void btnSeries_Click(object sender, EventArgs e) {
            if (DsPedido.TDA_DETALLE_PEDIDO.Count > 0) {
                if (CApp.ValidateAccess("Series", "Series")) {
                    if (pos.ctlDetail1.bgvDetail.GetFocusedRowCellValue("SITUACION_SKU").ToString() == "1") {
                        if (pos.ctlDetail1.bgvDetail.GetFocusedRowCellValue("MANEJA_SERIES") != DBNull.Value
                            && pos.ctlDetail1.bgvDetail.GetFocusedRowCellValue("MANEJA_SERIES").ToString() == "S") {
                            frmSeries frm = new frmSeries();
                            object[] arrParam = new object[] {
                                pos.ctlDetail1.bgvDetail.GetFocusedRowCellValue("DESCRIPCION"),
                                pos.ctlDetail1.bgvDetail.GetFocusedRowCellValue("CANTIDAD"),
                                pos.ctlDetail1.bgvDetail.GetFocusedRowCellValue("LINEA"),
                                pos.ctlDetail1.bgvDetail.GetFocusedRowCellValue("SITUACION_SKU"),
                                pos.ctlDetail1.bgvDetail.GetFocusedRowCellValue("DOCUMENTO_PADRE3"),
                                pos.ctlDetail1.bgvDetail.GetFocusedRowCellValue("LINEA_PADRE3")
                            };
                            frm.Init(arrParam);
                            frm.ShowDialog();
                        } else
                            CApp.ShowMessage("El producto seleccionado no maneja series", "Series", true);
                    } else
                        CApp.ShowMessage("Para ingresar números de serie el tipo de despacho debe ser automático", "Series", true);
                }
            } else
                CApp.ShowMessage("No se ha ingresado ningún producto al pedido", "Series", true);
        }

        /// <summary>
        /// Turns the order into a quote with TipoDocCotizacion and reloads it, then previews the
        /// "COTI" report. The header and detail sources share one DOCUMENTO parameter set, and the
        /// complementary-description source also gets socio and user.
        /// </summary>
        private void btnCotizacion_Click(object sender, EventArgs e) {
            if (Program.FrmMainPos.DsPedido.TDA_DETALLE_PEDIDO.Count > 0) {
                if (CApp.ValidateAccess("Cotizaciones", "Cotizaciones")) {
                    QueryParams param = new QueryParams();
                    param.AddReplaceParam("DOCUMENTO", Order.ToString());
                    CApp.bll.ExecuteSql("TipoDocCotizacion", param, "PDV");
                    RefreshData();
                    Hashtable arrParams = new Hashtable();
                    arrParams.Add("TDA_V_REP_DOCUMENTOS", param);
                    arrParams.Add("TDA_V_REP_DET_DOCUMENTOS", param);
                    QueryParams parametros = new QueryParams();
                    parametros.AddReplaceParam("DOCUMENTO", Order.ToString());
                    parametros.AddReplaceParam("SOCIO", DsPedido.WMS_DOCUMENTOS[0].SOCIO.ToString());
                    parametros.AddReplaceParam("USUARIO", DsPedido.WMS_DOCUMENTOS[0].USUARIO1);
                    arrParams.Add("DESCRIPCION_COMPLEMENTARIOS", parametros);
                    // SetInfo supplies the base report and code from which the XRBase report is
                    // built; the report also receives the data layer and executable path before it
                    // runs.
                    XRInfo rptVta = XRBase.SetInfo("COTI");
                    XRBase report = new XRBase(rptVta.BaseReport, rptVta.CodeReport);
                    report.Parametros = rptVta;
                    report.BllInstance = CApp.bll;
                    report.ExePath = CApp.ExeDir;
                    report.ExecuteReport(XRExecution.Preview, false, arrParams);
                }
            } else
                CApp.ShowMessage("No se ha ingresado ningún producto al pedido", "Cotizaciones", true);
        }

        private void btnConsFact_Click(object sender, EventArgs e) {
            // Invoice lookup needs only the permission and works without an order in progress.
            if (CApp.ValidateAccess("ConsultaFacturas", "Consulta de Facturas")) {
                frmConsultaFacturas frm = (frmConsultaFacturas)CApp.CreateForm(typeof(frmConsultaFacturas), true);
            }
        }

        /// <summary>
        /// Removes the order's offers with DeleteOfferToDocument and reloads. Focus returns to the
        /// SKU box even when access is refused or the order is empty.
        /// </summary>
        private void btnEliminarOfertas_Click(object sender, EventArgs e) {
            if (CApp.ValidateAccess("EliminarOfertas", "Eliminar Ofertas")) {
                if (DsPedido.TDA_DETALLE_PEDIDO.Count > 0) {
                    QueryParams param = new QueryParams();
                    param.AddReplaceParam("DOCUMENTO", Program.FrmMainPos.Order.ToString());
                    CApp.bll.ExecuteSql("DeleteOfferToDocument", param, "PDV");
                    RefreshData();
                } else
                    CApp.ShowMessage("No ha ingresado ningún producto al pedido", "Ofertas", true);
            }
            pos.ActiveControl = pos.ctlAddSkus1;
            pos.ctlAddSkus1.txtSku.Focus();
        }

        /// <summary>
        /// When the main form is activated while a CApp message box form exists, that form is
        /// brought forward if its IsAccessible flag is set; dat is tried only then, and only when
        /// the message box form is not accessible.
        /// </summary>
        private void frmMainPOS_Activated(object sender, EventArgs e) {
            if (CApp.messageBoxForm != null) {
                if (CApp.messageBoxForm.IsAccessible) CApp.messageBoxForm.Activate();
                else if (dat != null) {
                    if (dat.IsAccessible) dat.Activate();
                }
            }
        }

        
        /// <summary>
        /// Splits the current document with WMS_P_PARTIR_DOCUMENTO, then calls newOrder so the form
        /// no longer shows the split document.
        /// </summary>
        private void btnDivideOrder_Click(object sender, EventArgs e) {
            if (Program.FrmMainPos.DsPedido.TDA_DETALLE_PEDIDO.Count > 0) {
                QueryParams parametros = new QueryParams();
                parametros.AddReplaceParam("DOCUMENTO", Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                CApp.bll.ExecuteSql("WMS_P_PARTIR_DOCUMENTO", parametros, "PDV");
                newOrder();
            } else
                CApp.ShowMessage("No ha ingresado ningún producto al pedido", "Dividir Pedido", true);
        }

        private void btnObservaciones_Click(object sender, EventArgs e) {
            try {
                QueryParams param = new QueryParams();

                // The document number is stored in the shared Helpers.pdocumento before the dialog
                // is created, and read back afterwards to build the update.
                Helpers.pdocumento = Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString();

                dlgObservationPedido dlg = (dlgObservationPedido)CApp.CreateForm(typeof(dlgObservationPedido), true);
                // Observations are saved only when the dialog returns OK; otherwise nothing is
                // written.
                if (dlg.DialogResult == DialogResult.OK) {
                    param.Clear();
                    // The round trip through Convert.ToInt32 passes DOCUMENTO as an integer
                    // string.
                    int Valor = Convert.ToInt32(Helpers.pdocumento);
                    param.AddReplaceParam("DOCUMENTO", Valor.ToString());
                    param.AddReplaceParam("OBSERVACIONES", dlg.txtObservaciones.Text.ToString());
                    CApp.bll.ExecuteSql("ACTUALIZAOBSERVACIONES", param, "PDV");
                }
            } catch {
                // Any exception in the block, such as a missing header row, ends up in this single
                // message.
                CApp.ShowMessage("No ha creado ningún pedido", "Observaciones", true);
            }
        }

        /// <summary>
        /// Opens the price-list dialog for the current order. Whether the list may change depends
        /// on whether the order already has lines.
        /// </summary>
        private void btlListaPrecios_Click(object sender, EventArgs e)
        {
            if (CApp.ValidateAccess("ListaPrecio", "ListaPrecios"))
            {
                Helpers.pdocumento = DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString();
                bool Hab = true;
                decimal linea = 0;

                QueryParams param = new QueryParams();
                param.Clear();
                param.AddReplaceParam("DOCUMENTO", Helpers.pdocumento);
                // LinesDocto returns the order's line count, for example 3 gives Hab true and 0
                // gives Hab false, and Hab is passed to the two-argument dialog constructor.
                linea = Convert.ToDecimal(CApp.bll.GetSingleValue("LinesDocto", param, "PDV"));

                if (linea > 0) Hab = true; else Hab = false;

                // The price-list form of dlgEfectivoEmpresa: the order and whether its list
                // may change.
                RallaTor.Tienda.Dialogs.Discounts.dlgEfectivoEmpresa dlg = new RallaTor.Tienda.Dialogs.Discounts.dlgEfectivoEmpresa(Helpers.pdocumento, Hab);
                dlg.ShowDialog();
            }
        }
    }
}
