/*
 * Takes the kind of gift certificate and its amount, then adds the certificate product to the open
 * order. The radio group decides whether a card number is asked, and F12 and Esc stand for accept
 * and cancel. Accept checks, in order: the amount, the card number, the order's Negative state and
 * the SPIV parameter. Only a successful AgregarSku records the card and closes with OK.
 */
using System;
using System.Windows.Forms;
using RallaTor.GUI;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms.Forms.GiftCard
{
    /// <summary>
    /// Issue of a gift certificate (frmMainPOS, F9): the cashier chooses a paper certificate or a gift
    /// card and its amount; F12 adds the gift-certificate product (parameter SPIV) at that amount to
    /// the order. For a gift card its number is asked and kept in GiftCard, which the billing screen
    /// hands to payments (the card is activated at invoicing); a paper certificate leaves GiftCard
    /// empty. Esc closes with nothing added.
    /// </summary>
    public class FrmOpciones : Form
    {
        private DevExpress.XtraEditors.RadioGroup rgOpcion;
        private DevExpress.XtraEditors.LabelControl lblMonto;
        private DevExpress.XtraEditors.TextEdit txtMonto;
        private DevExpress.XtraEditors.LabelControl lblTarjeta;
        private DevExpress.XtraEditors.TextEdit txtTarjeta;
        private DevExpress.XtraEditors.SimpleButton btnAceptar;
        private DevExpress.XtraEditors.SimpleButton btnCancelar;

        /// <summary>The number of the gift card issued; empty for a paper certificate or when nothing was issued.</summary>
        public string GiftCard = string.Empty;

        public FrmOpciones()
        {
            InitializeComponent();
            CApp.TraducirForm(this);
            // The form starts on the paper certificate. Changing EditValue runs
            // rgOpcion_EditValueChanged, which keeps the card box disabled and empty.
            rgOpcion.EditValue = "C";
        }

        private void InitializeComponent()
        {
            this.rgOpcion = new DevExpress.XtraEditors.RadioGroup();
            this.lblMonto = new DevExpress.XtraEditors.LabelControl();
            this.txtMonto = new DevExpress.XtraEditors.TextEdit();
            this.lblTarjeta = new DevExpress.XtraEditors.LabelControl();
            this.txtTarjeta = new DevExpress.XtraEditors.TextEdit();
            this.btnAceptar = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancelar = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // rgOpcion
            // 
            this.rgOpcion.Location = new System.Drawing.Point(12, 12);
            this.rgOpcion.Name = "rgOpcion";
            this.rgOpcion.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("C", "Certificado de Regalo"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("T", "Tarjeta de Regalo")});
            this.rgOpcion.Size = new System.Drawing.Size(330, 30);
            this.rgOpcion.TabIndex = 0;
            this.rgOpcion.EditValueChanged += new System.EventHandler(this.rgOpcion_EditValueChanged);
            // 
            // lblMonto
            // 
            this.lblMonto.Location = new System.Drawing.Point(12, 58);
            this.lblMonto.Name = "lblMonto";
            this.lblMonto.Text = "Monto";
            // 
            // txtMonto
            // 
            this.txtMonto.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.txtMonto.Location = new System.Drawing.Point(130, 52);
            this.txtMonto.Name = "txtMonto";
            this.txtMonto.Properties.Mask.EditMask = "n2";
            this.txtMonto.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtMonto.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtMonto.Size = new System.Drawing.Size(212, 26);
            this.txtMonto.TabIndex = 1;
            // 
            // lblTarjeta
            // 
            this.lblTarjeta.Location = new System.Drawing.Point(12, 92);
            this.lblTarjeta.Name = "lblTarjeta";
            this.lblTarjeta.Text = "Número de tarjeta";
            // 
            // txtTarjeta
            // 
            this.txtTarjeta.Enabled = false;
            this.txtTarjeta.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.txtTarjeta.Location = new System.Drawing.Point(130, 86);
            this.txtTarjeta.Name = "txtTarjeta";
            this.txtTarjeta.Properties.MaxLength = 30;
            this.txtTarjeta.Size = new System.Drawing.Size(212, 26);
            this.txtTarjeta.TabIndex = 2;
            // 
            // btnAceptar
            // 
            this.btnAceptar.AllowFocus = false;
            this.btnAceptar.Location = new System.Drawing.Point(142, 124);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(96, 30);
            this.btnAceptar.Text = "[F12] Aceptar";
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.AllowFocus = false;
            this.btnCancelar.Location = new System.Drawing.Point(246, 124);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(96, 30);
            this.btnCancelar.Text = "[Esc] Cancelar";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // FrmOpciones
            // 
            this.ClientSize = new System.Drawing.Size(354, 166);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.txtTarjeta);
            this.Controls.Add(this.lblTarjeta);
            this.Controls.Add(this.txtMonto);
            this.Controls.Add(this.lblMonto);
            this.Controls.Add(this.rgOpcion);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmOpciones";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Emitir Certificado de Regalo";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmOpciones_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void rgOpcion_EditValueChanged(object sender, EventArgs e)
        {
            // The card box is active only for "T". Switching back to "C" clears any number typed,
            // so a paper certificate never carries one.
            txtTarjeta.Enabled = Helpers.ObjToStr(rgOpcion.EditValue) == "T";
            if (!txtTarjeta.Enabled)
                txtTarjeta.Text = string.Empty;
        }

        private void FrmOpciones_KeyDown(object sender, KeyEventArgs e)
        {
            // Only F12 or Esc pressed alone act; with a modifier held, the key passes on
            // untouched.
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
            // This commits the typed text to EditValue before it is read.
            txtMonto.DoValidate();
            // An empty amount reads as 0 and is refused below, as is any negative amount.
            decimal monto = Convert.ToDecimal(Helpers.Nvl(txtMonto.EditValue, 0m));
            if (monto <= 0)
            {
                CApp.ShowMessage("El monto debe ser mayor a cero", Text, true);
                txtMonto.Focus();
                return;
            }
            bool tarjeta = Helpers.ObjToStr(rgOpcion.EditValue) == "T";
            string numero = Helpers.ObjToStr(txtTarjeta.Text).Trim();
            if (tarjeta && numero == string.Empty)
            {
                CApp.ShowMessage("Ingrese el número de la tarjeta de regalo", Text, true);
                txtTarjeta.Focus();
                return;
            }
            // The message ties Negative to a return, and the issue is refused in that state.
            if (Program.FrmMainPos.pos.ctlAddSkus1.Negative)
            {
                CApp.ShowMessage("No se puede emitir un certificado de regalo en una devolución", Text, true);
                return;
            }
            string sku = Helpers.ObjToStr(CApp.GetParam("SPIV"));
            if (sku == string.Empty)
            {
                CApp.ShowMessage("No está definido el producto de certificado de regalo (SPIV)", Text, true);
                return;
            }

            // One unit is added at the entered price. If AgregarSku reports failure, nothing is
            // recorded and the form stays open for another try.
            if (Program.FrmMainPos.pos.ctlAddSkus1.AgregarSku(sku, 1, monto, null))
            {
                if (tarjeta)
                {
                    // The order's gift cards are activated at the points service when it is invoiced
                    // (frmPayments, GiftCards).
                    QueryParams qp = new QueryParams();
                    // The card row is keyed by the document number of the first WMS_DOCUMENTOS
                    // row. It is written only after the product was added.
                    qp.AddReplaceParam("pDOCPEDIDO", Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                    qp.AddReplaceParam("pTARJETA", numero);
                    // Invariant culture keeps a dot as the decimal separator whatever the local
                    // settings, so 1500.50 is sent as "1500.50".
                    qp.AddReplaceParam("pMONTO", monto.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    CApp.bll.ExecuteSql("GiftCardPedido", qp, "PDV");
                }
                GiftCard = tarjeta ? numero : string.Empty;
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // Cleared so that a cancelled dialog never reports a card.
            GiftCard = string.Empty;
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
