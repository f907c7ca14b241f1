namespace RallaTor.Tienda.SATComun
{
    partial class frm_ligar_desligar_documentos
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
            this.btnCerrar = new DevExpress.XtraEditors.SimpleButton();
            this.btnDesligar = new DevExpress.XtraEditors.SimpleButton();
            this.btnLigar = new DevExpress.XtraEditors.SimpleButton();
            this.lblActual = new System.Windows.Forms.Label();
            this.lblDocumento = new System.Windows.Forms.Label();
            this.txtDocumento = new DevExpress.XtraEditors.TextEdit();
            this.pnCaption.SuspendLayout();
            this.pnButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnCaption
            // 
            this.pnCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnCaption.Size = new System.Drawing.Size(520, 44);
            this.pnCaption.Name = "pnCaption";
            // 
            // lbCaption
            // 
            this.lbCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbCaption.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold);
            this.lbCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbCaption.Text = "Ligar / Desligar Documentos";
            this.lbCaption.Name = "lbCaption";
            // 
            // pnButtons
            // 
            this.pnButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnButtons.Size = new System.Drawing.Size(520, 56);
            this.pnButtons.Name = "pnButtons";
            // 
            // btnCerrar
            // 
            this.btnCerrar.Location = new System.Drawing.Point(378, 10);
            this.btnCerrar.Size = new System.Drawing.Size(130, 36);
            this.btnCerrar.Text = "Cerrar";
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.TabIndex = 3;
            // 
            // btnDesligar
            // 
            this.btnDesligar.Location = new System.Drawing.Point(238, 10);
            this.btnDesligar.Size = new System.Drawing.Size(130, 36);
            this.btnDesligar.Text = "Desligar";
            this.btnDesligar.Name = "btnDesligar";
            this.btnDesligar.TabIndex = 2;
            // 
            // btnLigar
            // 
            this.btnLigar.Location = new System.Drawing.Point(98, 10);
            this.btnLigar.Size = new System.Drawing.Size(130, 36);
            this.btnLigar.Text = "Ligar";
            this.btnLigar.Name = "btnLigar";
            this.btnLigar.TabIndex = 1;
            // 
            // lblActual
            // 
            this.lblActual.Location = new System.Drawing.Point(20, 56);
            this.lblActual.Size = new System.Drawing.Size(480, 50);
            this.lblActual.Name = "lblActual";
            // 
            // lblDocumento
            // 
            this.lblDocumento.Location = new System.Drawing.Point(20, 124);
            this.lblDocumento.Size = new System.Drawing.Size(170, 24);
            this.lblDocumento.Text = "Documento a ligar";
            this.lblDocumento.Name = "lblDocumento";
            // 
            // txtDocumento
            // 
            this.txtDocumento.Location = new System.Drawing.Point(190, 120);
            this.txtDocumento.Size = new System.Drawing.Size(200, 26);
            this.txtDocumento.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtDocumento.Properties.Mask.EditMask = "n0";
            this.txtDocumento.Properties.MaxLength = 18;
            this.txtDocumento.Name = "txtDocumento";
            this.txtDocumento.TabIndex = 0;
            this.btnLigar.Click += new System.EventHandler(this.btnLigar_Click);
            this.btnDesligar.Click += new System.EventHandler(this.btnDesligar_Click);
            this.btnCerrar.Click += new System.EventHandler(this.btnCerrar_Click);
            this.Load += new System.EventHandler(this.frm_ligar_desligar_documentos_Load);
            // 
            // frm_ligar_desligar_documentos
            // 
            this.CancelButton = this.btnCerrar;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.ClientSize = new System.Drawing.Size(520, 260);
            this.ControlBox = false;
            this.pnCaption.Controls.Add(this.lbCaption);
            this.pnButtons.Controls.Add(this.btnCerrar);
            this.pnButtons.Controls.Add(this.btnDesligar);
            this.pnButtons.Controls.Add(this.btnLigar);
            this.Controls.Add(this.lblActual);
            this.Controls.Add(this.lblDocumento);
            this.Controls.Add(this.txtDocumento);
            this.Controls.Add(this.pnButtons);
            this.Controls.Add(this.pnCaption);
            this.Font = new System.Drawing.Font("Arial", 12F);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_ligar_desligar_documentos";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ligar / Desligar Documentos";
            this.pnCaption.ResumeLayout(false);
            this.pnCaption.PerformLayout();
            this.pnButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl pnCaption;
        private System.Windows.Forms.Label lbCaption;
        private DevExpress.XtraEditors.PanelControl pnButtons;
        private DevExpress.XtraEditors.SimpleButton btnCerrar;
        private DevExpress.XtraEditors.SimpleButton btnDesligar;
        private DevExpress.XtraEditors.SimpleButton btnLigar;
        private System.Windows.Forms.Label lblActual;
        private System.Windows.Forms.Label lblDocumento;
        private DevExpress.XtraEditors.TextEdit txtDocumento;
    }
}
