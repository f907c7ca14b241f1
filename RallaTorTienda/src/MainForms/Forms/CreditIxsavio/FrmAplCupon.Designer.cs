namespace RallaTor.Tienda.MainForms.Forms.CreditIxsavio
{
    partial class FrmAplCupon
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnCaption = new DevExpress.XtraEditors.PanelControl();
            this.lbCaption = new System.Windows.Forms.Label();
            this.pnButtons = new DevExpress.XtraEditors.PanelControl();
            this.btnCancelar = new DevExpress.XtraEditors.SimpleButton();
            this.btnAplicar = new DevExpress.XtraEditors.SimpleButton();
            this.lblCupon = new System.Windows.Forms.Label();
            this.txtCupon = new DevExpress.XtraEditors.TextEdit();
            this.lblDetalle = new System.Windows.Forms.Label();
            this.pnCaption.SuspendLayout();
            this.pnButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnCaption
            // 
            this.pnCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnCaption.Size = new System.Drawing.Size(480, 44);
            this.pnCaption.Name = "pnCaption";
            // 
            // lbCaption
            // 
            this.lbCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbCaption.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold);
            this.lbCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbCaption.Text = "Aplicar Cupón PelroTra";
            this.lbCaption.Name = "lbCaption";
            // 
            // pnButtons
            // 
            this.pnButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnButtons.Size = new System.Drawing.Size(480, 56);
            this.pnButtons.Name = "pnButtons";
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(288, 10);
            this.btnCancelar.Size = new System.Drawing.Size(180, 36);
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.TabIndex = 2;
            // 
            // btnAplicar
            // 
            this.btnAplicar.Location = new System.Drawing.Point(148, 10);
            this.btnAplicar.Size = new System.Drawing.Size(130, 36);
            this.btnAplicar.Text = "Aplicar";
            this.btnAplicar.Name = "btnAplicar";
            this.btnAplicar.TabIndex = 1;
            // 
            // lblCupon
            // 
            this.lblCupon.Location = new System.Drawing.Point(20, 64);
            this.lblCupon.Size = new System.Drawing.Size(100, 24);
            this.lblCupon.Text = "Cupón";
            this.lblCupon.Name = "lblCupon";
            // 
            // txtCupon
            // 
            this.txtCupon.Location = new System.Drawing.Point(120, 60);
            this.txtCupon.Size = new System.Drawing.Size(340, 26);
            this.txtCupon.Properties.MaxLength = 50;
            this.txtCupon.Name = "txtCupon";
            this.txtCupon.TabIndex = 0;
            // 
            // lblDetalle
            // 
            this.lblDetalle.Location = new System.Drawing.Point(20, 100);
            this.lblDetalle.Size = new System.Drawing.Size(440, 90);
            this.lblDetalle.Name = "lblDetalle";
            this.btnAplicar.Click += new System.EventHandler(this.btnAplicar_Click);
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // FrmAplCupon
            // 
            this.AcceptButton = this.btnAplicar;
            this.CancelButton = this.btnCancelar;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.ClientSize = new System.Drawing.Size(480, 260);
            this.ControlBox = false;
            this.pnCaption.Controls.Add(this.lbCaption);
            this.pnButtons.Controls.Add(this.btnCancelar);
            this.pnButtons.Controls.Add(this.btnAplicar);
            this.Controls.Add(this.lblCupon);
            this.Controls.Add(this.txtCupon);
            this.Controls.Add(this.lblDetalle);
            this.Controls.Add(this.pnButtons);
            this.Controls.Add(this.pnCaption);
            this.Font = new System.Drawing.Font("Arial", 12F);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAplCupon";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Aplicar Cupón PelroTra";
            this.pnCaption.ResumeLayout(false);
            this.pnCaption.PerformLayout();
            this.pnButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl pnCaption;
        protected System.Windows.Forms.Label lbCaption;
        private DevExpress.XtraEditors.PanelControl pnButtons;
        protected DevExpress.XtraEditors.SimpleButton btnCancelar;
        protected DevExpress.XtraEditors.SimpleButton btnAplicar;
        private System.Windows.Forms.Label lblCupon;
        private DevExpress.XtraEditors.TextEdit txtCupon;
        private System.Windows.Forms.Label lblDetalle;
    }
}
