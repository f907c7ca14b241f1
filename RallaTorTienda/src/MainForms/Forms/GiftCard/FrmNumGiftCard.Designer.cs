namespace RallaTor.Tienda.MainForms.Forms.GiftCard
{
    partial class FrmNumGiftCard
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
            this.lblTarjeta = new System.Windows.Forms.Label();
            this.txtTarjeta = new DevExpress.XtraEditors.TextEdit();
            this.lblSaldo = new System.Windows.Forms.Label();
            this.btnConsultar = new DevExpress.XtraEditors.SimpleButton();
            this.btnSalir = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtTarjeta.Properties)).BeginInit();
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
            this.lbCaption.Text = "Gift Card";
            this.lbCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbCaption.Name = "lbCaption";
            // 
            // lblTarjeta
            // 
            this.lblTarjeta.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTarjeta.Location = new System.Drawing.Point(20, 70);
            this.lblTarjeta.Size = new System.Drawing.Size(110, 30);
            this.lblTarjeta.TabIndex = 1;
            this.lblTarjeta.Text = "Tarjeta:";
            this.lblTarjeta.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTarjeta.Name = "lblTarjeta";
            // 
            // txtTarjeta
            // 
            this.txtTarjeta.Location = new System.Drawing.Point(130, 70);
            this.txtTarjeta.Properties.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTarjeta.Properties.Appearance.Options.UseFont = true;
            this.txtTarjeta.Size = new System.Drawing.Size(290, 30);
            this.txtTarjeta.TabIndex = 2;
            this.txtTarjeta.Name = "txtTarjeta";
            this.txtTarjeta.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTarjeta_KeyDown);
            // 
            // lblSaldo
            // 
            this.lblSaldo.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSaldo.Location = new System.Drawing.Point(20, 110);
            this.lblSaldo.Size = new System.Drawing.Size(400, 30);
            this.lblSaldo.TabIndex = 3;
            this.lblSaldo.Text = "";
            this.lblSaldo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSaldo.Name = "lblSaldo";
            // 
            // btnConsultar
            // 
            this.btnConsultar.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConsultar.Appearance.Options.UseFont = true;
            this.btnConsultar.Location = new System.Drawing.Point(20, 160);
            this.btnConsultar.Size = new System.Drawing.Size(190, 46);
            this.btnConsultar.TabIndex = 4;
            this.btnConsultar.Text = "[Enter]  Consultar";
            this.btnConsultar.Name = "btnConsultar";
            this.btnConsultar.Click += new System.EventHandler(this.btnConsultar_Click);
            // 
            // btnSalir
            // 
            this.btnSalir.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSalir.Appearance.Options.UseFont = true;
            this.btnSalir.Location = new System.Drawing.Point(230, 160);
            this.btnSalir.Size = new System.Drawing.Size(190, 46);
            this.btnSalir.TabIndex = 5;
            this.btnSalir.Text = "[Esc]  Salir";
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Click += new System.EventHandler(this.btnSalir_Click);
            // 
            // FrmNumGiftCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 226);
            this.Controls.Add(this.btnSalir);
            this.Controls.Add(this.btnConsultar);
            this.Controls.Add(this.lblSaldo);
            this.Controls.Add(this.txtTarjeta);
            this.Controls.Add(this.lblTarjeta);
            this.Controls.Add(this.lbCaption);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ControlBox = false;
            this.Name = "FrmNumGiftCard";
            this.Text = "Gift Card";
            this.Load += new System.EventHandler(this.FrmNumGiftCard_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmNumGiftCard_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.txtTarjeta.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lbCaption;
        private System.Windows.Forms.Label lblTarjeta;
        private DevExpress.XtraEditors.TextEdit txtTarjeta;
        private System.Windows.Forms.Label lblSaldo;
        private DevExpress.XtraEditors.SimpleButton btnConsultar;
        private DevExpress.XtraEditors.SimpleButton btnSalir;
    }
}
