namespace RallaTor.Tienda.MainForms.Forms
{
    partial class frmAppGarantias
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
            this.lblProducto = new System.Windows.Forms.Label();
            this.lblGarantia = new System.Windows.Forms.Label();
            this.txtGarantia = new DevExpress.XtraEditors.TextEdit();
            this.btnBuscar = new DevExpress.XtraEditors.SimpleButton();
            this.lblDetalle = new System.Windows.Forms.Label();
            this.pnCaption.SuspendLayout();
            this.pnButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnCaption
            // 
            this.pnCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnCaption.Size = new System.Drawing.Size(560, 44);
            this.pnCaption.Name = "pnCaption";
            // 
            // lbCaption
            // 
            this.lbCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbCaption.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold);
            this.lbCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbCaption.Text = "Aplicar Garantías";
            this.lbCaption.Name = "lbCaption";
            // 
            // pnButtons
            // 
            this.pnButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnButtons.Size = new System.Drawing.Size(560, 56);
            this.pnButtons.Name = "pnButtons";
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(418, 10);
            this.btnCancelar.Size = new System.Drawing.Size(130, 36);
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.TabIndex = 3;
            // 
            // btnAplicar
            // 
            this.btnAplicar.Location = new System.Drawing.Point(278, 10);
            this.btnAplicar.Size = new System.Drawing.Size(130, 36);
            this.btnAplicar.Text = "Aplicar";
            this.btnAplicar.Name = "btnAplicar";
            this.btnAplicar.TabIndex = 2;
            // 
            // lblProducto
            // 
            this.lblProducto.Location = new System.Drawing.Point(20, 54);
            this.lblProducto.Size = new System.Drawing.Size(520, 24);
            this.lblProducto.Name = "lblProducto";
            // 
            // lblGarantia
            // 
            this.lblGarantia.Location = new System.Drawing.Point(20, 92);
            this.lblGarantia.Size = new System.Drawing.Size(100, 24);
            this.lblGarantia.Text = "Garantía";
            this.lblGarantia.Name = "lblGarantia";
            // 
            // txtGarantia
            // 
            this.txtGarantia.Location = new System.Drawing.Point(120, 88);
            this.txtGarantia.Size = new System.Drawing.Size(250, 26);
            this.txtGarantia.Properties.MaxLength = 18;
            this.txtGarantia.Name = "txtGarantia";
            this.txtGarantia.TabIndex = 0;
            // 
            // btnBuscar
            // 
            this.btnBuscar.Location = new System.Drawing.Point(380, 84);
            this.btnBuscar.Size = new System.Drawing.Size(130, 34);
            this.btnBuscar.Text = "Buscar";
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.TabIndex = 1;
            // 
            // lblDetalle
            // 
            this.lblDetalle.Location = new System.Drawing.Point(20, 130);
            this.lblDetalle.Size = new System.Drawing.Size(520, 120);
            this.lblDetalle.Name = "lblDetalle";
            this.btnBuscar.Click += new System.EventHandler(this.btnBuscar_Click);
            this.btnAplicar.Click += new System.EventHandler(this.btnAplicar_Click);
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // frmAppGarantias
            // 
            this.CancelButton = this.btnCancelar;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.ClientSize = new System.Drawing.Size(560, 320);
            this.ControlBox = false;
            this.pnCaption.Controls.Add(this.lbCaption);
            this.pnButtons.Controls.Add(this.btnCancelar);
            this.pnButtons.Controls.Add(this.btnAplicar);
            this.Controls.Add(this.lblProducto);
            this.Controls.Add(this.lblGarantia);
            this.Controls.Add(this.txtGarantia);
            this.Controls.Add(this.btnBuscar);
            this.Controls.Add(this.lblDetalle);
            this.Controls.Add(this.pnButtons);
            this.Controls.Add(this.pnCaption);
            this.Font = new System.Drawing.Font("Arial", 12F);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAppGarantias";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Aplicar Garantías";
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
        private DevExpress.XtraEditors.SimpleButton btnCancelar;
        private DevExpress.XtraEditors.SimpleButton btnAplicar;
        private System.Windows.Forms.Label lblProducto;
        private System.Windows.Forms.Label lblGarantia;
        private DevExpress.XtraEditors.TextEdit txtGarantia;
        private DevExpress.XtraEditors.SimpleButton btnBuscar;
        private System.Windows.Forms.Label lblDetalle;
    }
}
