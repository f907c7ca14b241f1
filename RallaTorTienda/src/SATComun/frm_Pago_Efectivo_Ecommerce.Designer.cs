namespace RallaTor.Tienda.SATComun
{
    partial class frm_Pago_Efectivo_Ecommerce
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnCaption = new DevExpress.XtraEditors.PanelControl();
            this.lbCaption = new System.Windows.Forms.Label();
            this.pnButtons = new DevExpress.XtraEditors.PanelControl();
            this.btnCerrar = new DevExpress.XtraEditors.SimpleButton();
            this.btnPagar = new DevExpress.XtraEditors.SimpleButton();
            this.lblOrden = new System.Windows.Forms.Label();
            this.txtOrden = new DevExpress.XtraEditors.TextEdit();
            this.btnBuscar = new DevExpress.XtraEditors.SimpleButton();
            this.lblDatos = new System.Windows.Forms.Label();
            this.lblRecibido = new System.Windows.Forms.Label();
            this.txtRecibido = new DevExpress.XtraEditors.TextEdit();
            this.lblVuelto = new System.Windows.Forms.Label();
            this.pnCaption.SuspendLayout();
            this.pnButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnCaption
            // 
            this.pnCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnCaption.Size = new System.Drawing.Size(520, 44);
            this.pnCaption.Name = "pnCaption";
            // 
            // lbCaption
            // 
            this.lbCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbCaption.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold);
            this.lbCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbCaption.Text = "Pago en Efectivo E-commerce";
            this.lbCaption.Name = "lbCaption";
            // 
            // pnButtons
            // 
            this.pnButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnButtons.Size = new System.Drawing.Size(520, 56);
            this.pnButtons.Name = "pnButtons";
            // 
            // btnCerrar
            // 
            this.btnCerrar.Location = new System.Drawing.Point(378, 10);
            this.btnCerrar.Size = new System.Drawing.Size(130, 36);
            this.btnCerrar.Text = "Cerrar";
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.TabIndex = 4;
            // 
            // btnPagar
            // 
            this.btnPagar.Location = new System.Drawing.Point(238, 10);
            this.btnPagar.Size = new System.Drawing.Size(130, 36);
            this.btnPagar.Text = "Pagar";
            this.btnPagar.Name = "btnPagar";
            this.btnPagar.TabIndex = 3;
            // 
            // lblOrden
            // 
            this.lblOrden.Location = new System.Drawing.Point(20, 64);
            this.lblOrden.Size = new System.Drawing.Size(120, 24);
            this.lblOrden.Text = "Orden";
            this.lblOrden.Name = "lblOrden";
            // 
            // txtOrden
            // 
            this.txtOrden.Location = new System.Drawing.Point(140, 60);
            this.txtOrden.Size = new System.Drawing.Size(220, 26);
            this.txtOrden.Properties.MaxLength = 50;
            this.txtOrden.Name = "txtOrden";
            this.txtOrden.TabIndex = 0;
            // 
            // btnBuscar
            // 
            this.btnBuscar.Location = new System.Drawing.Point(370, 56);
            this.btnBuscar.Size = new System.Drawing.Size(130, 34);
            this.btnBuscar.Text = "Buscar";
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.TabIndex = 1;
            // 
            // lblDatos
            // 
            this.lblDatos.Location = new System.Drawing.Point(20, 100);
            this.lblDatos.Size = new System.Drawing.Size(480, 80);
            this.lblDatos.Name = "lblDatos";
            // 
            // lblRecibido
            // 
            this.lblRecibido.Location = new System.Drawing.Point(20, 194);
            this.lblRecibido.Size = new System.Drawing.Size(120, 24);
            this.lblRecibido.Text = "Recibido";
            this.lblRecibido.Name = "lblRecibido";
            // 
            // txtRecibido
            // 
            this.txtRecibido.Location = new System.Drawing.Point(140, 190);
            this.txtRecibido.Size = new System.Drawing.Size(220, 26);
            this.txtRecibido.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtRecibido.Properties.Mask.EditMask = "n2";
            this.txtRecibido.Name = "txtRecibido";
            this.txtRecibido.TabIndex = 2;
            // 
            // lblVuelto
            // 
            this.lblVuelto.Location = new System.Drawing.Point(20, 230);
            this.lblVuelto.Size = new System.Drawing.Size(480, 24);
            this.lblVuelto.Name = "lblVuelto";
            this.btnBuscar.Click += new System.EventHandler(this.btnBuscar_Click);
            this.btnPagar.Click += new System.EventHandler(this.btnPagar_Click);
            this.btnCerrar.Click += new System.EventHandler(this.btnCerrar_Click);
            // 
            // frm_Pago_Efectivo_Ecommerce
            // 
            this.CancelButton = this.btnCerrar;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.ClientSize = new System.Drawing.Size(520, 360);
            this.ControlBox = false;
            this.pnCaption.Controls.Add(this.lbCaption);
            this.pnButtons.Controls.Add(this.btnCerrar);
            this.pnButtons.Controls.Add(this.btnPagar);
            this.Controls.Add(this.lblOrden);
            this.Controls.Add(this.txtOrden);
            this.Controls.Add(this.btnBuscar);
            this.Controls.Add(this.lblDatos);
            this.Controls.Add(this.lblRecibido);
            this.Controls.Add(this.txtRecibido);
            this.Controls.Add(this.lblVuelto);
            this.Controls.Add(this.pnButtons);
            this.Controls.Add(this.pnCaption);
            this.Font = new System.Drawing.Font("Arial", 12F);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_Pago_Efectivo_Ecommerce";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Pago en Efectivo E-commerce";
            this.pnCaption.ResumeLayout(false);
            this.pnCaption.PerformLayout();
            this.pnButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl pnCaption;
        private System.Windows.Forms.Label lbCaption;
        private DevExpress.XtraEditors.PanelControl pnButtons;
        private DevExpress.XtraEditors.SimpleButton btnCerrar;
        private DevExpress.XtraEditors.SimpleButton btnPagar;
        private System.Windows.Forms.Label lblOrden;
        private DevExpress.XtraEditors.TextEdit txtOrden;
        private DevExpress.XtraEditors.SimpleButton btnBuscar;
        private System.Windows.Forms.Label lblDatos;
        private System.Windows.Forms.Label lblRecibido;
        private DevExpress.XtraEditors.TextEdit txtRecibido;
        private System.Windows.Forms.Label lblVuelto;
    }
}
