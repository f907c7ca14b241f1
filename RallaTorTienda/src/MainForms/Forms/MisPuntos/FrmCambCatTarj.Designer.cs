namespace RallaTor.Tienda.MainForms.Forms.MisPuntos
{
    partial class FrmCambCatTarj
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
            this.lbCaption = new System.Windows.Forms.Label();
            this.lblMensaje = new System.Windows.Forms.Label();
            this.lblTarjeta = new System.Windows.Forms.Label();
            this.lblTarjetaActual = new System.Windows.Forms.Label();
            this.lblTarjetaNueva = new System.Windows.Forms.Label();
            this.txtTarjetaNueva = new DevExpress.XtraEditors.TextEdit();
            this.btnAceptar = new DevExpress.XtraEditors.SimpleButton();
            this.btnSalir = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtTarjetaNueva.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lbCaption
            // 
            this.lbCaption.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lbCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbCaption.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCaption.ForeColor = System.Drawing.Color.White;
            this.lbCaption.Location = new System.Drawing.Point(0, 0);
            this.lbCaption.Size = new System.Drawing.Size(500, 44);
            this.lbCaption.TabIndex = 0;
            this.lbCaption.Text = "Cambio de Categoría de Tarjeta";
            this.lbCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbCaption.Name = "lbCaption";
            // 
            // lblMensaje
            // 
            this.lblMensaje.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMensaje.Location = new System.Drawing.Point(20, 54);
            this.lblMensaje.Size = new System.Drawing.Size(460, 60);
            this.lblMensaje.TabIndex = 1;
            this.lblMensaje.Text = "";
            this.lblMensaje.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMensaje.Name = "lblMensaje";
            // 
            // lblTarjeta
            // 
            this.lblTarjeta.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTarjeta.Location = new System.Drawing.Point(20, 122);
            this.lblTarjeta.Size = new System.Drawing.Size(180, 30);
            this.lblTarjeta.TabIndex = 2;
            this.lblTarjeta.Text = "Tarjeta actual:";
            this.lblTarjeta.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTarjeta.Name = "lblTarjeta";
            // 
            // lblTarjetaActual
            // 
            this.lblTarjetaActual.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTarjetaActual.Location = new System.Drawing.Point(200, 122);
            this.lblTarjetaActual.Size = new System.Drawing.Size(280, 30);
            this.lblTarjetaActual.TabIndex = 3;
            this.lblTarjetaActual.Text = "";
            this.lblTarjetaActual.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTarjetaActual.Name = "lblTarjetaActual";
            // 
            // lblTarjetaNueva
            // 
            this.lblTarjetaNueva.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTarjetaNueva.Location = new System.Drawing.Point(20, 160);
            this.lblTarjetaNueva.Size = new System.Drawing.Size(180, 30);
            this.lblTarjetaNueva.TabIndex = 4;
            this.lblTarjetaNueva.Text = "Tarjeta nueva:";
            this.lblTarjetaNueva.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTarjetaNueva.Name = "lblTarjetaNueva";
            // 
            // txtTarjetaNueva
            // 
            this.txtTarjetaNueva.Location = new System.Drawing.Point(200, 160);
            this.txtTarjetaNueva.Properties.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTarjetaNueva.Properties.Appearance.Options.UseFont = true;
            this.txtTarjetaNueva.Size = new System.Drawing.Size(280, 30);
            this.txtTarjetaNueva.TabIndex = 5;
            this.txtTarjetaNueva.Name = "txtTarjetaNueva";
            // 
            // btnAceptar
            // 
            this.btnAceptar.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAceptar.Appearance.Options.UseFont = true;
            this.btnAceptar.Location = new System.Drawing.Point(20, 214);
            this.btnAceptar.Size = new System.Drawing.Size(220, 46);
            this.btnAceptar.TabIndex = 6;
            this.btnAceptar.Text = "[F12]  Aceptar";
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // btnSalir
            // 
            this.btnSalir.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSalir.Appearance.Options.UseFont = true;
            this.btnSalir.Location = new System.Drawing.Point(260, 214);
            this.btnSalir.Size = new System.Drawing.Size(220, 46);
            this.btnSalir.TabIndex = 7;
            this.btnSalir.Text = "[Esc]  Salir";
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Click += new System.EventHandler(this.btnSalir_Click);
            // 
            // FrmCambCatTarj
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 280);
            this.Controls.Add(this.btnSalir);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.txtTarjetaNueva);
            this.Controls.Add(this.lblTarjetaNueva);
            this.Controls.Add(this.lblTarjetaActual);
            this.Controls.Add(this.lblTarjeta);
            this.Controls.Add(this.lblMensaje);
            this.Controls.Add(this.lbCaption);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ControlBox = false;
            this.Name = "FrmCambCatTarj";
            this.Text = "Mis Puntos";
            this.Load += new System.EventHandler(this.FrmCambCatTarj_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmCambCatTarj_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.txtTarjetaNueva.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lbCaption;
        private System.Windows.Forms.Label lblMensaje;
        private System.Windows.Forms.Label lblTarjeta;
        private System.Windows.Forms.Label lblTarjetaActual;
        private System.Windows.Forms.Label lblTarjetaNueva;
        private DevExpress.XtraEditors.TextEdit txtTarjetaNueva;
        private DevExpress.XtraEditors.SimpleButton btnAceptar;
        private DevExpress.XtraEditors.SimpleButton btnSalir;
    }
}
