namespace RallaTor.Tienda.MainForms.Forms
{
    partial class frmCambiarTasa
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
            this.lblTasaActual = new System.Windows.Forms.Label();
            this.lblTasa = new System.Windows.Forms.Label();
            this.lblNuevaTasa = new System.Windows.Forms.Label();
            this.NuevaTasa = new DevExpress.XtraEditors.SpinEdit();
            this.btnAceptar = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancelar = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.NuevaTasa.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lbCaption
            // 
            this.lbCaption.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lbCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbCaption.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCaption.ForeColor = System.Drawing.Color.White;
            this.lbCaption.Location = new System.Drawing.Point(0, 0);
            this.lbCaption.Size = new System.Drawing.Size(420, 44);
            this.lbCaption.TabIndex = 0;
            this.lbCaption.Text = "Cambiar Tasa de Cambio";
            this.lbCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbCaption.Name = "lbCaption";
            // 
            // lblTasaActual
            // 
            this.lblTasaActual.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTasaActual.Location = new System.Drawing.Point(20, 66);
            this.lblTasaActual.Size = new System.Drawing.Size(150, 30);
            this.lblTasaActual.TabIndex = 1;
            this.lblTasaActual.Text = "Tasa actual:";
            this.lblTasaActual.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTasaActual.Name = "lblTasaActual";
            // 
            // lblTasa
            // 
            this.lblTasa.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTasa.Location = new System.Drawing.Point(180, 66);
            this.lblTasa.Size = new System.Drawing.Size(220, 30);
            this.lblTasa.TabIndex = 2;
            this.lblTasa.Text = "";
            this.lblTasa.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTasa.Name = "lblTasa";
            // 
            // lblNuevaTasa
            // 
            this.lblNuevaTasa.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNuevaTasa.Location = new System.Drawing.Point(20, 106);
            this.lblNuevaTasa.Size = new System.Drawing.Size(150, 30);
            this.lblNuevaTasa.TabIndex = 3;
            this.lblNuevaTasa.Text = "Nueva tasa:";
            this.lblNuevaTasa.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblNuevaTasa.Name = "lblNuevaTasa";
            // 
            // NuevaTasa
            // 
            this.NuevaTasa.Location = new System.Drawing.Point(180, 106);
            this.NuevaTasa.Properties.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NuevaTasa.Properties.Appearance.Options.UseFont = true;
            this.NuevaTasa.Size = new System.Drawing.Size(220, 30);
            this.NuevaTasa.TabIndex = 4;
            this.NuevaTasa.Name = "NuevaTasa";
            // 
            // btnAceptar
            // 
            this.btnAceptar.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAceptar.Appearance.Options.UseFont = true;
            this.btnAceptar.Location = new System.Drawing.Point(20, 160);
            this.btnAceptar.Size = new System.Drawing.Size(180, 46);
            this.btnAceptar.TabIndex = 5;
            this.btnAceptar.Text = "[F12]  Aceptar";
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelar.Appearance.Options.UseFont = true;
            this.btnCancelar.Location = new System.Drawing.Point(220, 160);
            this.btnCancelar.Size = new System.Drawing.Size(180, 46);
            this.btnCancelar.TabIndex = 6;
            this.btnCancelar.Text = "[Esc]  Cancelar";
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // frmCambiarTasa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 226);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.NuevaTasa);
            this.Controls.Add(this.lblNuevaTasa);
            this.Controls.Add(this.lblTasa);
            this.Controls.Add(this.lblTasaActual);
            this.Controls.Add(this.lbCaption);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ControlBox = false;
            this.Name = "frmCambiarTasa";
            this.Text = "Tasa de Cambio";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmCambiarTasa_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.NuevaTasa.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lbCaption;
        private System.Windows.Forms.Label lblTasaActual;
        private System.Windows.Forms.Label lblTasa;
        private System.Windows.Forms.Label lblNuevaTasa;
        public DevExpress.XtraEditors.SpinEdit NuevaTasa;
        private DevExpress.XtraEditors.SimpleButton btnAceptar;
        private DevExpress.XtraEditors.SimpleButton btnCancelar;
    }
}
