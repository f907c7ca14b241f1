namespace RallaTor.Tienda.MainForms.Forms.Zunify
{
    partial class frmZunify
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
            this.lblMonto = new System.Windows.Forms.Label();
            this.lblMontoValor = new System.Windows.Forms.Label();
            this.lblEstado = new System.Windows.Forms.Label();
            this.btnCancelar = new DevExpress.XtraEditors.SimpleButton();
            this.tmrEstado = new System.Windows.Forms.Timer();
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
            this.lbCaption.Text = "Pago con Zunify";
            this.lbCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbCaption.Name = "lbCaption";
            // 
            // lblMonto
            // 
            this.lblMonto.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMonto.Location = new System.Drawing.Point(20, 60);
            this.lblMonto.Size = new System.Drawing.Size(140, 30);
            this.lblMonto.TabIndex = 1;
            this.lblMonto.Text = "Monto:";
            this.lblMonto.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMonto.Name = "lblMonto";
            // 
            // lblMontoValor
            // 
            this.lblMontoValor.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMontoValor.Location = new System.Drawing.Point(160, 60);
            this.lblMontoValor.Size = new System.Drawing.Size(300, 30);
            this.lblMontoValor.TabIndex = 2;
            this.lblMontoValor.Text = "";
            this.lblMontoValor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMontoValor.Name = "lblMontoValor";
            // 
            // lblEstado
            // 
            this.lblEstado.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEstado.Location = new System.Drawing.Point(20, 100);
            this.lblEstado.Size = new System.Drawing.Size(440, 60);
            this.lblEstado.TabIndex = 3;
            this.lblEstado.Text = "";
            this.lblEstado.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblEstado.Name = "lblEstado";
            // 
            // btnCancelar
            // 
            this.btnCancelar.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelar.Appearance.Options.UseFont = true;
            this.btnCancelar.Location = new System.Drawing.Point(150, 176);
            this.btnCancelar.Size = new System.Drawing.Size(180, 46);
            this.btnCancelar.TabIndex = 4;
            this.btnCancelar.Text = "[Esc]  Cancelar";
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // tmrEstado
            // 
            this.tmrEstado.Interval = 3000;
            this.tmrEstado.Tick += new System.EventHandler(this.tmrEstado_Tick);
            // 
            // frmZunify
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 240);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.lblEstado);
            this.Controls.Add(this.lblMontoValor);
            this.Controls.Add(this.lblMonto);
            this.Controls.Add(this.lbCaption);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.ControlBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Name = "frmZunify";
            this.Text = "Zunify";
            this.Load += new System.EventHandler(this.frmZunify_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmZunify_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmZunify_KeyDown);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lbCaption;
        private System.Windows.Forms.Label lblMonto;
        private System.Windows.Forms.Label lblMontoValor;
        private System.Windows.Forms.Label lblEstado;
        private DevExpress.XtraEditors.SimpleButton btnCancelar;
        private System.Windows.Forms.Timer tmrEstado;
    }
}
