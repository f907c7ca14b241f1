namespace RallaTor.Tienda.MainForms.Forms
{
    partial class frmDesc_Apartados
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
            this.btnCliente = new DevExpress.XtraEditors.SimpleButton();
            this.btnEmpleado = new DevExpress.XtraEditors.SimpleButton();
            this.btnSinDescuento = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lbCaption
            // 
            this.lbCaption.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lbCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbCaption.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCaption.ForeColor = System.Drawing.Color.White;
            this.lbCaption.Location = new System.Drawing.Point(0, 0);
            this.lbCaption.Size = new System.Drawing.Size(440, 44);
            this.lbCaption.TabIndex = 0;
            this.lbCaption.Text = "Descuento del Apartado";
            this.lbCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbCaption.Name = "lbCaption";
            // 
            // btnCliente
            // 
            this.btnCliente.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCliente.Appearance.Options.UseFont = true;
            this.btnCliente.Location = new System.Drawing.Point(40, 64);
            this.btnCliente.Size = new System.Drawing.Size(360, 46);
            this.btnCliente.TabIndex = 1;
            this.btnCliente.Text = "[F2]  Descuento de Cliente";
            this.btnCliente.Name = "btnCliente";
            this.btnCliente.Click += new System.EventHandler(this.btnCliente_Click);
            // 
            // btnEmpleado
            // 
            this.btnEmpleado.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEmpleado.Appearance.Options.UseFont = true;
            this.btnEmpleado.Location = new System.Drawing.Point(40, 118);
            this.btnEmpleado.Size = new System.Drawing.Size(360, 46);
            this.btnEmpleado.TabIndex = 2;
            this.btnEmpleado.Text = "[F3]  Descuento de Empleado";
            this.btnEmpleado.Name = "btnEmpleado";
            this.btnEmpleado.Click += new System.EventHandler(this.btnEmpleado_Click);
            // 
            // btnSinDescuento
            // 
            this.btnSinDescuento.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSinDescuento.Appearance.Options.UseFont = true;
            this.btnSinDescuento.Location = new System.Drawing.Point(40, 184);
            this.btnSinDescuento.Size = new System.Drawing.Size(360, 46);
            this.btnSinDescuento.TabIndex = 3;
            this.btnSinDescuento.Text = "[Esc]  Sin Descuento";
            this.btnSinDescuento.Name = "btnSinDescuento";
            this.btnSinDescuento.Click += new System.EventHandler(this.btnSinDescuento_Click);
            // 
            // frmDesc_Apartados
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 250);
            this.Controls.Add(this.btnSinDescuento);
            this.Controls.Add(this.btnEmpleado);
            this.Controls.Add(this.btnCliente);
            this.Controls.Add(this.lbCaption);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "frmDesc_Apartados";
            this.Text = "Apartados";
            this.Shown += new System.EventHandler(this.frmDesc_Apartados_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmDesc_Apartados_KeyDown);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lbCaption;
        private DevExpress.XtraEditors.SimpleButton btnCliente;
        private DevExpress.XtraEditors.SimpleButton btnEmpleado;
        private DevExpress.XtraEditors.SimpleButton btnSinDescuento;
    }
}
