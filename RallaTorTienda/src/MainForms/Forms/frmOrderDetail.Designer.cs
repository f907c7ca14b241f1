namespace RallaTor.Tienda.MainForms.Forms
{
    partial class frmOrderDetail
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.ctlAddSkus1 = new RallaTor.Tienda.MainForms.Controls.ctlAddSkus();
            this.ctlDetail1 = new RallaTor.Tienda.MainForms.Controls.ctlDetail();
            this.SuspendLayout();
            // 
            // ctlAddSkus1
            // 
            this.ctlAddSkus1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctlAddSkus1.Location = new System.Drawing.Point(0, 0);
            this.ctlAddSkus1.Name = "ctlAddSkus1";
            this.ctlAddSkus1.Size = new System.Drawing.Size(450, 84);
            this.ctlAddSkus1.TabIndex = 0;
            // 
            // ctlDetail1
            // 
            this.ctlDetail1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlDetail1.Location = new System.Drawing.Point(0, 84);
            this.ctlDetail1.Name = "ctlDetail1";
            this.ctlDetail1.Size = new System.Drawing.Size(450, 416);
            this.ctlDetail1.TabIndex = 1;
            // 
            // frmOrderDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(450, 500);
            this.ControlBox = false;
            this.Controls.Add(this.ctlDetail1);
            this.Controls.Add(this.ctlAddSkus1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmOrderDetail";
            this.ShowInTaskbar = false;
            this.Text = "Pedido";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Activated += new System.EventHandler(this.frmOrderDetail_Activated);
            this.ResumeLayout(false);
        }

        #endregion

        public RallaTor.Tienda.MainForms.Controls.ctlAddSkus ctlAddSkus1;
        public RallaTor.Tienda.MainForms.Controls.ctlDetail ctlDetail1;
    }
}
