namespace RallaTor.Tienda.MainForms.Forms
{
    partial class frmConsultasSiNo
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
            this.btnNo = new DevExpress.XtraEditors.SimpleButton();
            this.btnSi = new DevExpress.XtraEditors.SimpleButton();
            this.lblPregunta = new System.Windows.Forms.Label();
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
            this.lbCaption.Text = "Consulta";
            this.lbCaption.Name = "lbCaption";
            // 
            // pnButtons
            // 
            this.pnButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnButtons.Size = new System.Drawing.Size(480, 56);
            this.pnButtons.Name = "pnButtons";
            // 
            // btnNo
            // 
            this.btnNo.Location = new System.Drawing.Point(338, 10);
            this.btnNo.Size = new System.Drawing.Size(130, 36);
            this.btnNo.Text = "No";
            this.btnNo.Name = "btnNo";
            this.btnNo.TabIndex = 1;
            // 
            // btnSi
            // 
            this.btnSi.Location = new System.Drawing.Point(198, 10);
            this.btnSi.Size = new System.Drawing.Size(130, 36);
            this.btnSi.Text = "Sí";
            this.btnSi.Name = "btnSi";
            this.btnSi.TabIndex = 0;
            // 
            // lblPregunta
            // 
            this.lblPregunta.Location = new System.Drawing.Point(20, 60);
            this.lblPregunta.Size = new System.Drawing.Size(440, 70);
            this.lblPregunta.Name = "lblPregunta";
            this.btnSi.Click += new System.EventHandler(this.btnSi_Click);
            this.btnNo.Click += new System.EventHandler(this.btnNo_Click);
            // 
            // frmConsultasSiNo
            // 
            this.CancelButton = this.btnNo;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.ClientSize = new System.Drawing.Size(480, 200);
            this.ControlBox = false;
            this.pnCaption.Controls.Add(this.lbCaption);
            this.pnButtons.Controls.Add(this.btnNo);
            this.pnButtons.Controls.Add(this.btnSi);
            this.Controls.Add(this.lblPregunta);
            this.Controls.Add(this.pnButtons);
            this.Controls.Add(this.pnCaption);
            this.Font = new System.Drawing.Font("Arial", 12F);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConsultasSiNo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Consulta";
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
        private DevExpress.XtraEditors.SimpleButton btnNo;
        private DevExpress.XtraEditors.SimpleButton btnSi;
        private System.Windows.Forms.Label lblPregunta;
    }
}
