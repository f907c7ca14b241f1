namespace RallaTor.Tienda.MainForms.Controls
{
    partial class ctlAddSkus
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lblSku = new DevExpress.XtraEditors.LabelControl();
            this.txtSku = new DevExpress.XtraEditors.TextEdit();
            this.lblCantidad = new DevExpress.XtraEditors.LabelControl();
            this.txtCantidad = new DevExpress.XtraEditors.TextEdit();
            this.lblModo = new DevExpress.XtraEditors.LabelControl();
            this.lblTotalCaption = new DevExpress.XtraEditors.LabelControl();
            this.lblTotal = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // lblSku
            // 
            this.lblSku.Location = new System.Drawing.Point(8, 8);
            this.lblSku.Name = "lblSku";
            this.lblSku.TabIndex = 0;
            this.lblSku.Text = "Producto";
            // 
            // txtSku
            // 
            this.txtSku.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold);
            this.txtSku.Location = new System.Drawing.Point(8, 26);
            this.txtSku.Name = "txtSku";
            this.txtSku.Size = new System.Drawing.Size(200, 32);
            this.txtSku.TabIndex = 1;
            this.txtSku.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSku_KeyPress);
            // 
            // lblCantidad
            // 
            this.lblCantidad.Location = new System.Drawing.Point(214, 8);
            this.lblCantidad.Name = "lblCantidad";
            this.lblCantidad.TabIndex = 2;
            this.lblCantidad.Text = "Cantidad";
            // 
            // txtCantidad
            // 
            this.txtCantidad.EditValue = "1";
            this.txtCantidad.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold);
            this.txtCantidad.Location = new System.Drawing.Point(214, 26);
            this.txtCantidad.Name = "txtCantidad";
            this.txtCantidad.Size = new System.Drawing.Size(60, 32);
            this.txtCantidad.TabIndex = 3;
            this.txtCantidad.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCantidad_KeyPress);
            // 
            // lblModo
            // 
            this.lblModo.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblModo.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblModo.Appearance.Options.UseFont = true;
            this.lblModo.Appearance.Options.UseForeColor = true;
            this.lblModo.Location = new System.Drawing.Point(8, 62);
            this.lblModo.Name = "lblModo";
            this.lblModo.TabIndex = 4;
            this.lblModo.Text = "DEVOLUCIÓN";
            this.lblModo.Visible = false;
            // 
            // lblTotalCaption
            // 
            this.lblTotalCaption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotalCaption.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblTotalCaption.Appearance.Options.UseFont = true;
            this.lblTotalCaption.Location = new System.Drawing.Point(290, 8);
            this.lblTotalCaption.Name = "lblTotalCaption";
            this.lblTotalCaption.TabIndex = 5;
            this.lblTotalCaption.Text = "Total";
            // 
            // lblTotal
            // 
            this.lblTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotal.Appearance.Font = new System.Drawing.Font("Tahoma", 24F, System.Drawing.FontStyle.Bold);
            this.lblTotal.Appearance.ForeColor = System.Drawing.Color.Navy;
            this.lblTotal.Appearance.Options.UseFont = true;
            this.lblTotal.Appearance.Options.UseForeColor = true;
            this.lblTotal.Appearance.Options.UseTextOptions = true;
            this.lblTotal.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTotal.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTotal.Location = new System.Drawing.Point(280, 26);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(164, 44);
            this.lblTotal.TabIndex = 6;
            // 
            // ctlAddSkus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.lblTotalCaption);
            this.Controls.Add(this.lblModo);
            this.Controls.Add(this.txtCantidad);
            this.Controls.Add(this.lblCantidad);
            this.Controls.Add(this.txtSku);
            this.Controls.Add(this.lblSku);
            this.Name = "ctlAddSkus";
            this.Size = new System.Drawing.Size(450, 84);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public DevExpress.XtraEditors.TextEdit txtSku;
        public DevExpress.XtraEditors.TextEdit txtCantidad;
        private DevExpress.XtraEditors.LabelControl lblSku;
        private DevExpress.XtraEditors.LabelControl lblCantidad;
        private DevExpress.XtraEditors.LabelControl lblModo;
        private DevExpress.XtraEditors.LabelControl lblTotalCaption;
        private DevExpress.XtraEditors.LabelControl lblTotal;
    }
}
