/*
 * Modal dialog whose layout is built in this class. Init resets the amount to zero and fills the
 * caption. F12, Enter in the amount box and the Aceptar button all run one validation, which sets
 * DialogResult to OK and closes. Esc or Cancelar set Cancel and close.
 */
using System;
using System.Windows.Forms;
using RallaTor.GUI;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms.Forms
{
    /// <summary>
    /// Opens the cashier's shift (jornada) before billing (frmMainPOS.Init): asks the opening amount of
    /// the till. F12 accepts an amount of zero or more (the caller then runs OpenPOS with it); Esc
    /// cancels, and the billing screen closes.
    /// </summary>
    public class frmOpenPOS : RallaTor.GUI.FormBases.frmBase
    {
        private DevExpress.XtraEditors.LabelControl lblCaption;
        private DevExpress.XtraEditors.LabelControl lblMonto;
        public DevExpress.XtraEditors.TextEdit txtMonto;
        private DevExpress.XtraEditors.SimpleButton btnAceptar;
        private DevExpress.XtraEditors.SimpleButton btnCancelar;

        public frmOpenPOS()
        {
            InitializeComponent();
            CApp.TraducirForm(this);
        }

        /// <summary>Starts with an amount of zero and names the cashier and the till.</summary>
        public override void Init(object[] pArgs)
        {
            // base.Init runs first; the fields set after it override whatever it may have set.
            base.Init(pArgs);
            txtMonto.EditValue = 0m;
            lblCaption.Text = string.Format("Apertura de jornada - Cajero: {0}, Caja: {1}", CApp.usuario, Program.Caja);
            // Resets DialogResult, so a form reused after an earlier OK or Cancel starts
            // undecided.
            DialogResult = DialogResult.None;
        }

        private void InitializeComponent()
        {
            this.lblCaption = new DevExpress.XtraEditors.LabelControl();
            this.lblMonto = new DevExpress.XtraEditors.LabelControl();
            this.txtMonto = new DevExpress.XtraEditors.TextEdit();
            this.btnAceptar = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancelar = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblCaption
            // 
            this.lblCaption.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblCaption.Appearance.Options.UseFont = true;
            this.lblCaption.Location = new System.Drawing.Point(12, 12);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Text = "Apertura de jornada";
            // 
            // lblMonto
            // 
            this.lblMonto.Location = new System.Drawing.Point(12, 48);
            this.lblMonto.Name = "lblMonto";
            this.lblMonto.Text = "Monto de apertura";
            // 
            // txtMonto
            // 
            this.txtMonto.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold);
            this.txtMonto.Location = new System.Drawing.Point(130, 40);
            this.txtMonto.Name = "txtMonto";
            this.txtMonto.Properties.Mask.EditMask = "n2";
            this.txtMonto.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtMonto.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtMonto.Size = new System.Drawing.Size(200, 32);
            this.txtMonto.TabIndex = 0;
            this.txtMonto.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMonto_KeyPress);
            // 
            // btnAceptar
            // 
            this.btnAceptar.AllowFocus = false;
            this.btnAceptar.Location = new System.Drawing.Point(130, 86);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(96, 30);
            this.btnAceptar.Text = "[F12] Aceptar";
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.AllowFocus = false;
            this.btnCancelar.Location = new System.Drawing.Point(234, 86);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(96, 30);
            this.btnCancelar.Text = "[Esc] Cancelar";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // frmOpenPOS
            // 
            this.ClientSize = new System.Drawing.Size(344, 128);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.txtMonto);
            this.Controls.Add(this.lblMonto);
            this.Controls.Add(this.lblCaption);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOpenPOS";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Apertura de Jornada";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmOpenPOS_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void frmOpenPOS_KeyDown(object sender, KeyEventArgs e)
        {
            // Only a bare F12 or Esc acts. With Shift, Ctrl or Alt held, the key is ignored here.
            if (e.Modifiers != Keys.None) return;
            if (e.KeyCode == Keys.F12)
            {
                // Marking the key handled keeps the focused control from also processing it.
                e.Handled = true;
                btnAceptar_Click(null, null);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                btnCancelar_Click(null, null);
            }
        }

        private void txtMonto_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter is caught in the amount box's KeyPress rather than in the form's KeyDown, so
            // it only accepts while the amount box has focus.
            if (e.KeyChar == (char)Keys.Enter)
            {
                e.Handled = true;
                btnAceptar_Click(null, null);
            }
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            // DoValidate commits the text still being typed into EditValue before it is read.
            txtMonto.DoValidate();
            decimal monto;
            try
            {
                // Nvl turns a null EditValue into 0, so an untouched box opens the shift with
                // zero. A value that cannot be converted becomes -1 and is rejected by the check
                // below.
                monto = Convert.ToDecimal(Helpers.Nvl(txtMonto.EditValue, 0));
            }
            catch (FormatException)
            {
                monto = -1;
            }
            // Zero is allowed and negatives are refused. For example, 0.00 is accepted and -5.00
            // shows the message and keeps the form open.
            if (monto < 0)
            {
                CApp.ShowMessage("El monto de apertura debe ser un número mayor o igual a cero", "Apertura de Jornada", true);
                txtMonto.Focus();
                return;
            }
            // Stores the validated decimal back, so the caller reads a number from txtMonto.
            txtMonto.EditValue = monto;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
