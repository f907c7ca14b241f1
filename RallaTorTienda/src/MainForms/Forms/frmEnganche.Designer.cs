namespace RallaTor.Tienda.MainForms.Forms
{
    partial class frmEnganche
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
            this.lblTotal = new System.Windows.Forms.Label();
            this.lblMontoTotal = new System.Windows.Forms.Label();
            this.lblEnganche = new System.Windows.Forms.Label();
            this.txtEnganche = new DevExpress.XtraEditors.TextEdit();
            this.btnAceptar = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancelar = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtEnganche.Properties)).BeginInit();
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
            this.lbCaption.Text = "Enganche";
            this.lbCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbCaption.Name = "lbCaption";
            // 
            // lblTotal
            // 
            this.lblTotal.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotal.Location = new System.Drawing.Point(20, 66);
            this.lblTotal.Size = new System.Drawing.Size(150, 30);
            this.lblTotal.TabIndex = 1;
            this.lblTotal.Text = "Total:";
            this.lblTotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTotal.Name = "lblTotal";
            // 
            // lblMontoTotal
            // 
            this.lblMontoTotal.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMontoTotal.Location = new System.Drawing.Point(180, 66);
            this.lblMontoTotal.Size = new System.Drawing.Size(220, 30);
            this.lblMontoTotal.TabIndex = 2;
            this.lblMontoTotal.Text = "";
            this.lblMontoTotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMontoTotal.Name = "lblMontoTotal";
            // 
            // lblEnganche
            // 
            this.lblEnganche.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEnganche.Location = new System.Drawing.Point(20, 106);
            this.lblEnganche.Size = new System.Drawing.Size(150, 30);
            this.lblEnganche.TabIndex = 3;
            this.lblEnganche.Text = "Enganche:";
            this.lblEnganche.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblEnganche.Name = "lblEnganche";
            // 
            // txtEnganche
            // 
            this.txtEnganche.Location = new System.Drawing.Point(180, 106);
            this.txtEnganche.Properties.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEnganche.Properties.Appearance.Options.UseFont = true;
            this.txtEnganche.Size = new System.Drawing.Size(220, 30);
            this.txtEnganche.TabIndex = 4;
            this.txtEnganche.Properties.Mask.EditMask = "n2";
            this.txtEnganche.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtEnganche.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtEnganche.Name = "txtEnganche";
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
            // frmEnganche
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 226);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.txtEnganche);
            this.Controls.Add(this.lblEnganche);
            this.Controls.Add(this.lblMontoTotal);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.lbCaption);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ControlBox = false;
            this.Name = "frmEnganche";
            this.Text = "Enganche";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmEnganche_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.txtEnganche.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lbCaption;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Label lblMontoTotal;
        private System.Windows.Forms.Label lblEnganche;
        public DevExpress.XtraEditors.TextEdit txtEnganche;
        private DevExpress.XtraEditors.SimpleButton btnAceptar;
        private DevExpress.XtraEditors.SimpleButton btnCancelar;
    }
}
