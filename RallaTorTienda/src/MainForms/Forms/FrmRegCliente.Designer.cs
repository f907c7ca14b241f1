namespace RallaTor.Tienda.MainForms.Forms
{
    partial class FrmRegCliente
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
            this.btnGuardar = new DevExpress.XtraEditors.SimpleButton();
            this.lblIdentificacion = new System.Windows.Forms.Label();
            this.txtIdentificacion = new DevExpress.XtraEditors.TextEdit();
            this.btnBuscar = new DevExpress.XtraEditors.SimpleButton();
            this.lblEstado = new System.Windows.Forms.Label();
            this.lblNombre = new System.Windows.Forms.Label();
            this.txtNombre = new DevExpress.XtraEditors.TextEdit();
            this.lblTelefono = new System.Windows.Forms.Label();
            this.txtTelefono = new DevExpress.XtraEditors.TextEdit();
            this.lblCelular = new System.Windows.Forms.Label();
            this.txtCelular = new DevExpress.XtraEditors.TextEdit();
            this.lblEmail = new System.Windows.Forms.Label();
            this.txtEmail = new DevExpress.XtraEditors.TextEdit();
            this.lblDireccion = new System.Windows.Forms.Label();
            this.txtDireccion = new DevExpress.XtraEditors.TextEdit();
            this.pnCaption.SuspendLayout();
            this.pnButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnCaption
            // 
            this.pnCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnCaption.Size = new System.Drawing.Size(580, 44);
            this.pnCaption.Name = "pnCaption";
            // 
            // lbCaption
            // 
            this.lbCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbCaption.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold);
            this.lbCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbCaption.Text = "Registro de Clientes";
            this.lbCaption.Name = "lbCaption";
            // 
            // pnButtons
            // 
            this.pnButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnButtons.Size = new System.Drawing.Size(580, 56);
            this.pnButtons.Name = "pnButtons";
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(438, 10);
            this.btnCancelar.Size = new System.Drawing.Size(130, 36);
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.TabIndex = 8;
            // 
            // btnGuardar
            // 
            this.btnGuardar.Location = new System.Drawing.Point(298, 10);
            this.btnGuardar.Size = new System.Drawing.Size(130, 36);
            this.btnGuardar.Text = "Guardar";
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.TabIndex = 7;
            // 
            // lblIdentificacion
            // 
            this.lblIdentificacion.Location = new System.Drawing.Point(20, 64);
            this.lblIdentificacion.Size = new System.Drawing.Size(140, 24);
            this.lblIdentificacion.Text = "Identificación";
            this.lblIdentificacion.Name = "lblIdentificacion";
            // 
            // txtIdentificacion
            // 
            this.txtIdentificacion.Location = new System.Drawing.Point(160, 60);
            this.txtIdentificacion.Size = new System.Drawing.Size(250, 26);
            this.txtIdentificacion.Properties.MaxLength = 40;
            this.txtIdentificacion.Name = "txtIdentificacion";
            this.txtIdentificacion.TabIndex = 0;
            // 
            // btnBuscar
            // 
            this.btnBuscar.Location = new System.Drawing.Point(420, 56);
            this.btnBuscar.Size = new System.Drawing.Size(130, 34);
            this.btnBuscar.Text = "Buscar";
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.TabIndex = 1;
            // 
            // lblEstado
            // 
            this.lblEstado.Location = new System.Drawing.Point(160, 92);
            this.lblEstado.Size = new System.Drawing.Size(390, 22);
            this.lblEstado.Name = "lblEstado";
            // 
            // lblNombre
            // 
            this.lblNombre.Location = new System.Drawing.Point(20, 124);
            this.lblNombre.Size = new System.Drawing.Size(140, 24);
            this.lblNombre.Text = "Nombre";
            this.lblNombre.Name = "lblNombre";
            // 
            // txtNombre
            // 
            this.txtNombre.Location = new System.Drawing.Point(160, 120);
            this.txtNombre.Size = new System.Drawing.Size(390, 26);
            this.txtNombre.Properties.MaxLength = 200;
            this.txtNombre.Name = "txtNombre";
            this.txtNombre.TabIndex = 2;
            // 
            // lblTelefono
            // 
            this.lblTelefono.Location = new System.Drawing.Point(20, 160);
            this.lblTelefono.Size = new System.Drawing.Size(140, 24);
            this.lblTelefono.Text = "Teléfono";
            this.lblTelefono.Name = "lblTelefono";
            // 
            // txtTelefono
            // 
            this.txtTelefono.Location = new System.Drawing.Point(160, 156);
            this.txtTelefono.Size = new System.Drawing.Size(200, 26);
            this.txtTelefono.Properties.MaxLength = 40;
            this.txtTelefono.Name = "txtTelefono";
            this.txtTelefono.TabIndex = 3;
            // 
            // lblCelular
            // 
            this.lblCelular.Location = new System.Drawing.Point(20, 196);
            this.lblCelular.Size = new System.Drawing.Size(140, 24);
            this.lblCelular.Text = "Celular";
            this.lblCelular.Name = "lblCelular";
            // 
            // txtCelular
            // 
            this.txtCelular.Location = new System.Drawing.Point(160, 192);
            this.txtCelular.Size = new System.Drawing.Size(200, 26);
            this.txtCelular.Properties.MaxLength = 40;
            this.txtCelular.Name = "txtCelular";
            this.txtCelular.TabIndex = 4;
            // 
            // lblEmail
            // 
            this.lblEmail.Location = new System.Drawing.Point(20, 232);
            this.lblEmail.Size = new System.Drawing.Size(140, 24);
            this.lblEmail.Text = "Correo";
            this.lblEmail.Name = "lblEmail";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(160, 228);
            this.txtEmail.Size = new System.Drawing.Size(390, 26);
            this.txtEmail.Properties.MaxLength = 200;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.TabIndex = 5;
            // 
            // lblDireccion
            // 
            this.lblDireccion.Location = new System.Drawing.Point(20, 268);
            this.lblDireccion.Size = new System.Drawing.Size(140, 24);
            this.lblDireccion.Text = "Dirección";
            this.lblDireccion.Name = "lblDireccion";
            // 
            // txtDireccion
            // 
            this.txtDireccion.Location = new System.Drawing.Point(160, 264);
            this.txtDireccion.Size = new System.Drawing.Size(390, 26);
            this.txtDireccion.Properties.MaxLength = 200;
            this.txtDireccion.Name = "txtDireccion";
            this.txtDireccion.TabIndex = 6;
            this.btnBuscar.Click += new System.EventHandler(this.btnBuscar_Click);
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // FrmRegCliente
            // 
            this.CancelButton = this.btnCancelar;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.ClientSize = new System.Drawing.Size(580, 420);
            this.ControlBox = false;
            this.pnCaption.Controls.Add(this.lbCaption);
            this.pnButtons.Controls.Add(this.btnCancelar);
            this.pnButtons.Controls.Add(this.btnGuardar);
            this.Controls.Add(this.lblIdentificacion);
            this.Controls.Add(this.txtIdentificacion);
            this.Controls.Add(this.btnBuscar);
            this.Controls.Add(this.lblEstado);
            this.Controls.Add(this.lblNombre);
            this.Controls.Add(this.txtNombre);
            this.Controls.Add(this.lblTelefono);
            this.Controls.Add(this.txtTelefono);
            this.Controls.Add(this.lblCelular);
            this.Controls.Add(this.txtCelular);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.lblDireccion);
            this.Controls.Add(this.txtDireccion);
            this.Controls.Add(this.pnButtons);
            this.Controls.Add(this.pnCaption);
            this.Font = new System.Drawing.Font("Arial", 12F);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmRegCliente";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Registro de Clientes";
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
        private DevExpress.XtraEditors.SimpleButton btnGuardar;
        private System.Windows.Forms.Label lblIdentificacion;
        private DevExpress.XtraEditors.TextEdit txtIdentificacion;
        private DevExpress.XtraEditors.SimpleButton btnBuscar;
        private System.Windows.Forms.Label lblEstado;
        private System.Windows.Forms.Label lblNombre;
        private DevExpress.XtraEditors.TextEdit txtNombre;
        private System.Windows.Forms.Label lblTelefono;
        private DevExpress.XtraEditors.TextEdit txtTelefono;
        private System.Windows.Forms.Label lblCelular;
        private DevExpress.XtraEditors.TextEdit txtCelular;
        private System.Windows.Forms.Label lblEmail;
        private DevExpress.XtraEditors.TextEdit txtEmail;
        private System.Windows.Forms.Label lblDireccion;
        private DevExpress.XtraEditors.TextEdit txtDireccion;
    }
}
