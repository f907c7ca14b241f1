/*
 * Redeems a typed voucher number against the order open in the main POS form. Enter runs Buscar
 * only to preview the voucher, while F12 or Aceptar runs Buscar again and then adds the discount
 * line. Buscar leaves the fetched voucher in dsVale and its worth in valor, and btnAceptar_Click
 * reads both right after a successful Buscar. Init resets the dataset and the fields each time the
 * dialog is reused.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RallaTor.GUI;
using RallaTor.Utils;
using RallaTor.Model.PDV;

namespace RallaTor.Tienda.Dialogs.Refunds
{
    /// <summary>
    /// Redeems a voucher or gift certificate on the open order (frmMainPOS, F8): the number typed is
    /// looked up (it must be active, not expired and not already in the order), and F12 adds it to the
    /// order as a line of the gift-certificate product (parameter SPIV) of minus its value, tied to the
    /// voucher (VALE). A voucher of a product is worth that product's price in the order, and needs the
    /// product in it. The voucher goes into the billing screen's DsVale, cashed ("C"), which billing
    /// saves with the invoice.
    /// </summary>
    public class dlgCoupon : RallaTor.GUI.FormBases.frmBase
    {
        private DevExpress.XtraEditors.LabelControl lblVale;
        private DevExpress.XtraEditors.TextEdit txtVale;
        private DevExpress.XtraEditors.LabelControl lblDetalle;
        private DevExpress.XtraEditors.SimpleButton btnAceptar;
        private DevExpress.XtraEditors.SimpleButton btnCancelar;
        /// <summary>
        /// Holds the rows fetched by the last Buscar; it is cleared at the start of every search,
        /// and only the first row is ever used.
        /// </summary>
        private DsPDV dsVale = new DsPDV();
        /// <summary>
        /// Neither Init nor a failed search resets this, so it is trustworthy only right after
        /// Buscar returns true.
        /// </summary>
        private decimal valor = 0;

        public dlgCoupon()
        {
            InitializeComponent();
            CApp.TraducirForm(this);
        }

        public override void Init(object[] pArgs)
        {
            base.Init(pArgs);
            dsVale.Clear();
            txtVale.Text = string.Empty;
            lblDetalle.Text = string.Empty;
        }

        private void InitializeComponent()
        {
            this.lblVale = new DevExpress.XtraEditors.LabelControl();
            this.txtVale = new DevExpress.XtraEditors.TextEdit();
            this.lblDetalle = new DevExpress.XtraEditors.LabelControl();
            this.btnAceptar = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancelar = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblVale
            // 
            this.lblVale.Location = new System.Drawing.Point(12, 18);
            this.lblVale.Name = "lblVale";
            this.lblVale.Text = "Número de vale / certificado";
            // 
            // txtVale
            // 
            this.txtVale.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.txtVale.Location = new System.Drawing.Point(170, 12);
            this.txtVale.Name = "txtVale";
            this.txtVale.Size = new System.Drawing.Size(200, 26);
            this.txtVale.TabIndex = 0;
            this.txtVale.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVale_KeyPress);
            // 
            // lblDetalle
            // 
            this.lblDetalle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDetalle.Location = new System.Drawing.Point(12, 48);
            this.lblDetalle.Name = "lblDetalle";
            this.lblDetalle.Size = new System.Drawing.Size(358, 40);
            // 
            // btnAceptar
            // 
            this.btnAceptar.AllowFocus = false;
            this.btnAceptar.Location = new System.Drawing.Point(170, 96);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(96, 30);
            this.btnAceptar.Text = "[F12] Aceptar";
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.AllowFocus = false;
            this.btnCancelar.Location = new System.Drawing.Point(274, 96);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(96, 30);
            this.btnCancelar.Text = "[Esc] Cancelar";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // dlgCoupon
            // 
            this.ClientSize = new System.Drawing.Size(384, 138);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.lblDetalle);
            this.Controls.Add(this.txtVale);
            this.Controls.Add(this.lblVale);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgCoupon";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Canje de Vale / Certificado de Regalo";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dlgCoupon_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Looks the voucher up and checks it against the order; true (with its value in valor) when it
        /// can be redeemed.
        /// </summary>
        private bool Buscar()
        {
            string vale = Helpers.ObjToStr(txtVale.Text).Trim();
            lblDetalle.Text = string.Empty;
            dsVale.Clear();
            if (vale == string.Empty)
            {
                txtVale.Focus();
                return false;
            }

            // Both a document header and at least one line are needed, because the value check
            // below compares against WMS_DOCUMENTOS[0].TOTAL.
            DsPDV pedido = Program.FrmMainPos.DsPedido;
            if (pedido.WMS_DOCUMENTOS.Count == 0 || pedido.TDA_DETALLE_PEDIDO.Count == 0)
            {
                CApp.ShowMessage("No ha ingresado ningún producto al pedido", Text, true);
                return false;
            }
            // Redemption is refused while the add-products control is in Negative mode.
            if (Program.FrmMainPos.pos.ctlAddSkus1.Negative)
            {
                CApp.ShowMessage("No se puede canjear un vale en una devolución", Text, true);
                return false;
            }

            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("VALE", vale);
            // FillByValeCanje is queried with the VALE parameter, and the result is merged into
            // the just-cleared dsVale.
            Helpers.Merge(CApp.bll.getTypedDataSet(typeof(DsPDV), dsVale.DOC_VALES.TableName, qp, "FillByValeCanje"), dsVale);
            if (dsVale.DOC_VALES.Count == 0)
            {
                CApp.ShowMessage("El vale o certificado de regalo no existe", Text, true);
                return false;
            }
            DsPDV.DOC_VALESRow row = dsVale.DOC_VALES[0];
            if (Helpers.ObjToStr(row["ESTADO"]) != "A")
            {
                CApp.ShowMessage("El vale o certificado de regalo no está disponible para canje", Text, true);
                return false;
            }
            // Only dates strictly before today fail, so a voucher that expires today can still be
            // redeemed; a null VENCE_EL never expires.
            if (row["VENCE_EL"] != DBNull.Value && row.VENCE_EL < DateTime.Today)
            {
                CApp.ShowMessage(CApp.TraducirPalabra("La fecha de vencimiento del vale/certificado de regalo fue el ") + row.VENCE_EL.ToShortDateString(), Text, false);
                return false;
            }
            // The voucher number goes unquoted into both filters; a match in the main form's
            // DsVale or in an order line's VALE column blocks a second redemption in the same
            // order.
            if (Program.FrmMainPos.DsVale.DOC_VALES.Select("VALE = " + row["VALE"]).Length > 0
                || pedido.TDA_DETALLE_PEDIDO.Select("VALE = " + row["VALE"]).Length > 0)
            {
                CApp.ShowMessage("El vale ya fue canjeado en este pedido", Text, true);
                return false;
            }

            if (row["SKU"] != DBNull.Value)
            {
                // A voucher of a product is worth that product's price in this order.
                DataRow[] lineas = pedido.TDA_DETALLE_PEDIDO.Select("SKU = " + row["SKU"] + " AND CANTIDAD > 0");
                if (lineas.Length == 0)
                {
                    CApp.ShowMessage("El producto del certificado de regalo no existe dentro del pedido", Text, true);
                    return false;
                }
                // The first line with that SKU and a positive quantity sets the value; for
                // example, a line priced 25.00 gives valor 25.00, and a null PRECIO becomes 0,
                // which the next check rejects.
                valor = Convert.ToDecimal(Helpers.Nvl(lineas[0]["PRECIO"], 0));
            }
            else
                valor = Convert.ToDecimal(Helpers.Nvl(row["MONTO"], 0));

            // This catches a zero or null MONTO as well as a zero price.
            if (valor <= 0)
            {
                CApp.ShowMessage("El vale o certificado de regalo no tiene saldo", Text, true);
                return false;
            }
            // With an order total of 80, a voucher worth 100 is rejected, while one worth exactly
            // 80 passes.
            if (valor > pedido.WMS_DOCUMENTOS[0].TOTAL)
            {
                CApp.ShowMessage("El valor del vale es mayor al total del pedido", Text, true);
                return false;
            }
            lblDetalle.Text = string.Format(CApp.TraducirPalabra("Valor: {0:n2}"), valor)
                + (row["VENCE_EL"] != DBNull.Value ? string.Format(CApp.TraducirPalabra(", vence el {0}"), row.VENCE_EL.ToShortDateString()) : string.Empty);
            return true;
        }

        private void txtVale_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Marking the key handled keeps Enter from reaching the text box; the voucher is
                // only previewed here, not added.
                e.Handled = true;
                Buscar();
            }
        }

        private void dlgCoupon_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see these keys before the focused control does;
            // combinations with Ctrl, Alt or Shift are ignored.
            if (e.Modifiers != Keys.None) return;
            if (e.KeyCode == Keys.F12)
            {
                e.Handled = true;
                btnAceptar_Click(null, null);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                btnCancelar_Click(null, null);
            }
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            // Buscar runs again so that text edited after the preview is checked again and dsVale
            // and valor match what is typed now.
            if (!Buscar())
                return;

            string sku = Helpers.ObjToStr(CApp.GetParam("SPIV"));
            if (sku == string.Empty)
            {
                CApp.ShowMessage("No está definido el producto de certificado de regalo (SPIV)", Text, true);
                return;
            }
            DsPDV.DOC_VALESRow row = dsVale.DOC_VALES[0];
            // The line has quantity 1 and price -valor, tied to the voucher, so a voucher worth 25
            // adds -25; if AgregarSku fails, the dialog stays open and nothing is merged.
            if (Program.FrmMainPos.pos.ctlAddSkus1.AgregarSku(sku, 1, -valor, row.VALE))
            {
                row.ESTADO = "C";
                row.MODIFICADO_POR = CApp.usuario;
                // The merge comes after the status change so the main form's copy carries ESTADO
                // "C" and the user.
                Program.FrmMainPos.DsVale.Merge(dsVale);
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
