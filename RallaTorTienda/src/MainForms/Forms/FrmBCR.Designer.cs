namespace RallaTor.Tienda.MainForms.Forms
{
    partial class FrmBCR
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
            this.lblTransaccion = new System.Windows.Forms.Label();
            this.lblMonto = new System.Windows.Forms.Label();
            this.lblMontoValor = new System.Windows.Forms.Label();
            this.lblTarjeta = new System.Windows.Forms.Label();
            this.txtTarjeta = new DevExpress.XtraEditors.TextEdit();
            this.lblAutorizacion = new System.Windows.Forms.Label();
            this.txtAutorizacion = new DevExpress.XtraEditors.TextEdit();
            this.lblReferencia = new System.Windows.Forms.Label();
            this.txtReferencia = new DevExpress.XtraEditors.TextEdit();
            this.lblMotivo = new System.Windows.Forms.Label();
            this.txtMotivo = new DevExpress.XtraEditors.TextEdit();
            this.btnAprobada = new DevExpress.XtraEditors.SimpleButton();
            this.btnReversada = new DevExpress.XtraEditors.SimpleButton();
            this.btnDenegada = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtTarjeta.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAutorizacion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReferencia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMotivo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lbCaption
            // 
            this.lbCaption.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lbCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbCaption.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCaption.ForeColor = System.Drawing.Color.White;
            this.lbCaption.Location = new System.Drawing.Point(0, 0);
            this.lbCaption.Size = new System.Drawing.Size(520, 44);
            this.lbCaption.TabIndex = 0;
            this.lbCaption.Text = "Pago con Tarjeta - Banco de Costa Rica";
            this.lbCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbCaption.Name = "lbCaption";
            // 
            // lblTransaccion
            // 
            this.lblTransaccion.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTransaccion.Location = new System.Drawing.Point(20, 54);
            this.lblTransaccion.Size = new System.Drawing.Size(480, 26);
            this.lblTransaccion.TabIndex = 1;
            this.lblTransaccion.Text = "";
            this.lblTransaccion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTransaccion.Name = "lblTransaccion";
            // 
            // lblMonto
            // 
            this.lblMonto.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMonto.Location = new System.Drawing.Point(20, 86);
            this.lblMonto.Size = new System.Drawing.Size(170, 30);
            this.lblMonto.TabIndex = 2;
            this.lblMonto.Text = "Monto:";
            this.lblMonto.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMonto.Name = "lblMonto";
            // 
            // lblMontoValor
            // 
            this.lblMontoValor.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMontoValor.Location = new System.Drawing.Point(200, 86);
            this.lblMontoValor.Size = new System.Drawing.Size(300, 30);
            this.lblMontoValor.TabIndex = 3;
            this.lblMontoValor.Text = "";
            this.lblMontoValor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMontoValor.Name = "lblMontoValor";
            // 
            // lblTarjeta
            // 
            this.lblTarjeta.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTarjeta.Location = new System.Drawing.Point(20, 124);
            this.lblTarjeta.Size = new System.Drawing.Size(170, 30);
            this.lblTarjeta.TabIndex = 4;
            this.lblTarjeta.Text = "Tarjeta:";
            this.lblTarjeta.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTarjeta.Name = "lblTarjeta";
            // 
            // txtTarjeta
            // 
            this.txtTarjeta.Location = new System.Drawing.Point(200, 124);
            this.txtTarjeta.Properties.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTarjeta.Properties.Appearance.Options.UseFont = true;
            this.txtTarjeta.Size = new System.Drawing.Size(300, 30);
            this.txtTarjeta.TabIndex = 5;
            this.txtTarjeta.Name = "txtTarjeta";
            // 
            // lblAutorizacion
            // 
            this.lblAutorizacion.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAutorizacion.Location = new System.Drawing.Point(20, 162);
            this.lblAutorizacion.Size = new System.Drawing.Size(170, 30);
            this.lblAutorizacion.TabIndex = 6;
            this.lblAutorizacion.Text = "Autorización:";
            this.lblAutorizacion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAutorizacion.Name = "lblAutorizacion";
            // 
            // txtAutorizacion
            // 
            this.txtAutorizacion.Location = new System.Drawing.Point(200, 162);
            this.txtAutorizacion.Properties.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAutorizacion.Properties.Appearance.Options.UseFont = true;
            this.txtAutorizacion.Size = new System.Drawing.Size(300, 30);
            this.txtAutorizacion.TabIndex = 7;
            this.txtAutorizacion.Name = "txtAutorizacion";
            // 
            // lblReferencia
            // 
            this.lblReferencia.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReferencia.Location = new System.Drawing.Point(20, 200);
            this.lblReferencia.Size = new System.Drawing.Size(170, 30);
            this.lblReferencia.TabIndex = 8;
            this.lblReferencia.Text = "Referencia:";
            this.lblReferencia.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblReferencia.Name = "lblReferencia";
            // 
            // txtReferencia
            // 
            this.txtReferencia.Location = new System.Drawing.Point(200, 200);
            this.txtReferencia.Properties.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtReferencia.Properties.Appearance.Options.UseFont = true;
            this.txtReferencia.Size = new System.Drawing.Size(300, 30);
            this.txtReferencia.TabIndex = 9;
            this.txtReferencia.Name = "txtReferencia";
            // 
            // lblMotivo
            // 
            this.lblMotivo.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMotivo.Location = new System.Drawing.Point(20, 238);
            this.lblMotivo.Size = new System.Drawing.Size(170, 30);
            this.lblMotivo.TabIndex = 10;
            this.lblMotivo.Text = "Motivo:";
            this.lblMotivo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMotivo.Name = "lblMotivo";
            // 
            // txtMotivo
            // 
            this.txtMotivo.Location = new System.Drawing.Point(200, 238);
            this.txtMotivo.Properties.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMotivo.Properties.Appearance.Options.UseFont = true;
            this.txtMotivo.Size = new System.Drawing.Size(300, 30);
            this.txtMotivo.TabIndex = 11;
            this.txtMotivo.Name = "txtMotivo";
            // 
            // btnAprobada
            // 
            this.btnAprobada.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAprobada.Appearance.Options.UseFont = true;
            this.btnAprobada.Location = new System.Drawing.Point(20, 290);
            this.btnAprobada.Size = new System.Drawing.Size(150, 46);
            this.btnAprobada.TabIndex = 12;
            this.btnAprobada.Text = "[F2]  Aprobada";
            this.btnAprobada.Name = "btnAprobada";
            this.btnAprobada.Click += new System.EventHandler(this.btnAprobada_Click);
            // 
            // btnReversada
            // 
            this.btnReversada.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReversada.Appearance.Options.UseFont = true;
            this.btnReversada.Location = new System.Drawing.Point(185, 290);
            this.btnReversada.Size = new System.Drawing.Size(150, 46);
            this.btnReversada.TabIndex = 13;
            this.btnReversada.Text = "[F3]  Reversada";
            this.btnReversada.Name = "btnReversada";
            this.btnReversada.Click += new System.EventHandler(this.btnReversada_Click);
            // 
            // btnDenegada
            // 
            this.btnDenegada.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDenegada.Appearance.Options.UseFont = true;
            this.btnDenegada.Location = new System.Drawing.Point(350, 290);
            this.btnDenegada.Size = new System.Drawing.Size(150, 46);
            this.btnDenegada.TabIndex = 14;
            this.btnDenegada.Text = "[Esc]  Denegada";
            this.btnDenegada.Name = "btnDenegada";
            this.btnDenegada.Click += new System.EventHandler(this.btnDenegada_Click);
            // 
            // FrmBCR
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 356);
            this.Controls.Add(this.btnDenegada);
            this.Controls.Add(this.btnReversada);
            this.Controls.Add(this.btnAprobada);
            this.Controls.Add(this.txtMotivo);
            this.Controls.Add(this.lblMotivo);
            this.Controls.Add(this.txtReferencia);
            this.Controls.Add(this.lblReferencia);
            this.Controls.Add(this.txtAutorizacion);
            this.Controls.Add(this.lblAutorizacion);
            this.Controls.Add(this.txtTarjeta);
            this.Controls.Add(this.lblTarjeta);
            this.Controls.Add(this.lblMontoValor);
            this.Controls.Add(this.lblMonto);
            this.Controls.Add(this.lblTransaccion);
            this.Controls.Add(this.lbCaption);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ControlBox = false;
            this.Name = "FrmBCR";
            this.Text = "Banco de Costa Rica";
            this.Load += new System.EventHandler(this.FrmBCR_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmBCR_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.txtTarjeta.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAutorizacion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReferencia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMotivo.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lbCaption;
        private System.Windows.Forms.Label lblTransaccion;
        private System.Windows.Forms.Label lblMonto;
        private System.Windows.Forms.Label lblMontoValor;
        private System.Windows.Forms.Label lblTarjeta;
        private DevExpress.XtraEditors.TextEdit txtTarjeta;
        private System.Windows.Forms.Label lblAutorizacion;
        private DevExpress.XtraEditors.TextEdit txtAutorizacion;
        private System.Windows.Forms.Label lblReferencia;
        private DevExpress.XtraEditors.TextEdit txtReferencia;
        private System.Windows.Forms.Label lblMotivo;
        private DevExpress.XtraEditors.TextEdit txtMotivo;
        private DevExpress.XtraEditors.SimpleButton btnAprobada;
        private DevExpress.XtraEditors.SimpleButton btnReversada;
        private DevExpress.XtraEditors.SimpleButton btnDenegada;
    }
}
