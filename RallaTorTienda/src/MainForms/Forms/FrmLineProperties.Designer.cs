namespace RallaTor.Tienda.MainForms.Forms
{
    partial class FrmLineProperties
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
            this.lblProducto = new System.Windows.Forms.Label();
            this.lblCantidad = new System.Windows.Forms.Label();
            this.chkDomicilio = new DevExpress.XtraEditors.CheckEdit();
            this.lblDireccion = new System.Windows.Forms.Label();
            this.txtDireccion = new DevExpress.XtraEditors.TextEdit();
            this.lblFechaEntrega = new System.Windows.Forms.Label();
            this.dtFechaEntrega = new DevExpress.XtraEditors.DateEdit();
            this.lblObservaciones = new System.Windows.Forms.Label();
            this.txtObservaciones = new DevExpress.XtraEditors.MemoEdit();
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
            this.lbCaption.Text = "Datos de la Línea";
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
            this.btnCancelar.TabIndex = 5;
            // 
            // btnAceptar
            // 
            this.btnAceptar.Location = new System.Drawing.Point(278, 10);
            this.btnAceptar.Size = new System.Drawing.Size(130, 36);
            this.btnAceptar.Text = "Aceptar";
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.TabIndex = 4;
            // 
            // lblProducto
            // 
            this.lblProducto.Location = new System.Drawing.Point(20, 54);
            this.lblProducto.Size = new System.Drawing.Size(520, 24);
            this.lblProducto.Name = "lblProducto";
            // 
            // lblCantidad
            // 
            this.lblCantidad.Location = new System.Drawing.Point(20, 80);
            this.lblCantidad.Size = new System.Drawing.Size(520, 24);
            this.lblCantidad.Name = "lblCantidad";
            // 
            // chkDomicilio
            // 
            this.chkDomicilio.Location = new System.Drawing.Point(20, 114);
            this.chkDomicilio.Size = new System.Drawing.Size(300, 26);
            this.chkDomicilio.Text = "Entrega a domicilio";
            this.chkDomicilio.Name = "chkDomicilio";
            this.chkDomicilio.TabIndex = 0;
            // 
            // lblDireccion
            // 
            this.lblDireccion.Location = new System.Drawing.Point(20, 150);
            this.lblDireccion.Size = new System.Drawing.Size(150, 24);
            this.lblDireccion.Text = "Dirección";
            this.lblDireccion.Name = "lblDireccion";
            // 
            // txtDireccion
            // 
            this.txtDireccion.Location = new System.Drawing.Point(170, 146);
            this.txtDireccion.Size = new System.Drawing.Size(370, 26);
            this.txtDireccion.Properties.MaxLength = 200;
            this.txtDireccion.Name = "txtDireccion";
            this.txtDireccion.TabIndex = 1;
            // 
            // lblFechaEntrega
            // 
            this.lblFechaEntrega.Location = new System.Drawing.Point(20, 186);
            this.lblFechaEntrega.Size = new System.Drawing.Size(150, 24);
            this.lblFechaEntrega.Text = "Fecha de entrega";
            this.lblFechaEntrega.Name = "lblFechaEntrega";
            // 
            // dtFechaEntrega
            // 
            this.dtFechaEntrega.Location = new System.Drawing.Point(170, 182);
            this.dtFechaEntrega.Size = new System.Drawing.Size(180, 26);
            this.dtFechaEntrega.Name = "dtFechaEntrega";
            this.dtFechaEntrega.TabIndex = 2;
            // 
            // lblObservaciones
            // 
            this.lblObservaciones.Location = new System.Drawing.Point(20, 222);
            this.lblObservaciones.Size = new System.Drawing.Size(150, 24);
            this.lblObservaciones.Text = "Observaciones";
            this.lblObservaciones.Name = "lblObservaciones";
            // 
            // txtObservaciones
            // 
            this.txtObservaciones.Location = new System.Drawing.Point(170, 218);
            this.txtObservaciones.Size = new System.Drawing.Size(370, 130);
            this.txtObservaciones.Properties.MaxLength = 200;
            this.txtObservaciones.Name = "txtObservaciones";
            this.txtObservaciones.TabIndex = 3;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // FrmLineProperties
            // 
            this.CancelButton = this.btnCancelar;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.ClientSize = new System.Drawing.Size(560, 420);
            this.ControlBox = false;
            this.pnCaption.Controls.Add(this.lbCaption);
            this.pnButtons.Controls.Add(this.btnCancelar);
            this.pnButtons.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.lblProducto);
            this.Controls.Add(this.lblCantidad);
            this.Controls.Add(this.chkDomicilio);
            this.Controls.Add(this.lblDireccion);
            this.Controls.Add(this.txtDireccion);
            this.Controls.Add(this.lblFechaEntrega);
            this.Controls.Add(this.dtFechaEntrega);
            this.Controls.Add(this.lblObservaciones);
            this.Controls.Add(this.txtObservaciones);
            this.Controls.Add(this.pnButtons);
            this.Controls.Add(this.pnCaption);
            this.Font = new System.Drawing.Font("Arial", 12F);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmLineProperties";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Datos de la Línea";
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
        private System.Windows.Forms.Label lblProducto;
        private System.Windows.Forms.Label lblCantidad;
        private DevExpress.XtraEditors.CheckEdit chkDomicilio;
        private System.Windows.Forms.Label lblDireccion;
        private DevExpress.XtraEditors.TextEdit txtDireccion;
        private System.Windows.Forms.Label lblFechaEntrega;
        private DevExpress.XtraEditors.DateEdit dtFechaEntrega;
        private System.Windows.Forms.Label lblObservaciones;
        private DevExpress.XtraEditors.MemoEdit txtObservaciones;
    }
}
