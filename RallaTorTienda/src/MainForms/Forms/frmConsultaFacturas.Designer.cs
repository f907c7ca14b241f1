namespace RallaTor.Tienda.MainForms.Forms
{
    partial class frmConsultaFacturas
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
            this.lblDesde = new System.Windows.Forms.Label();
            this.dtDesde = new DevExpress.XtraEditors.DateEdit();
            this.lblHasta = new System.Windows.Forms.Label();
            this.dtHasta = new DevExpress.XtraEditors.DateEdit();
            this.txtBuscar = new DevExpress.XtraEditors.TextEdit();
            this.btnBuscar = new DevExpress.XtraEditors.SimpleButton();
            this.gcFacturas = new DevExpress.XtraGrid.GridControl();
            this.gvFacturas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSerie = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFactura = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFecha = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCliente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCajero = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDetalle = new DevExpress.XtraGrid.GridControl();
            this.gvDetalle = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colLinea = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSku = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescripcion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCantidad = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrecio = new DevExpress.XtraGrid.Columns.GridColumn();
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
            this.lbCaption.Text = "Consulta de Facturas";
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
            this.btnCerrar.TabIndex = 6;
            // 
            // lblDesde
            // 
            this.lblDesde.Location = new System.Drawing.Point(20, 60);
            this.lblDesde.Size = new System.Drawing.Size(60, 24);
            this.lblDesde.Text = "Desde";
            this.lblDesde.Name = "lblDesde";
            // 
            // dtDesde
            // 
            this.dtDesde.Location = new System.Drawing.Point(80, 56);
            this.dtDesde.Size = new System.Drawing.Size(150, 26);
            this.dtDesde.Name = "dtDesde";
            this.dtDesde.TabIndex = 0;
            // 
            // lblHasta
            // 
            this.lblHasta.Location = new System.Drawing.Point(250, 60);
            this.lblHasta.Size = new System.Drawing.Size(60, 24);
            this.lblHasta.Text = "Hasta";
            this.lblHasta.Name = "lblHasta";
            // 
            // dtHasta
            // 
            this.dtHasta.Location = new System.Drawing.Point(310, 56);
            this.dtHasta.Size = new System.Drawing.Size(150, 26);
            this.dtHasta.Name = "dtHasta";
            this.dtHasta.TabIndex = 1;
            // 
            // txtBuscar
            // 
            this.txtBuscar.Location = new System.Drawing.Point(480, 56);
            this.txtBuscar.Size = new System.Drawing.Size(220, 26);
            this.txtBuscar.Properties.MaxLength = 100;
            this.txtBuscar.Name = "txtBuscar";
            this.txtBuscar.TabIndex = 2;
            // 
            // btnBuscar
            // 
            this.btnBuscar.Location = new System.Drawing.Point(710, 52);
            this.btnBuscar.Size = new System.Drawing.Size(130, 34);
            this.btnBuscar.Text = "Buscar";
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.TabIndex = 3;
            // 
            // gcFacturas
            // 
            this.gcFacturas.Location = new System.Drawing.Point(12, 94);
            this.gcFacturas.Size = new System.Drawing.Size(836, 260);
            this.gcFacturas.Name = "gcFacturas";
            this.gcFacturas.TabIndex = 4;
            this.gcFacturas.MainView = this.gvFacturas;
            this.gcFacturas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvFacturas});
            // 
            // gvFacturas
            // 
            this.gvFacturas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSerie,
            this.colFactura,
            this.colFecha,
            this.colCliente,
            this.colCajero,
            this.colTotal});
            this.gvFacturas.GridControl = this.gcFacturas;
            this.gvFacturas.Name = "gvFacturas";
            this.gvFacturas.OptionsBehavior.Editable = false;
            this.gvFacturas.OptionsView.ShowGroupPanel = false;
            // 
            // colSerie
            // 
            this.colSerie.Caption = "Serie";
            this.colSerie.FieldName = "SERIE";
            this.colSerie.Name = "colSerie";
            this.colSerie.Visible = true;
            this.colSerie.VisibleIndex = 0;
            this.colSerie.Width = 70;
            // 
            // colFactura
            // 
            this.colFactura.Caption = "Factura";
            this.colFactura.FieldName = "NO_DOCUMENTO";
            this.colFactura.Name = "colFactura";
            this.colFactura.Visible = true;
            this.colFactura.VisibleIndex = 1;
            this.colFactura.Width = 110;
            // 
            // colFecha
            // 
            this.colFecha.Caption = "Fecha";
            this.colFecha.FieldName = "FECHA_EMISION";
            this.colFecha.Name = "colFecha";
            this.colFecha.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colFecha.DisplayFormat.FormatString = "d";
            this.colFecha.Visible = true;
            this.colFecha.VisibleIndex = 2;
            this.colFecha.Width = 110;
            // 
            // colCliente
            // 
            this.colCliente.Caption = "Cliente";
            this.colCliente.FieldName = "NOMBRE";
            this.colCliente.Name = "colCliente";
            this.colCliente.Visible = true;
            this.colCliente.VisibleIndex = 3;
            this.colCliente.Width = 260;
            // 
            // colCajero
            // 
            this.colCajero.Caption = "Cajero";
            this.colCajero.FieldName = "CREADO_POR";
            this.colCajero.Name = "colCajero";
            this.colCajero.Visible = true;
            this.colCajero.VisibleIndex = 4;
            this.colCajero.Width = 110;
            // 
            // colTotal
            // 
            this.colTotal.Caption = "Total";
            this.colTotal.FieldName = "TOTAL";
            this.colTotal.Name = "colTotal";
            this.colTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTotal.DisplayFormat.FormatString = "n2";
            this.colTotal.Visible = true;
            this.colTotal.VisibleIndex = 5;
            this.colTotal.Width = 120;
            // 
            // gcDetalle
            // 
            this.gcDetalle.Location = new System.Drawing.Point(12, 362);
            this.gcDetalle.Size = new System.Drawing.Size(836, 176);
            this.gcDetalle.Name = "gcDetalle";
            this.gcDetalle.TabIndex = 5;
            this.gcDetalle.MainView = this.gvDetalle;
            this.gcDetalle.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDetalle});
            // 
            // gvDetalle
            // 
            this.gvDetalle.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colLinea,
            this.colSku,
            this.colDescripcion,
            this.colCantidad,
            this.colPrecio});
            this.gvDetalle.GridControl = this.gcDetalle;
            this.gvDetalle.Name = "gvDetalle";
            this.gvDetalle.OptionsBehavior.Editable = false;
            this.gvDetalle.OptionsView.ShowGroupPanel = false;
            // 
            // colLinea
            // 
            this.colLinea.Caption = "Línea";
            this.colLinea.FieldName = "LINEA";
            this.colLinea.Name = "colLinea";
            this.colLinea.Visible = true;
            this.colLinea.VisibleIndex = 0;
            this.colLinea.Width = 60;
            // 
            // colSku
            // 
            this.colSku.Caption = "Producto";
            this.colSku.FieldName = "SKU";
            this.colSku.Name = "colSku";
            this.colSku.Visible = true;
            this.colSku.VisibleIndex = 1;
            this.colSku.Width = 110;
            // 
            // colDescripcion
            // 
            this.colDescripcion.Caption = "Descripción";
            this.colDescripcion.FieldName = "DESCRIPCION";
            this.colDescripcion.Name = "colDescripcion";
            this.colDescripcion.Visible = true;
            this.colDescripcion.VisibleIndex = 2;
            this.colDescripcion.Width = 330;
            // 
            // colCantidad
            // 
            this.colCantidad.Caption = "Cantidad";
            this.colCantidad.FieldName = "CANTIDAD";
            this.colCantidad.Name = "colCantidad";
            this.colCantidad.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCantidad.DisplayFormat.FormatString = "n2";
            this.colCantidad.Visible = true;
            this.colCantidad.VisibleIndex = 3;
            this.colCantidad.Width = 90;
            // 
            // colPrecio
            // 
            this.colPrecio.Caption = "Precio";
            this.colPrecio.FieldName = "PRECIO_UNITARIO";
            this.colPrecio.Name = "colPrecio";
            this.colPrecio.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPrecio.DisplayFormat.FormatString = "n2";
            this.colPrecio.Visible = true;
            this.colPrecio.VisibleIndex = 4;
            this.colPrecio.Width = 110;
            this.btnBuscar.Click += new System.EventHandler(this.btnBuscar_Click);
            this.btnCerrar.Click += new System.EventHandler(this.btnCerrar_Click);
            this.gvFacturas.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvFacturas_FocusedRowChanged);
            // 
            // frmConsultaFacturas
            // 
            this.CancelButton = this.btnCerrar;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.ClientSize = new System.Drawing.Size(860, 600);
            this.ControlBox = false;
            this.pnCaption.Controls.Add(this.lbCaption);
            this.pnButtons.Controls.Add(this.btnCerrar);
            this.Controls.Add(this.lblDesde);
            this.Controls.Add(this.dtDesde);
            this.Controls.Add(this.lblHasta);
            this.Controls.Add(this.dtHasta);
            this.Controls.Add(this.txtBuscar);
            this.Controls.Add(this.btnBuscar);
            this.Controls.Add(this.gcFacturas);
            this.Controls.Add(this.gcDetalle);
            this.Controls.Add(this.pnButtons);
            this.Controls.Add(this.pnCaption);
            this.Font = new System.Drawing.Font("Arial", 12F);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConsultaFacturas";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Consulta de Facturas";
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
        private System.Windows.Forms.Label lblDesde;
        private DevExpress.XtraEditors.DateEdit dtDesde;
        private System.Windows.Forms.Label lblHasta;
        private DevExpress.XtraEditors.DateEdit dtHasta;
        private DevExpress.XtraEditors.TextEdit txtBuscar;
        private DevExpress.XtraEditors.SimpleButton btnBuscar;
        private DevExpress.XtraGrid.GridControl gcFacturas;
        private DevExpress.XtraGrid.Views.Grid.GridView gvFacturas;
        private DevExpress.XtraGrid.Columns.GridColumn colSerie;
        private DevExpress.XtraGrid.Columns.GridColumn colFactura;
        private DevExpress.XtraGrid.Columns.GridColumn colFecha;
        private DevExpress.XtraGrid.Columns.GridColumn colCliente;
        private DevExpress.XtraGrid.Columns.GridColumn colCajero;
        private DevExpress.XtraGrid.Columns.GridColumn colTotal;
        private DevExpress.XtraGrid.GridControl gcDetalle;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetalle;
        private DevExpress.XtraGrid.Columns.GridColumn colLinea;
        private DevExpress.XtraGrid.Columns.GridColumn colSku;
        private DevExpress.XtraGrid.Columns.GridColumn colDescripcion;
        private DevExpress.XtraGrid.Columns.GridColumn colCantidad;
        private DevExpress.XtraGrid.Columns.GridColumn colPrecio;
    }
}
