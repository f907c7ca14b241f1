namespace RallaTor.Tienda.MainForms.Forms
{
    partial class FrmOpcGrupoPago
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
            this.btnComercial = new DevExpress.XtraEditors.SimpleButton();
            this.btnCredomatic = new DevExpress.XtraEditors.SimpleButton();
            this.btnCreaEmpresa = new DevExpress.XtraEditors.SimpleButton();
            this.btnSalir = new DevExpress.XtraEditors.SimpleButton();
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
            this.lbCaption.Text = "Grupo de Pago de la Asociación";
            this.lbCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbCaption.Name = "lbCaption";
            // 
            // btnComercial
            // 
            this.btnComercial.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnComercial.Appearance.Options.UseFont = true;
            this.btnComercial.Location = new System.Drawing.Point(40, 64);
            this.btnComercial.Size = new System.Drawing.Size(340, 46);
            this.btnComercial.TabIndex = 1;
            this.btnComercial.Text = "[F1]  Comercial";
            this.btnComercial.Name = "btnComercial";
            this.btnComercial.Click += new System.EventHandler(this.btnComercial_Click);
            // 
            // btnCredomatic
            // 
            this.btnCredomatic.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCredomatic.Appearance.Options.UseFont = true;
            this.btnCredomatic.Location = new System.Drawing.Point(40, 118);
            this.btnCredomatic.Size = new System.Drawing.Size(340, 46);
            this.btnCredomatic.TabIndex = 2;
            this.btnCredomatic.Text = "[F2]  Credomatic";
            this.btnCredomatic.Name = "btnCredomatic";
            this.btnCredomatic.Click += new System.EventHandler(this.btnCredomatic_Click);
            // 
            // btnCreaEmpresa
            // 
            this.btnCreaEmpresa.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCreaEmpresa.Appearance.Options.UseFont = true;
            this.btnCreaEmpresa.Location = new System.Drawing.Point(40, 172);
            this.btnCreaEmpresa.Size = new System.Drawing.Size(340, 46);
            this.btnCreaEmpresa.TabIndex = 3;
            this.btnCreaEmpresa.Text = "[F3]  Crea Empresa";
            this.btnCreaEmpresa.Name = "btnCreaEmpresa";
            this.btnCreaEmpresa.Click += new System.EventHandler(this.btnCreaEmpresa_Click);
            // 
            // btnSalir
            // 
            this.btnSalir.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSalir.Appearance.Options.UseFont = true;
            this.btnSalir.Location = new System.Drawing.Point(40, 238);
            this.btnSalir.Size = new System.Drawing.Size(340, 46);
            this.btnSalir.TabIndex = 4;
            this.btnSalir.Text = "[Esc]  Salir";
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Click += new System.EventHandler(this.btnSalir_Click);
            // 
            // FrmOpcGrupoPago
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 300);
            this.Controls.Add(this.btnSalir);
            this.Controls.Add(this.btnCreaEmpresa);
            this.Controls.Add(this.btnCredomatic);
            this.Controls.Add(this.btnComercial);
            this.Controls.Add(this.lbCaption);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ControlBox = false;
            this.Name = "FrmOpcGrupoPago";
            this.Text = "Grupo de Pago";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmOpcGrupoPago_KeyDown);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lbCaption;
        private DevExpress.XtraEditors.SimpleButton btnComercial;
        private DevExpress.XtraEditors.SimpleButton btnCredomatic;
        private DevExpress.XtraEditors.SimpleButton btnCreaEmpresa;
        private DevExpress.XtraEditors.SimpleButton btnSalir;
    }
}
