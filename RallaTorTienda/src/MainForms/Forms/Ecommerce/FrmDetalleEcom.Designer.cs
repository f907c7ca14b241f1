namespace RallaTor.Tienda.MainForms.Forms.Ecommerce
{
    partial class FrmDetalleEcom
    {
        private DevExpress.XtraEditors.PanelControl pnMain;
        private DevExpress.XtraEditors.PanelControl pnCaption;
        private System.Windows.Forms.Label lbCaption;
        private DevExpress.XtraEditors.PanelControl pnButtons;
        private DevExpress.XtraEditors.SimpleButton btnCancelar;
        private DevExpress.XtraGrid.GridControl grcArticulos;
        private DevExpress.XtraGrid.Views.Grid.GridView gvArticulos;
        private DevExpress.XtraGrid.Columns.GridColumn gcNumOrden;
        private DevExpress.XtraGrid.Columns.GridColumn gcProducto;
        private DevExpress.XtraGrid.Columns.GridColumn gcColor;
        private DevExpress.XtraGrid.Columns.GridColumn gcTalla;
        private DevExpress.XtraGrid.Columns.GridColumn gcCantidad;
        protected DevExpress.XtraVerticalGrid.VGridControl vGridMaster;
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow crDatosG;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow erNumOrden;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow erFactura;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow erTotal;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow erFecha;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow erEstado;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow erDocumento;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow erShipping;
        private DevExpress.XtraEditors.SimpleButton btnEntregar;
        private DevExpress.XtraEditors.SimpleButton btnReimprimir;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDetalleEcom));
            this.pnMain = new DevExpress.XtraEditors.PanelControl();
            this.grcArticulos = new DevExpress.XtraGrid.GridControl();
            this.gvArticulos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcNumOrden = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcProducto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcColor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcTalla = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCantidad = new DevExpress.XtraGrid.Columns.GridColumn();
            this.vGridMaster = new DevExpress.XtraVerticalGrid.VGridControl();
            this.crDatosG = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.erNumOrden = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.erFactura = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.erTotal = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.erFecha = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.erEstado = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.erDocumento = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.erShipping = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.pnCaption = new DevExpress.XtraEditors.PanelControl();
            this.lbCaption = new System.Windows.Forms.Label();
            this.pnButtons = new DevExpress.XtraEditors.PanelControl();
            this.btnEntregar = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancelar = new DevExpress.XtraEditors.SimpleButton();
            this.btnReimprimir = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnMain)).BeginInit();
            this.pnMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grcArticulos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvArticulos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vGridMaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnCaption)).BeginInit();
            this.pnCaption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnButtons)).BeginInit();
            this.pnButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnMain
            // 
            this.pnMain.Controls.Add(this.grcArticulos);
            this.pnMain.Controls.Add(this.vGridMaster);
            this.pnMain.Controls.Add(this.pnCaption);
            this.pnMain.Controls.Add(this.pnButtons);
            this.pnMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnMain.Location = new System.Drawing.Point(0, 0);
            this.pnMain.Name = "pnMain";
            this.pnMain.Size = new System.Drawing.Size(1156, 472);
            this.pnMain.TabIndex = 7;
            // 
            // grcArticulos
            // 
            this.grcArticulos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grcArticulos.EmbeddedNavigator.Name = "";
            this.grcArticulos.Location = new System.Drawing.Point(2, 150);
            this.grcArticulos.MainView = this.gvArticulos;
            this.grcArticulos.Name = "grcArticulos";
            this.grcArticulos.Size = new System.Drawing.Size(1152, 251);
            this.grcArticulos.TabIndex = 36;
            this.grcArticulos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvArticulos});
            // 
            // gvArticulos
            // 
            this.gvArticulos.Appearance.ColumnFilterButton.Font = new System.Drawing.Font("Arial", 14.25F);
            this.gvArticulos.Appearance.ColumnFilterButton.Options.UseFont = true;
            this.gvArticulos.Appearance.ColumnFilterButtonActive.Font = new System.Drawing.Font("Arial", 14.25F);
            this.gvArticulos.Appearance.ColumnFilterButtonActive.Options.UseFont = true;
            this.gvArticulos.Appearance.DetailTip.Font = new System.Drawing.Font("Arial", 14.25F);
            this.gvArticulos.Appearance.DetailTip.Options.UseFont = true;
            this.gvArticulos.Appearance.Empty.Font = new System.Drawing.Font("Arial", 14.25F);
            this.gvArticulos.Appearance.Empty.Options.UseFont = true;
            this.gvArticulos.Appearance.EvenRow.Font = new System.Drawing.Font("Arial", 14.25F);
            this.gvArticulos.Appearance.EvenRow.Options.UseFont = true;
            this.gvArticulos.Appearance.FilterCloseButton.Font = new System.Drawing.Font("Arial", 14.25F);
            this.gvArticulos.Appearance.FilterCloseButton.Options.UseFont = true;
            this.gvArticulos.Appearance.FilterPanel.Font = new System.Drawing.Font("Arial", 14.25F);
            this.gvArticulos.Appearance.FilterPanel.Options.UseFont = true;
            this.gvArticulos.Appearance.FixedLine.Font = new System.Drawing.Font("Arial", 14.25F);
            this.gvArticulos.Appearance.FixedLine.Options.UseFont = true;
            this.gvArticulos.Appearance.FocusedCell.Font = new System.Drawing.Font("Arial", 14.25F);
            this.gvArticulos.Appearance.FocusedCell.Options.UseFont = true;
            this.gvArticulos.Appearance.FocusedRow.Font = new System.Drawing.Font("Arial", 14.25F);
            this.gvArticulos.Appearance.FocusedRow.Options.UseFont = true;
            this.gvArticulos.Appearance.FooterPanel.Font = new System.Drawing.Font("Arial", 14.25F);
            this.gvArticulos.Appearance.FooterPanel.Options.UseFont = true;
            this.gvArticulos.Appearance.GroupButton.Font = new System.Drawing.Font("Arial", 14.25F);
            this.gvArticulos.Appearance.GroupButton.Options.UseFont = true;
            this.gvArticulos.Appearance.GroupFooter.Font = new System.Drawing.Font("Arial", 14.25F);
            this.gvArticulos.Appearance.GroupFooter.Options.UseFont = true;
            this.gvArticulos.Appearance.GroupPanel.Font = new System.Drawing.Font("Arial", 14.25F);
            this.gvArticulos.Appearance.GroupPanel.Options.UseFont = true;
            this.gvArticulos.Appearance.GroupRow.Font = new System.Drawing.Font("Arial", 14.25F);
            this.gvArticulos.Appearance.GroupRow.Options.UseFont = true;
            this.gvArticulos.Appearance.HeaderPanel.Font = new System.Drawing.Font("Arial", 14.25F);
            this.gvArticulos.Appearance.HeaderPanel.Options.UseFont = true;
            this.gvArticulos.Appearance.HideSelectionRow.Font = new System.Drawing.Font("Arial", 14.25F);
            this.gvArticulos.Appearance.HideSelectionRow.Options.UseFont = true;
            this.gvArticulos.Appearance.HorzLine.Font = new System.Drawing.Font("Arial", 14.25F);
            this.gvArticulos.Appearance.HorzLine.Options.UseFont = true;
            this.gvArticulos.Appearance.OddRow.Font = new System.Drawing.Font("Arial", 14.25F);
            this.gvArticulos.Appearance.OddRow.Options.UseFont = true;
            this.gvArticulos.Appearance.Preview.Font = new System.Drawing.Font("Arial", 14.25F);
            this.gvArticulos.Appearance.Preview.Options.UseFont = true;
            this.gvArticulos.Appearance.Row.Font = new System.Drawing.Font("Arial", 14.25F);
            this.gvArticulos.Appearance.Row.Options.UseFont = true;
            this.gvArticulos.Appearance.RowSeparator.Font = new System.Drawing.Font("Arial", 14.25F);
            this.gvArticulos.Appearance.RowSeparator.Options.UseFont = true;
            this.gvArticulos.Appearance.SelectedRow.Font = new System.Drawing.Font("Arial", 14.25F);
            this.gvArticulos.Appearance.SelectedRow.Options.UseFont = true;
            this.gvArticulos.Appearance.TopNewRow.Font = new System.Drawing.Font("Arial", 14.25F);
            this.gvArticulos.Appearance.TopNewRow.Options.UseFont = true;
            this.gvArticulos.Appearance.VertLine.Font = new System.Drawing.Font("Arial", 14.25F);
            this.gvArticulos.Appearance.VertLine.Options.UseFont = true;
            this.gvArticulos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcNumOrden,
            this.gcProducto,
            this.gcColor,
            this.gcTalla,
            this.gcCantidad});
            this.gvArticulos.GridControl = this.grcArticulos;
            this.gvArticulos.Name = "gvArticulos";
            this.gvArticulos.OptionsBehavior.Editable = false;
            this.gvArticulos.OptionsView.ColumnAutoWidth = false;
            this.gvArticulos.OptionsView.ShowGroupPanel = false;
            // 
            // gcNumOrden
            // 
            this.gcNumOrden.Caption = "Número Orden";
            this.gcNumOrden.FieldName = "CNUM_ORDEN";
            this.gcNumOrden.Name = "gcNumOrden";
            this.gcNumOrden.OptionsColumn.ReadOnly = true;
            this.gcNumOrden.Visible = true;
            this.gcNumOrden.VisibleIndex = 0;
            this.gcNumOrden.Width = 264;
            // 
            // gcProducto
            // 
            this.gcProducto.Caption = "Producto";
            this.gcProducto.FieldName = "NSKU";
            this.gcProducto.Name = "gcProducto";
            this.gcProducto.OptionsColumn.ReadOnly = true;
            this.gcProducto.Visible = true;
            this.gcProducto.VisibleIndex = 1;
            this.gcProducto.Width = 351;
            // 
            // gcColor
            // 
            this.gcColor.Caption = "Color";
            this.gcColor.FieldName = "CCOLOR";
            this.gcColor.Name = "gcColor";
            this.gcColor.Visible = true;
            this.gcColor.VisibleIndex = 2;
            this.gcColor.Width = 203;
            // 
            // gcTalla
            // 
            this.gcTalla.Caption = "Talla";
            this.gcTalla.FieldName = "CTALLA";
            this.gcTalla.Name = "gcTalla";
            this.gcTalla.Visible = true;
            this.gcTalla.VisibleIndex = 3;
            this.gcTalla.Width = 184;
            // 
            // gcCantidad
            // 
            this.gcCantidad.Caption = "Cantidad";
            this.gcCantidad.FieldName = "NCANTIDAD";
            this.gcCantidad.Name = "gcCantidad";
            this.gcCantidad.OptionsColumn.ReadOnly = true;
            this.gcCantidad.Visible = true;
            this.gcCantidad.VisibleIndex = 4;
            this.gcCantidad.Width = 126;
            // 
            // vGridMaster
            // 
            this.vGridMaster.Appearance.BandBorder.Font = new System.Drawing.Font("Arial", 14.25F);
            this.vGridMaster.Appearance.BandBorder.Options.UseFont = true;
            this.vGridMaster.Appearance.Category.Font = new System.Drawing.Font("Arial", 14.25F);
            this.vGridMaster.Appearance.Category.Options.UseFont = true;
            this.vGridMaster.Appearance.CategoryExpandButton.Font = new System.Drawing.Font("Arial", 14.25F);
            this.vGridMaster.Appearance.CategoryExpandButton.Options.UseFont = true;
            this.vGridMaster.Appearance.DisabledRecordValue.Font = new System.Drawing.Font("Arial", 14.25F);
            this.vGridMaster.Appearance.DisabledRecordValue.Options.UseFont = true;
            this.vGridMaster.Appearance.DisabledRow.Font = new System.Drawing.Font("Arial", 14.25F);
            this.vGridMaster.Appearance.DisabledRow.Options.UseFont = true;
            this.vGridMaster.Appearance.Empty.Font = new System.Drawing.Font("Arial", 14.25F);
            this.vGridMaster.Appearance.Empty.Options.UseFont = true;
            this.vGridMaster.Appearance.ExpandButton.Font = new System.Drawing.Font("Arial", 14.25F);
            this.vGridMaster.Appearance.ExpandButton.Options.UseFont = true;
            this.vGridMaster.Appearance.FocusedCell.Font = new System.Drawing.Font("Arial", 14.25F);
            this.vGridMaster.Appearance.FocusedCell.Options.UseFont = true;
            this.vGridMaster.Appearance.FocusedRecord.Font = new System.Drawing.Font("Arial", 14.25F);
            this.vGridMaster.Appearance.FocusedRecord.Options.UseFont = true;
            this.vGridMaster.Appearance.FocusedRow.Font = new System.Drawing.Font("Arial", 14.25F);
            this.vGridMaster.Appearance.FocusedRow.Options.UseFont = true;
            this.vGridMaster.Appearance.HideSelectionRow.Font = new System.Drawing.Font("Arial", 14.25F);
            this.vGridMaster.Appearance.HideSelectionRow.Options.UseFont = true;
            this.vGridMaster.Appearance.HorzLine.Font = new System.Drawing.Font("Arial", 14.25F);
            this.vGridMaster.Appearance.HorzLine.Options.UseFont = true;
            this.vGridMaster.Appearance.ModifiedRecordValue.Font = new System.Drawing.Font("Arial", 14.25F);
            this.vGridMaster.Appearance.ModifiedRecordValue.Options.UseFont = true;
            this.vGridMaster.Appearance.ModifiedRow.Font = new System.Drawing.Font("Arial", 14.25F);
            this.vGridMaster.Appearance.ModifiedRow.Options.UseFont = true;
            this.vGridMaster.Appearance.PressedRow.Font = new System.Drawing.Font("Arial", 14.25F);
            this.vGridMaster.Appearance.PressedRow.Options.UseFont = true;
            this.vGridMaster.Appearance.ReadOnlyRecordValue.Font = new System.Drawing.Font("Arial", 14.25F);
            this.vGridMaster.Appearance.ReadOnlyRecordValue.Options.UseFont = true;
            this.vGridMaster.Appearance.ReadOnlyRow.Font = new System.Drawing.Font("Arial", 14.25F);
            this.vGridMaster.Appearance.ReadOnlyRow.Options.UseFont = true;
            this.vGridMaster.Appearance.RecordValue.Font = new System.Drawing.Font("Arial", 14.25F);
            this.vGridMaster.Appearance.RecordValue.Options.UseFont = true;
            this.vGridMaster.Appearance.RowHeaderPanel.Font = new System.Drawing.Font("Arial", 14.25F);
            this.vGridMaster.Appearance.RowHeaderPanel.Options.UseFont = true;
            this.vGridMaster.Appearance.VertLine.Font = new System.Drawing.Font("Arial", 14.25F);
            this.vGridMaster.Appearance.VertLine.Options.UseFont = true;
            this.vGridMaster.Dock = System.Windows.Forms.DockStyle.Top;
            this.vGridMaster.LayoutStyle = DevExpress.XtraVerticalGrid.LayoutViewStyle.BandsView;
            this.vGridMaster.Location = new System.Drawing.Point(2, 42);
            this.vGridMaster.Name = "vGridMaster";
            this.vGridMaster.OptionsBehavior.Editable = false;
            this.vGridMaster.OptionsView.AutoScaleBands = true;
            this.vGridMaster.RecordWidth = 132;
            this.vGridMaster.RowHeaderWidth = 68;
            this.vGridMaster.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.crDatosG});
            this.vGridMaster.ScrollVisibility = DevExpress.XtraVerticalGrid.ScrollVisibility.Never;
            this.vGridMaster.Size = new System.Drawing.Size(1152, 108);
            this.vGridMaster.TabIndex = 35;
            // 
            // crDatosG
            // 
            this.crDatosG.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.erNumOrden,
            this.erFactura,
            this.erTotal,
            this.erFecha,
            this.erEstado,
            this.erDocumento,
            this.erShipping});
            this.crDatosG.Name = "crDatosG";
            this.crDatosG.Properties.Caption = "Datos Generales";
            // 
            // erNumOrden
            // 
            this.erNumOrden.Name = "erNumOrden";
            this.erNumOrden.Properties.Caption = "Número de Orden";
            this.erNumOrden.Properties.FieldName = "CNUM_ORDEN";
            this.erNumOrden.Properties.ReadOnly = true;
            // 
            // erFactura
            // 
            this.erFactura.Name = "erFactura";
            this.erFactura.Properties.Caption = "Factura";
            this.erFactura.Properties.FieldName = "CFACTURA";
            this.erFactura.Properties.ReadOnly = true;
            // 
            // erTotal
            // 
            this.erTotal.Name = "erTotal";
            this.erTotal.Properties.Caption = "Total";
            this.erTotal.Properties.FieldName = "NTOTAL";
            this.erTotal.Properties.ReadOnly = true;
            // 
            // erFecha
            // 
            this.erFecha.Name = "erFecha";
            this.erFecha.Properties.Caption = "Fecha";
            this.erFecha.Properties.FieldName = "DFECHA";
            this.erFecha.Properties.ReadOnly = true;
            // 
            // erEstado
            // 
            this.erEstado.Name = "erEstado";
            this.erEstado.Properties.Caption = "Estado";
            this.erEstado.Properties.FieldName = "CESTADO";
            this.erEstado.Properties.ReadOnly = true;
            // 
            // erDocumento
            // 
            this.erDocumento.Name = "erDocumento";
            this.erDocumento.Properties.Caption = "Documento";
            this.erDocumento.Properties.FieldName = "NDOCUMENTO";
            this.erDocumento.Properties.ReadOnly = true;
            // 
            // erShipping
            // 
            this.erShipping.Name = "erShipping";
            this.erShipping.Properties.Caption = "Shipping";
            this.erShipping.Properties.FieldName = "NSHIPPING";
            this.erShipping.Properties.ReadOnly = true;
            // 
            // pnCaption
            // 
            this.pnCaption.Appearance.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.pnCaption.Appearance.Options.UseBackColor = true;
            this.pnCaption.Controls.Add(this.lbCaption);
            this.pnCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnCaption.Location = new System.Drawing.Point(2, 2);
            this.pnCaption.Name = "pnCaption";
            this.pnCaption.Size = new System.Drawing.Size(1152, 40);
            this.pnCaption.TabIndex = 3;
            // 
            // lbCaption
            // 
            this.lbCaption.BackColor = System.Drawing.Color.Transparent;
            this.lbCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbCaption.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCaption.Location = new System.Drawing.Point(2, 2);
            this.lbCaption.Name = "lbCaption";
            this.lbCaption.Size = new System.Drawing.Size(1148, 36);
            this.lbCaption.TabIndex = 0;
            this.lbCaption.Text = "Entregar a Cliente Ecommerce";
            this.lbCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnButtons
            // 
            this.pnButtons.Controls.Add(this.btnReimprimir);
            this.pnButtons.Controls.Add(this.btnEntregar);
            this.pnButtons.Controls.Add(this.btnCancelar);
            this.pnButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnButtons.Location = new System.Drawing.Point(2, 401);
            this.pnButtons.Name = "pnButtons";
            this.pnButtons.Size = new System.Drawing.Size(1152, 69);
            this.pnButtons.TabIndex = 5;
            // 
            // btnEntregar
            // 
            this.btnEntregar.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEntregar.Appearance.Options.UseFont = true;
            this.btnEntregar.Appearance.Options.UseTextOptions = true;
            this.btnEntregar.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnEntregar.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnEntregar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnEntregar.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnEntregar.Image = global::RallaTor.Tienda.Properties.Resources.ni0043_36_verde;
            this.btnEntregar.Location = new System.Drawing.Point(840, 2);
            this.btnEntregar.Name = "btnEntregar";
            this.btnEntregar.Size = new System.Drawing.Size(155, 65);
            this.btnEntregar.TabIndex = 2;
            this.btnEntregar.Text = "[F2]                        Entregar";
            this.btnEntregar.Click += new System.EventHandler(this.btnEntregar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelar.Appearance.Options.UseFont = true;
            this.btnCancelar.Appearance.Options.UseTextOptions = true;
            this.btnCancelar.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnCancelar.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCancelar.Image = global::RallaTor.Tienda.Properties.Resources.ni0019_32;
            this.btnCancelar.Location = new System.Drawing.Point(995, 2);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(155, 65);
            this.btnCancelar.TabIndex = 1;
            this.btnCancelar.Text = "[Esc]                                                          Salir";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnReimprimir
            // 
            this.btnReimprimir.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReimprimir.Appearance.Options.UseFont = true;
            this.btnReimprimir.Appearance.Options.UseTextOptions = true;
            this.btnReimprimir.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnReimprimir.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnReimprimir.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnReimprimir.Image = ((System.Drawing.Image)(resources.GetObject("btnReimprimir.Image")));
            this.btnReimprimir.Location = new System.Drawing.Point(2, 2);
            this.btnReimprimir.Name = "btnReimprimir";
            this.btnReimprimir.Size = new System.Drawing.Size(140, 65);
            this.btnReimprimir.TabIndex = 8;
            this.btnReimprimir.Text = "[F7]            Reimprimir";
            this.btnReimprimir.Click += new System.EventHandler(this.btnReimprimir_Click);
            // 
            // FrmDetalleEcom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1156, 472);
            this.ControlBox = false;
            this.Controls.Add(this.pnMain);
            this.KeyPreview = true;
            this.Name = "FrmDetalleEcom";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FrmDetalleEcom_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmDetalleEcom_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pnMain)).EndInit();
            this.pnMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grcArticulos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvArticulos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vGridMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnCaption)).EndInit();
            this.pnCaption.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnButtons)).EndInit();
            this.pnButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
