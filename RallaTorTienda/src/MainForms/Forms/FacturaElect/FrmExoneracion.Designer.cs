namespace RallaTor.Tienda.MainForms.Forms.FacturaElect
{
    partial class FrmExoneracion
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
            this.btnAceptar = new DevExpress.XtraEditors.SimpleButton();
            this.lblTipo = new System.Windows.Forms.Label();
            this.cbTipo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblNumero = new System.Windows.Forms.Label();
            this.txtNumero = new DevExpress.XtraEditors.TextEdit();
            this.lblInstitucion = new System.Windows.Forms.Label();
            this.txtInstitucion = new DevExpress.XtraEditors.TextEdit();
            this.lblFecha = new System.Windows.Forms.Label();
            this.dtFecha = new DevExpress.XtraEditors.DateEdit();
            this.lblPorcentaje = new System.Windows.Forms.Label();
            this.txtPorcentaje = new DevExpress.XtraEditors.TextEdit();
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
            this.lbCaption.Text = "Exoneración";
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
            this.btnCancelar.TabIndex = 6;
            // 
            // btnAceptar
            // 
            this.btnAceptar.Location = new System.Drawing.Point(278, 10);
            this.btnAceptar.Size = new System.Drawing.Size(130, 36);
            this.btnAceptar.Text = "Aceptar";
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.TabIndex = 5;
            // 
            // lblTipo
            // 
            this.lblTipo.Location = new System.Drawing.Point(20, 64);
            this.lblTipo.Size = new System.Drawing.Size(170, 24);
            this.lblTipo.Text = "Tipo de documento";
            this.lblTipo.Name = "lblTipo";
            // 
            // cbTipo
            // 
            this.cbTipo.Location = new System.Drawing.Point(190, 60);
            this.cbTipo.Size = new System.Drawing.Size(350, 26);
            this.cbTipo.Name = "cbTipo";
            this.cbTipo.TabIndex = 0;
            // 
            // lblNumero
            // 
            this.lblNumero.Location = new System.Drawing.Point(20, 100);
            this.lblNumero.Size = new System.Drawing.Size(170, 24);
            this.lblNumero.Text = "Número";
            this.lblNumero.Name = "lblNumero";
            // 
            // txtNumero
            // 
            this.txtNumero.Location = new System.Drawing.Point(190, 96);
            this.txtNumero.Size = new System.Drawing.Size(350, 26);
            this.txtNumero.Properties.MaxLength = 40;
            this.txtNumero.Name = "txtNumero";
            this.txtNumero.TabIndex = 1;
            // 
            // lblInstitucion
            // 
            this.lblInstitucion.Location = new System.Drawing.Point(20, 136);
            this.lblInstitucion.Size = new System.Drawing.Size(170, 24);
            this.lblInstitucion.Text = "Institución";
            this.lblInstitucion.Name = "lblInstitucion";
            // 
            // txtInstitucion
            // 
            this.txtInstitucion.Location = new System.Drawing.Point(190, 132);
            this.txtInstitucion.Size = new System.Drawing.Size(350, 26);
            this.txtInstitucion.Properties.MaxLength = 160;
            this.txtInstitucion.Name = "txtInstitucion";
            this.txtInstitucion.TabIndex = 2;
            // 
            // lblFecha
            // 
            this.lblFecha.Location = new System.Drawing.Point(20, 172);
            this.lblFecha.Size = new System.Drawing.Size(170, 24);
            this.lblFecha.Text = "Fecha de emisión";
            this.lblFecha.Name = "lblFecha";
            // 
            // dtFecha
            // 
            this.dtFecha.Location = new System.Drawing.Point(190, 168);
            this.dtFecha.Size = new System.Drawing.Size(180, 26);
            this.dtFecha.Name = "dtFecha";
            this.dtFecha.TabIndex = 3;
            // 
            // lblPorcentaje
            // 
            this.lblPorcentaje.Location = new System.Drawing.Point(20, 208);
            this.lblPorcentaje.Size = new System.Drawing.Size(170, 24);
            this.lblPorcentaje.Text = "Porcentaje";
            this.lblPorcentaje.Name = "lblPorcentaje";
            // 
            // txtPorcentaje
            // 
            this.txtPorcentaje.Location = new System.Drawing.Point(190, 204);
            this.txtPorcentaje.Size = new System.Drawing.Size(120, 26);
            this.txtPorcentaje.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtPorcentaje.Properties.Mask.EditMask = "n0";
            this.txtPorcentaje.Name = "txtPorcentaje";
            this.txtPorcentaje.TabIndex = 4;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // FrmExoneracion
            // 
            this.CancelButton = this.btnCancelar;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.ClientSize = new System.Drawing.Size(560, 360);
            this.ControlBox = false;
            this.pnCaption.Controls.Add(this.lbCaption);
            this.pnButtons.Controls.Add(this.btnCancelar);
            this.pnButtons.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.lblTipo);
            this.Controls.Add(this.cbTipo);
            this.Controls.Add(this.lblNumero);
            this.Controls.Add(this.txtNumero);
            this.Controls.Add(this.lblInstitucion);
            this.Controls.Add(this.txtInstitucion);
            this.Controls.Add(this.lblFecha);
            this.Controls.Add(this.dtFecha);
            this.Controls.Add(this.lblPorcentaje);
            this.Controls.Add(this.txtPorcentaje);
            this.Controls.Add(this.pnButtons);
            this.Controls.Add(this.pnCaption);
            this.Font = new System.Drawing.Font("Arial", 12F);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmExoneracion";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Exoneración";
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
        private DevExpress.XtraEditors.SimpleButton btnAceptar;
        private System.Windows.Forms.Label lblTipo;
        private DevExpress.XtraEditors.ComboBoxEdit cbTipo;
        private System.Windows.Forms.Label lblNumero;
        private DevExpress.XtraEditors.TextEdit txtNumero;
        private System.Windows.Forms.Label lblInstitucion;
        private DevExpress.XtraEditors.TextEdit txtInstitucion;
        private System.Windows.Forms.Label lblFecha;
        private DevExpress.XtraEditors.DateEdit dtFecha;
        private System.Windows.Forms.Label lblPorcentaje;
        private DevExpress.XtraEditors.TextEdit txtPorcentaje;
    }
}
