namespace RallaTor.Tienda.MainForms.Forms.CreditIxsavio
{
    partial class FrmPagoCuots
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
            this.lblIdentificacion = new System.Windows.Forms.Label();
            this.txtIdentificacion = new DevExpress.XtraEditors.TextEdit();
            this.btnConsultar = new DevExpress.XtraEditors.SimpleButton();
            this.lblNombre = new System.Windows.Forms.Label();
            this.gcCuotas = new DevExpress.XtraGrid.GridControl();
            this.gvCuotas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCredito = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCuota = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVencimiento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMonto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSaldo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lblMonto = new System.Windows.Forms.Label();
            this.txtMonto = new DevExpress.XtraEditors.TextEdit();
            this.pnCaption.SuspendLayout();
            this.pnButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnCaption
            // 
            this.pnCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnCaption.Size = new System.Drawing.Size(760, 44);
            this.pnCaption.Name = "pnCaption";
            // 
            // lbCaption
            // 
            this.lbCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbCaption.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold);
            this.lbCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbCaption.Text = "Pago Cuotas Crédito Brateto";
            this.lbCaption.Name = "lbCaption";
            // 
            // pnButtons
            // 
            this.pnButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnButtons.Size = new System.Drawing.Size(760, 56);
            this.pnButtons.Name = "pnButtons";
            // 
            // btnCerrar
            // 
            this.btnCerrar.Location = new System.Drawing.Point(618, 10);
            this.btnCerrar.Size = new System.Drawing.Size(130, 36);
            this.btnCerrar.Text = "Cerrar";
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.TabIndex = 5;
            // 
            // btnPagar
            // 
            this.btnPagar.Location = new System.Drawing.Point(478, 10);
            this.btnPagar.Size = new System.Drawing.Size(130, 36);
            this.btnPagar.Text = "Pagar";
            this.btnPagar.Name = "btnPagar";
            this.btnPagar.TabIndex = 4;
            // 
            // lblIdentificacion
            // 
            this.lblIdentificacion.Location = new System.Drawing.Point(20, 62);
            this.lblIdentificacion.Size = new System.Drawing.Size(140, 24);
            this.lblIdentificacion.Text = "Identificación";
            this.lblIdentificacion.Name = "lblIdentificacion";
            // 
            // txtIdentificacion
            // 
            this.txtIdentificacion.Location = new System.Drawing.Point(160, 58);
            this.txtIdentificacion.Size = new System.Drawing.Size(250, 26);
            this.txtIdentificacion.Properties.MaxLength = 40;
            this.txtIdentificacion.Name = "txtIdentificacion";
            this.txtIdentificacion.TabIndex = 0;
            // 
            // btnConsultar
            // 
            this.btnConsultar.Location = new System.Drawing.Point(420, 54);
            this.btnConsultar.Size = new System.Drawing.Size(130, 34);
            this.btnConsultar.Text = "Consultar";
            this.btnConsultar.Name = "btnConsultar";
            this.btnConsultar.TabIndex = 1;
            // 
            // lblNombre
            // 
            this.lblNombre.Location = new System.Drawing.Point(20, 96);
            this.lblNombre.Size = new System.Drawing.Size(720, 24);
            this.lblNombre.Name = "lblNombre";
            // 
            // gcCuotas
            // 
            this.gcCuotas.Location = new System.Drawing.Point(12, 124);
            this.gcCuotas.Size = new System.Drawing.Size(736, 250);
            this.gcCuotas.Name = "gcCuotas";
            this.gcCuotas.TabIndex = 2;
            this.gcCuotas.MainView = this.gvCuotas;
            this.gcCuotas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvCuotas});
            // 
            // gvCuotas
            // 
            this.gvCuotas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCredito,
            this.colCuota,
            this.colVencimiento,
            this.colMonto,
            this.colSaldo});
            this.gvCuotas.GridControl = this.gcCuotas;
            this.gvCuotas.Name = "gvCuotas";
            this.gvCuotas.OptionsBehavior.Editable = false;
            this.gvCuotas.OptionsView.ShowGroupPanel = false;
            // 
            // colCredito
            // 
            this.colCredito.Caption = "Crédito";
            this.colCredito.FieldName = "CREDITO";
            this.colCredito.Name = "colCredito";
            this.colCredito.Visible = true;
            this.colCredito.VisibleIndex = 0;
            this.colCredito.Width = 120;
            // 
            // colCuota
            // 
            this.colCuota.Caption = "Cuota";
            this.colCuota.FieldName = "CUOTA";
            this.colCuota.Name = "colCuota";
            this.colCuota.Visible = true;
            this.colCuota.VisibleIndex = 1;
            this.colCuota.Width = 70;
            // 
            // colVencimiento
            // 
            this.colVencimiento.Caption = "Vence";
            this.colVencimiento.FieldName = "VENCIMIENTO";
            this.colVencimiento.Name = "colVencimiento";
            this.colVencimiento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colVencimiento.DisplayFormat.FormatString = "d";
            this.colVencimiento.Visible = true;
            this.colVencimiento.VisibleIndex = 2;
            this.colVencimiento.Width = 120;
            // 
            // colMonto
            // 
            this.colMonto.Caption = "Monto";
            this.colMonto.FieldName = "MONTO";
            this.colMonto.Name = "colMonto";
            this.colMonto.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colMonto.DisplayFormat.FormatString = "n2";
            this.colMonto.Visible = true;
            this.colMonto.VisibleIndex = 3;
            this.colMonto.Width = 130;
            // 
            // colSaldo
            // 
            this.colSaldo.Caption = "Saldo";
            this.colSaldo.FieldName = "SALDO";
            this.colSaldo.Name = "colSaldo";
            this.colSaldo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colSaldo.DisplayFormat.FormatString = "n2";
            this.colSaldo.Visible = true;
            this.colSaldo.VisibleIndex = 4;
            this.colSaldo.Width = 130;
            // 
            // lblMonto
            // 
            this.lblMonto.Location = new System.Drawing.Point(20, 388);
            this.lblMonto.Size = new System.Drawing.Size(140, 24);
            this.lblMonto.Text = "Monto a pagar";
            this.lblMonto.Name = "lblMonto";
            // 
            // txtMonto
            // 
            this.txtMonto.Location = new System.Drawing.Point(160, 384);
            this.txtMonto.Size = new System.Drawing.Size(200, 26);
            this.txtMonto.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtMonto.Properties.Mask.EditMask = "n2";
            this.txtMonto.Name = "txtMonto";
            this.txtMonto.TabIndex = 3;
            this.btnConsultar.Click += new System.EventHandler(this.btnConsultar_Click);
            this.btnPagar.Click += new System.EventHandler(this.btnPagar_Click);
            this.btnCerrar.Click += new System.EventHandler(this.btnCerrar_Click);
            this.gvCuotas.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvCuotas_FocusedRowChanged);
            // 
            // FrmPagoCuots
            // 
            this.CancelButton = this.btnCerrar;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.ClientSize = new System.Drawing.Size(760, 520);
            this.ControlBox = false;
            this.pnCaption.Controls.Add(this.lbCaption);
            this.pnButtons.Controls.Add(this.btnCerrar);
            this.pnButtons.Controls.Add(this.btnPagar);
            this.Controls.Add(this.lblIdentificacion);
            this.Controls.Add(this.txtIdentificacion);
            this.Controls.Add(this.btnConsultar);
            this.Controls.Add(this.lblNombre);
            this.Controls.Add(this.gcCuotas);
            this.Controls.Add(this.lblMonto);
            this.Controls.Add(this.txtMonto);
            this.Controls.Add(this.pnButtons);
            this.Controls.Add(this.pnCaption);
            this.Font = new System.Drawing.Font("Arial", 12F);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPagoCuots";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Pago Cuotas Crédito Brateto";
            this.pnCaption.ResumeLayout(false);
            this.pnCaption.PerformLayout();
            this.pnButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl pnCaption;
        protected System.Windows.Forms.Label lbCaption;
        private DevExpress.XtraEditors.PanelControl pnButtons;
        private DevExpress.XtraEditors.SimpleButton btnCerrar;
        private DevExpress.XtraEditors.SimpleButton btnPagar;
        private System.Windows.Forms.Label lblIdentificacion;
        private DevExpress.XtraEditors.TextEdit txtIdentificacion;
        private DevExpress.XtraEditors.SimpleButton btnConsultar;
        private System.Windows.Forms.Label lblNombre;
        private DevExpress.XtraGrid.GridControl gcCuotas;
        private DevExpress.XtraGrid.Views.Grid.GridView gvCuotas;
        private DevExpress.XtraGrid.Columns.GridColumn colCredito;
        private DevExpress.XtraGrid.Columns.GridColumn colCuota;
        private DevExpress.XtraGrid.Columns.GridColumn colVencimiento;
        private DevExpress.XtraGrid.Columns.GridColumn colMonto;
        private DevExpress.XtraGrid.Columns.GridColumn colSaldo;
        private System.Windows.Forms.Label lblMonto;
        private DevExpress.XtraEditors.TextEdit txtMonto;
    }
}
