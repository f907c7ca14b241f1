namespace RallaTor.Tienda.Dialogs.Refunds
{
    partial class dlgGiftCard
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblTitulo = new DevExpress.XtraEditors.LabelControl();
            this.lblValeOriginalCaption = new DevExpress.XtraEditors.LabelControl();
            this.lblValeOriginal = new DevExpress.XtraEditors.LabelControl();
            this.lblSaldoCaption = new DevExpress.XtraEditors.LabelControl();
            this.lblSaldo = new DevExpress.XtraEditors.LabelControl();
            this.btnAceptar = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancelar = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblTitulo
            // 
            this.lblTitulo.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold);
            this.lblTitulo.Appearance.Options.UseFont = true;
            this.lblTitulo.Location = new System.Drawing.Point(12, 12);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Text = "Se generará un nuevo vale por el saldo";
            // 
            // lblValeOriginalCaption
            // 
            this.lblValeOriginalCaption.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this.lblValeOriginalCaption.Appearance.Options.UseFont = true;
            this.lblValeOriginalCaption.Location = new System.Drawing.Point(12, 56);
            this.lblValeOriginalCaption.Name = "lblValeOriginalCaption";
            this.lblValeOriginalCaption.Text = "Vale canjeado:";
            // 
            // lblValeOriginal
            // 
            this.lblValeOriginal.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblValeOriginal.Appearance.Options.UseFont = true;
            this.lblValeOriginal.Location = new System.Drawing.Point(200, 56);
            this.lblValeOriginal.Name = "lblValeOriginal";
            // 
            // lblSaldoCaption
            // 
            this.lblSaldoCaption.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this.lblSaldoCaption.Appearance.Options.UseFont = true;
            this.lblSaldoCaption.Location = new System.Drawing.Point(12, 88);
            this.lblSaldoCaption.Name = "lblSaldoCaption";
            this.lblSaldoCaption.Text = "Saldo del nuevo vale:";
            // 
            // lblSaldo
            // 
            this.lblSaldo.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblSaldo.Appearance.Options.UseFont = true;
            this.lblSaldo.Location = new System.Drawing.Point(200, 88);
            this.lblSaldo.Name = "lblSaldo";
            // 
            // btnAceptar
            // 
            this.btnAceptar.Location = new System.Drawing.Point(238, 132);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(150, 32);
            this.btnAceptar.TabIndex = 0;
            this.btnAceptar.Text = "Aceptar";
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(12, 132);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(150, 32);
            this.btnCancelar.TabIndex = 1;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // dlgGiftCard
            // 
            this.AcceptButton = this.btnAceptar;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new System.Drawing.Size(400, 176);
            this.Controls.Add(this.lblTitulo);
            this.Controls.Add(this.lblValeOriginalCaption);
            this.Controls.Add(this.lblValeOriginal);
            this.Controls.Add(this.lblSaldoCaption);
            this.Controls.Add(this.lblSaldo);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.btnCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgGiftCard";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Vales y Certificados de Regalo";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblTitulo;
        private DevExpress.XtraEditors.LabelControl lblValeOriginalCaption;
        private DevExpress.XtraEditors.LabelControl lblValeOriginal;
        private DevExpress.XtraEditors.LabelControl lblSaldoCaption;
        private DevExpress.XtraEditors.LabelControl lblSaldo;
        private DevExpress.XtraEditors.SimpleButton btnAceptar;
        private DevExpress.XtraEditors.SimpleButton btnCancelar;
    }
}
