namespace RallaTor.Tienda.MainForms.Forms
{
    partial class dlgDonaciones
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
            this.lblBeneficiario = new System.Windows.Forms.Label();
            this.lueBeneficiario = new DevExpress.XtraEditors.LookUpEdit();
            this.btnAceptar = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancelar = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.lueBeneficiario.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lbCaption
            // 
            this.lbCaption.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lbCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbCaption.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCaption.ForeColor = System.Drawing.Color.White;
            this.lbCaption.Location = new System.Drawing.Point(0, 0);
            this.lbCaption.Size = new System.Drawing.Size(480, 44);
            this.lbCaption.TabIndex = 0;
            this.lbCaption.Text = "Donación del Vuelto";
            this.lbCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbCaption.Name = "lbCaption";
            // 
            // lblBeneficiario
            // 
            this.lblBeneficiario.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBeneficiario.Location = new System.Drawing.Point(20, 70);
            this.lblBeneficiario.Size = new System.Drawing.Size(130, 30);
            this.lblBeneficiario.TabIndex = 1;
            this.lblBeneficiario.Text = "Beneficiario:";
            this.lblBeneficiario.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblBeneficiario.Name = "lblBeneficiario";
            // 
            // lueBeneficiario
            // 
            this.lueBeneficiario.Location = new System.Drawing.Point(150, 70);
            this.lueBeneficiario.Properties.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lueBeneficiario.Properties.Appearance.Options.UseFont = true;
            this.lueBeneficiario.Properties.DisplayMember = "NOMBRE";
            this.lueBeneficiario.Properties.NullText = "";
            this.lueBeneficiario.Properties.ValueMember = "BENEFICIARIO";
            this.lueBeneficiario.Size = new System.Drawing.Size(310, 30);
            this.lueBeneficiario.TabIndex = 2;
            this.lueBeneficiario.Name = "lueBeneficiario";
            // 
            // btnAceptar
            // 
            this.btnAceptar.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAceptar.Appearance.Options.UseFont = true;
            this.btnAceptar.Location = new System.Drawing.Point(40, 130);
            this.btnAceptar.Size = new System.Drawing.Size(190, 46);
            this.btnAceptar.TabIndex = 3;
            this.btnAceptar.Text = "[F12]  Aceptar";
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelar.Appearance.Options.UseFont = true;
            this.btnCancelar.Location = new System.Drawing.Point(250, 130);
            this.btnCancelar.Size = new System.Drawing.Size(190, 46);
            this.btnCancelar.TabIndex = 4;
            this.btnCancelar.Text = "[Esc]  Cancelar";
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // dlgDonaciones
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 196);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.lueBeneficiario);
            this.Controls.Add(this.lblBeneficiario);
            this.Controls.Add(this.lbCaption);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ControlBox = false;
            this.Name = "dlgDonaciones";
            this.Text = "Donación";
            this.Load += new System.EventHandler(this.dlgDonaciones_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dlgDonaciones_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.lueBeneficiario.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lbCaption;
        private System.Windows.Forms.Label lblBeneficiario;
        private DevExpress.XtraEditors.LookUpEdit lueBeneficiario;
        private DevExpress.XtraEditors.SimpleButton btnAceptar;
        private DevExpress.XtraEditors.SimpleButton btnCancelar;
    }
}
