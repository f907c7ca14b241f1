namespace RallaTor.Tienda.MainForms.Finders
{
    partial class frmFindWarranty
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
            this.lblBuscar = new System.Windows.Forms.Label();
            this.txtBuscar = new DevExpress.XtraEditors.TextEdit();
            this.btnBuscar = new DevExpress.XtraEditors.SimpleButton();
            this.gcGarantias = new DevExpress.XtraGrid.GridControl();
            this.gvGarantias = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colGarantia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSku = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescripcion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSerie = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFactura = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCliente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVencimiento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnCaption.SuspendLayout();
            this.pnButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnCaption
            // 
            this.pnCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnCaption.Size = new System.Drawing.Size(860, 44);
            this.pnCaption.Name = "pnCaption";
            // 
            // lbCaption
            // 
            this.lbCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbCaption.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold);
            this.lbCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbCaption.Text = "Consulta de Garantías";
            this.lbCaption.Name = "lbCaption";
            // 
            // pnButtons
            // 
            this.pnButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnButtons.Size = new System.Drawing.Size(860, 56);
            this.pnButtons.Name = "pnButtons";
            // 
            // btnCerrar
            // 
            this.btnCerrar.Location = new System.Drawing.Point(718, 10);
            this.btnCerrar.Size = new System.Drawing.Size(130, 36);
            this.btnCerrar.Text = "Cerrar";
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.TabIndex = 3;
            // 
            // lblBuscar
            // 
            this.lblBuscar.Location = new System.Drawing.Point(20, 60);
            this.lblBuscar.Size = new System.Drawing.Size(420, 24);
            this.lblBuscar.Text = "Garantía, serie, factura o cliente";
            this.lblBuscar.Name = "lblBuscar";
            // 
            // txtBuscar
            // 
            this.txtBuscar.Location = new System.Drawing.Point(440, 56);
            this.txtBuscar.Size = new System.Drawing.Size(260, 26);
            this.txtBuscar.Properties.MaxLength = 100;
            this.txtBuscar.Name = "txtBuscar";
            this.txtBuscar.TabIndex = 0;
            // 
            // btnBuscar
            // 
            this.btnBuscar.Location = new System.Drawing.Point(710, 52);
            this.btnBuscar.Size = new System.Drawing.Size(130, 34);
            this.btnBuscar.Text = "Buscar";
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.TabIndex = 1;
            // 
            // gcGarantias
            // 
            this.gcGarantias.Location = new System.Drawing.Point(12, 94);
            this.gcGarantias.Size = new System.Drawing.Size(836, 320);
            this.gcGarantias.Name = "gcGarantias";
            this.gcGarantias.TabIndex = 2;
            this.gcGarantias.MainView = this.gvGarantias;
            this.gcGarantias.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvGarantias});
            // 
            // gvGarantias
            // 
            this.gvGarantias.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colGarantia,
            this.colSku,
            this.colDescripcion,
            this.colSerie,
            this.colFactura,
            this.colCliente,
            this.colVencimiento});
            this.gvGarantias.GridControl = this.gcGarantias;
            this.gvGarantias.Name = "gvGarantias";
            this.gvGarantias.OptionsBehavior.Editable = false;
            this.gvGarantias.OptionsView.ShowGroupPanel = false;
            // 
            // colGarantia
            // 
            this.colGarantia.Caption = "Garantía";
            this.colGarantia.FieldName = "GARANTIA";
            this.colGarantia.Name = "colGarantia";
            this.colGarantia.Visible = true;
            this.colGarantia.VisibleIndex = 0;
            this.colGarantia.Width = 90;
            // 
            // colSku
            // 
            this.colSku.Caption = "Producto";
            this.colSku.FieldName = "SKU";
            this.colSku.Name = "colSku";
            this.colSku.Visible = true;
            this.colSku.VisibleIndex = 1;
            this.colSku.Width = 90;
            // 
            // colDescripcion
            // 
            this.colDescripcion.Caption = "Descripción";
            this.colDescripcion.FieldName = "DESCRIPCION";
            this.colDescripcion.Name = "colDescripcion";
            this.colDescripcion.Visible = true;
            this.colDescripcion.VisibleIndex = 2;
            this.colDescripcion.Width = 200;
            // 
            // colSerie
            // 
            this.colSerie.Caption = "Serie";
            this.colSerie.FieldName = "SERIE";
            this.colSerie.Name = "colSerie";
            this.colSerie.Visible = true;
            this.colSerie.VisibleIndex = 3;
            this.colSerie.Width = 110;
            // 
            // colFactura
            // 
            this.colFactura.Caption = "Factura";
            this.colFactura.FieldName = "FACTURA";
            this.colFactura.Name = "colFactura";
            this.colFactura.Visible = true;
            this.colFactura.VisibleIndex = 4;
            this.colFactura.Width = 100;
            // 
            // colCliente
            // 
            this.colCliente.Caption = "Cliente";
            this.colCliente.FieldName = "NOMBRE";
            this.colCliente.Name = "colCliente";
            this.colCliente.Visible = true;
            this.colCliente.VisibleIndex = 5;
            this.colCliente.Width = 140;
            // 
            // colVencimiento
            // 
            this.colVencimiento.Caption = "Vence";
            this.colVencimiento.FieldName = "VENCIMIENTO";
            this.colVencimiento.Name = "colVencimiento";
            this.colVencimiento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colVencimiento.DisplayFormat.FormatString = "d";
            this.colVencimiento.Visible = true;
            this.colVencimiento.VisibleIndex = 6;
            this.colVencimiento.Width = 100;
            this.btnBuscar.Click += new System.EventHandler(this.btnBuscar_Click);
            this.btnCerrar.Click += new System.EventHandler(this.btnCerrar_Click);
            this.txtBuscar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBuscar_KeyDown);
            // 
            // frmFindWarranty
            // 
            this.CancelButton = this.btnCerrar;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.ClientSize = new System.Drawing.Size(860, 480);
            this.ControlBox = false;
            this.pnCaption.Controls.Add(this.lbCaption);
            this.pnButtons.Controls.Add(this.btnCerrar);
            this.Controls.Add(this.lblBuscar);
            this.Controls.Add(this.txtBuscar);
            this.Controls.Add(this.btnBuscar);
            this.Controls.Add(this.gcGarantias);
            this.Controls.Add(this.pnButtons);
            this.Controls.Add(this.pnCaption);
            this.Font = new System.Drawing.Font("Arial", 12F);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFindWarranty";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Consulta de Garantías";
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
        private System.Windows.Forms.Label lblBuscar;
        private DevExpress.XtraEditors.TextEdit txtBuscar;
        private DevExpress.XtraEditors.SimpleButton btnBuscar;
        private DevExpress.XtraGrid.GridControl gcGarantias;
        private DevExpress.XtraGrid.Views.Grid.GridView gvGarantias;
        private DevExpress.XtraGrid.Columns.GridColumn colGarantia;
        private DevExpress.XtraGrid.Columns.GridColumn colSku;
        private DevExpress.XtraGrid.Columns.GridColumn colDescripcion;
        private DevExpress.XtraGrid.Columns.GridColumn colSerie;
        private DevExpress.XtraGrid.Columns.GridColumn colFactura;
        private DevExpress.XtraGrid.Columns.GridColumn colCliente;
        private DevExpress.XtraGrid.Columns.GridColumn colVencimiento;
    }
}
