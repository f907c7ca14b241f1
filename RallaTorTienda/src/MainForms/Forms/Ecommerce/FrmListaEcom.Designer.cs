namespace RallaTor.Tienda.MainForms.Forms.Ecommerce
{
    partial class FrmListaEcom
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
            this.pnMain = new DevExpress.XtraEditors.PanelControl();
            this.gcFacturas = new DevExpress.XtraGrid.GridControl();
            this.gvFacturas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcDocumento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcNum_Orden = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcFactura = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcFecha = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcEstado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCodEstado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tsOpciones = new System.Windows.Forms.ToolStrip();
            this.tsbtnRefrescar = new System.Windows.Forms.ToolStripButton();
            this.tscbxFiltro = new System.Windows.Forms.ToolStripComboBox();
            this.tsbtnExportar = new System.Windows.Forms.ToolStripButton();
            this.cbxOpcionesBusqueda = new System.Windows.Forms.ToolStripComboBox();
            this.txtBusqueda = new System.Windows.Forms.ToolStripTextBox();
            this.btnBuscar = new System.Windows.Forms.ToolStripButton();
            this.btnReversar = new System.Windows.Forms.ToolStripButton();
            this.pnCaption = new DevExpress.XtraEditors.PanelControl();
            this.lbCaption = new System.Windows.Forms.Label();
            this.pnButtons = new DevExpress.XtraEditors.PanelControl();
            this.btnCancelar = new DevExpress.XtraEditors.SimpleButton();
            this.sfdExportar = new System.Windows.Forms.SaveFileDialog();
            this.btnInmediato = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnMain)).BeginInit();
            this.pnMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcFacturas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFacturas)).BeginInit();
            this.tsOpciones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnCaption)).BeginInit();
            this.pnCaption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnButtons)).BeginInit();
            this.pnButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnMain
            // 
            this.pnMain.Controls.Add(this.gcFacturas);
            this.pnMain.Controls.Add(this.tsOpciones);
            this.pnMain.Controls.Add(this.pnCaption);
            this.pnMain.Controls.Add(this.pnButtons);
            this.pnMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnMain.Location = new System.Drawing.Point(0, 0);
            this.pnMain.Name = "pnMain";
            this.pnMain.Size = new System.Drawing.Size(966, 472);
            this.pnMain.TabIndex = 7;
            // 
            // gcFacturas
            // 
            this.gcFacturas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcFacturas.EmbeddedNavigator.Name = "";
            this.gcFacturas.Location = new System.Drawing.Point(2, 72);
            this.gcFacturas.MainView = this.gvFacturas;
            this.gcFacturas.Name = "gcFacturas";
            this.gcFacturas.Size = new System.Drawing.Size(962, 329);
            this.gcFacturas.TabIndex = 31;
            this.gcFacturas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvFacturas});
            this.gcFacturas.DoubleClick += new System.EventHandler(this.gcFacturas_DoubleClick);
            // 
            // gvFacturas
            // 
            this.gvFacturas.Appearance.ColumnFilterButton.Font = new System.Drawing.Font("Arial", 14.25F);
            this.gvFacturas.Appearance.ColumnFilterButton.Options.UseFont = true;
            this.gvFacturas.Appearance.ColumnFilterButtonActive.Font = new System.Drawing.Font("Arial", 14.25F);
            this.gvFacturas.Appearance.ColumnFilterButtonActive.Options.UseFont = true;
            this.gvFacturas.Appearance.DetailTip.Font = new System.Drawing.Font("Arial", 14.25F);
            this.gvFacturas.Appearance.DetailTip.Options.UseFont = true;
            this.gvFacturas.Appearance.Empty.Font = new System.Drawing.Font("Arial", 14.25F);
            this.gvFacturas.Appearance.Empty.Options.UseFont = true;
            this.gvFacturas.Appearance.EvenRow.Font = new System.Drawing.Font("Arial", 14.25F);
            this.gvFacturas.Appearance.EvenRow.Options.UseFont = true;
            this.gvFacturas.Appearance.FilterCloseButton.Font = new System.Drawing.Font("Arial", 14.25F);
            this.gvFacturas.Appearance.FilterCloseButton.Options.UseFont = true;
            this.gvFacturas.Appearance.FilterPanel.Font = new System.Drawing.Font("Arial", 14.25F);
            this.gvFacturas.Appearance.FilterPanel.Options.UseFont = true;
            this.gvFacturas.Appearance.FixedLine.Font = new System.Drawing.Font("Arial", 14.25F);
            this.gvFacturas.Appearance.FixedLine.Options.UseFont = true;
            this.gvFacturas.Appearance.FocusedCell.Font = new System.Drawing.Font("Arial", 14.25F);
            this.gvFacturas.Appearance.FocusedCell.Options.UseFont = true;
            this.gvFacturas.Appearance.FocusedRow.Font = new System.Drawing.Font("Arial", 14.25F);
            this.gvFacturas.Appearance.FocusedRow.Options.UseFont = true;
            this.gvFacturas.Appearance.FooterPanel.Font = new System.Drawing.Font("Arial", 14.25F);
            this.gvFacturas.Appearance.FooterPanel.Options.UseFont = true;
            this.gvFacturas.Appearance.GroupButton.Font = new System.Drawing.Font("Arial", 14.25F);
            this.gvFacturas.Appearance.GroupButton.Options.UseFont = true;
            this.gvFacturas.Appearance.GroupFooter.Font = new System.Drawing.Font("Arial", 14.25F);
            this.gvFacturas.Appearance.GroupFooter.Options.UseFont = true;
            this.gvFacturas.Appearance.GroupPanel.Font = new System.Drawing.Font("Arial", 14.25F);
            this.gvFacturas.Appearance.GroupPanel.Options.UseFont = true;
            this.gvFacturas.Appearance.GroupRow.Font = new System.Drawing.Font("Arial", 14.25F);
            this.gvFacturas.Appearance.GroupRow.Options.UseFont = true;
            this.gvFacturas.Appearance.HeaderPanel.Font = new System.Drawing.Font("Arial", 14.25F);
            this.gvFacturas.Appearance.HeaderPanel.Options.UseFont = true;
            this.gvFacturas.Appearance.HideSelectionRow.Font = new System.Drawing.Font("Arial", 14.25F);
            this.gvFacturas.Appearance.HideSelectionRow.Options.UseFont = true;
            this.gvFacturas.Appearance.HorzLine.Font = new System.Drawing.Font("Arial", 14.25F);
            this.gvFacturas.Appearance.HorzLine.Options.UseFont = true;
            this.gvFacturas.Appearance.OddRow.Font = new System.Drawing.Font("Arial", 14.25F);
            this.gvFacturas.Appearance.OddRow.Options.UseFont = true;
            this.gvFacturas.Appearance.Preview.Font = new System.Drawing.Font("Arial", 14.25F);
            this.gvFacturas.Appearance.Preview.Options.UseFont = true;
            this.gvFacturas.Appearance.Row.Font = new System.Drawing.Font("Arial", 14.25F);
            this.gvFacturas.Appearance.Row.Options.UseFont = true;
            this.gvFacturas.Appearance.RowSeparator.Font = new System.Drawing.Font("Arial", 14.25F);
            this.gvFacturas.Appearance.RowSeparator.Options.UseFont = true;
            this.gvFacturas.Appearance.SelectedRow.Font = new System.Drawing.Font("Arial", 14.25F);
            this.gvFacturas.Appearance.SelectedRow.Options.UseFont = true;
            this.gvFacturas.Appearance.TopNewRow.Font = new System.Drawing.Font("Arial", 14.25F);
            this.gvFacturas.Appearance.TopNewRow.Options.UseFont = true;
            this.gvFacturas.Appearance.VertLine.Font = new System.Drawing.Font("Arial", 14.25F);
            this.gvFacturas.Appearance.VertLine.Options.UseFont = true;
            this.gvFacturas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcDocumento,
            this.gcNum_Orden,
            this.gcFactura,
            this.gcTotal,
            this.gcFecha,
            this.gcEstado,
            this.gcCodEstado});
            this.gvFacturas.GridControl = this.gcFacturas;
            this.gvFacturas.Name = "gvFacturas";
            this.gvFacturas.OptionsBehavior.Editable = false;
            this.gvFacturas.OptionsView.ShowGroupPanel = false;
            // 
            // gcDocumento
            // 
            this.gcDocumento.Caption = "Documento";
            this.gcDocumento.FieldName = "DOCUMENTO";
            this.gcDocumento.Name = "gcDocumento";
            this.gcDocumento.OptionsColumn.ReadOnly = true;
            // 
            // gcNum_Orden
            // 
            this.gcNum_Orden.Caption = "Núm. Orden";
            this.gcNum_Orden.FieldName = "CNUM_ORDEN";
            this.gcNum_Orden.Name = "gcNum_Orden";
            this.gcNum_Orden.OptionsColumn.ReadOnly = true;
            this.gcNum_Orden.Visible = true;
            this.gcNum_Orden.VisibleIndex = 0;
            // 
            // gcFactura
            // 
            this.gcFactura.Caption = "Factura";
            this.gcFactura.FieldName = "CFACTURA";
            this.gcFactura.Name = "gcFactura";
            this.gcFactura.OptionsColumn.ReadOnly = true;
            this.gcFactura.Visible = true;
            this.gcFactura.VisibleIndex = 1;
            // 
            // gcTotal
            // 
            this.gcTotal.Caption = "Total";
            this.gcTotal.FieldName = "NTOTAL";
            this.gcTotal.Name = "gcTotal";
            this.gcTotal.OptionsColumn.ReadOnly = true;
            this.gcTotal.Visible = true;
            this.gcTotal.VisibleIndex = 2;
            // 
            // gcFecha
            // 
            this.gcFecha.Caption = "Fecha";
            this.gcFecha.FieldName = "DFECHA";
            this.gcFecha.Name = "gcFecha";
            this.gcFecha.OptionsColumn.ReadOnly = true;
            this.gcFecha.Visible = true;
            this.gcFecha.VisibleIndex = 3;
            // 
            // gcEstado
            // 
            this.gcEstado.Caption = "Estado";
            this.gcEstado.FieldName = "CESTADO";
            this.gcEstado.Name = "gcEstado";
            this.gcEstado.OptionsColumn.ReadOnly = true;
            this.gcEstado.Visible = true;
            this.gcEstado.VisibleIndex = 4;
            // 
            // gcCodEstado
            // 
            this.gcCodEstado.Caption = "Código Estado";
            this.gcCodEstado.FieldName = "CCOD_ESTADO";
            this.gcCodEstado.Name = "gcCodEstado";
            // 
            // tsOpciones
            // 
            this.tsOpciones.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsOpciones.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnRefrescar,
            this.tscbxFiltro,
            this.tsbtnExportar,
            this.cbxOpcionesBusqueda,
            this.txtBusqueda,
            this.btnBuscar,
            this.btnReversar});
            this.tsOpciones.Location = new System.Drawing.Point(2, 42);
            this.tsOpciones.Name = "tsOpciones";
            this.tsOpciones.Size = new System.Drawing.Size(962, 30);
            this.tsOpciones.TabIndex = 30;
            // 
            // tsbtnRefrescar
            // 
            this.tsbtnRefrescar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnRefrescar.Image = global::RallaTor.Tienda.Properties.Resources.ni0108_32;
            this.tsbtnRefrescar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnRefrescar.Name = "tsbtnRefrescar";
            this.tsbtnRefrescar.Size = new System.Drawing.Size(23, 27);
            this.tsbtnRefrescar.ToolTipText = "Recargar datos";
            this.tsbtnRefrescar.Click += new System.EventHandler(this.tsbtnRefrescar_Click);
            // 
            // tscbxFiltro
            // 
            this.tscbxFiltro.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscbxFiltro.Font = new System.Drawing.Font("Arial", 14.25F);
            this.tscbxFiltro.Name = "tscbxFiltro";
            this.tscbxFiltro.Size = new System.Drawing.Size(250, 30);
            this.tscbxFiltro.ToolTipText = "Filtro";
            this.tscbxFiltro.SelectedIndexChanged += new System.EventHandler(this.tscbxFiltro_SelectedIndexChanged);
            // 
            // tsbtnExportar
            // 
            this.tsbtnExportar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnExportar.Image = global::RallaTor.Tienda.Properties.Resources.Excel_icon;
            this.tsbtnExportar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnExportar.Name = "tsbtnExportar";
            this.tsbtnExportar.Size = new System.Drawing.Size(23, 27);
            this.tsbtnExportar.ToolTipText = "Exportar a excel";
            this.tsbtnExportar.Click += new System.EventHandler(this.tsbtnExportar_Click);
            // 
            // cbxOpcionesBusqueda
            // 
            this.cbxOpcionesBusqueda.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxOpcionesBusqueda.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxOpcionesBusqueda.Name = "cbxOpcionesBusqueda";
            this.cbxOpcionesBusqueda.Size = new System.Drawing.Size(121, 30);
            this.cbxOpcionesBusqueda.SelectedIndexChanged += new System.EventHandler(this.cbxOpcionesBusqueda_SelectedIndexChanged);
            // 
            // txtBusqueda
            // 
            this.txtBusqueda.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBusqueda.Name = "txtBusqueda";
            this.txtBusqueda.Size = new System.Drawing.Size(100, 30);
            this.txtBusqueda.TextBox.MinimumSize = new System.Drawing.Size(100, 0);  // Mono lays a tool strip's text box out one pixel wide
            this.txtBusqueda.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBusqueda_KeyDown);
            // 
            // btnBuscar
            // 
            this.btnBuscar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnBuscar.Image = global::RallaTor.Tienda.Properties.Resources.ec0046_24;
            this.btnBuscar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.Size = new System.Drawing.Size(23, 27);
            this.btnBuscar.ToolTipText = "Buscar";
            this.btnBuscar.Click += new System.EventHandler(this.btnBuscar_Click);
            // 
            // btnReversar
            // 
            this.btnReversar.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReversar.Image = global::RallaTor.Tienda.Properties.Resources.ni0037_32;
            this.btnReversar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnReversar.Name = "btnReversar";
            this.btnReversar.Size = new System.Drawing.Size(178, 27);
            this.btnReversar.Text = "Reversar Entrega";
            this.btnReversar.Click += new System.EventHandler(this.btnReversar_Click);
            // 
            // pnCaption
            // 
            this.pnCaption.Appearance.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.pnCaption.Appearance.Options.UseBackColor = true;
            this.pnCaption.Controls.Add(this.lbCaption);
            this.pnCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnCaption.Location = new System.Drawing.Point(2, 2);
            this.pnCaption.Name = "pnCaption";
            this.pnCaption.Size = new System.Drawing.Size(962, 40);
            this.pnCaption.TabIndex = 3;
            // 
            // lbCaption
            // 
            this.lbCaption.BackColor = System.Drawing.Color.Transparent;
            this.lbCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbCaption.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCaption.Location = new System.Drawing.Point(2, 2);
            this.lbCaption.Name = "lbCaption";
            this.lbCaption.Size = new System.Drawing.Size(958, 36);
            this.lbCaption.TabIndex = 0;
            this.lbCaption.Text = "Click and Collect";
            this.lbCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnButtons
            // 
            this.pnButtons.Controls.Add(this.btnInmediato);
            this.pnButtons.Controls.Add(this.btnCancelar);
            this.pnButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnButtons.Location = new System.Drawing.Point(2, 401);
            this.pnButtons.Name = "pnButtons";
            this.pnButtons.Size = new System.Drawing.Size(962, 69);
            this.pnButtons.TabIndex = 5;
            // 
            // btnCancelar
            // 
            this.btnCancelar.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelar.Appearance.Options.UseFont = true;
            this.btnCancelar.Appearance.Options.UseTextOptions = true;
            this.btnCancelar.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnCancelar.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCancelar.Image = global::RallaTor.Tienda.Properties.Resources.ni0019_32;
            this.btnCancelar.Location = new System.Drawing.Point(805, 2);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(155, 65);
            this.btnCancelar.TabIndex = 1;
            this.btnCancelar.Text = "[Esc]                                                          Salir";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // sfdExportar
            // 
            this.sfdExportar.Filter = "Excel |*.xls";
            // 
            // btnInmediato
            // 
            this.btnInmediato.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnInmediato.Appearance.Options.UseFont = true;
            this.btnInmediato.Appearance.Options.UseTextOptions = true;
            this.btnInmediato.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnInmediato.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnInmediato.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnInmediato.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnInmediato.Image = global::RallaTor.Tienda.Properties.Resources.ni0113_48;
            this.btnInmediato.Location = new System.Drawing.Point(650, 2);
            this.btnInmediato.Name = "btnInmediato";
            this.btnInmediato.Size = new System.Drawing.Size(155, 65);
            this.btnInmediato.TabIndex = 2;
            this.btnInmediato.Text = "Entrega Inmediata";
            this.btnInmediato.Click += new System.EventHandler(this.btnInmediato_Click);
            // 
            // FrmListaEcom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(966, 472);
            this.ControlBox = false;
            this.Controls.Add(this.pnMain);
            this.KeyPreview = true;
            this.Name = "FrmListaEcom";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FrmListaEcom_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmListaEcom_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pnMain)).EndInit();
            this.pnMain.ResumeLayout(false);
            this.pnMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcFacturas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFacturas)).EndInit();
            this.tsOpciones.ResumeLayout(false);
            this.tsOpciones.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnCaption)).EndInit();
            this.pnCaption.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnButtons)).EndInit();
            this.pnButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl pnMain;
        private DevExpress.XtraEditors.PanelControl pnCaption;
        private System.Windows.Forms.Label lbCaption;
        private DevExpress.XtraEditors.PanelControl pnButtons;
        private DevExpress.XtraEditors.SimpleButton btnCancelar;
        private System.Windows.Forms.ToolStrip tsOpciones;
        private System.Windows.Forms.ToolStripButton tsbtnRefrescar;
        private System.Windows.Forms.ToolStripComboBox tscbxFiltro;
        private System.Windows.Forms.ToolStripButton tsbtnExportar;
        private DevExpress.XtraGrid.GridControl gcFacturas;
        private DevExpress.XtraGrid.Views.Grid.GridView gvFacturas;
        private DevExpress.XtraGrid.Columns.GridColumn gcDocumento;
        private DevExpress.XtraGrid.Columns.GridColumn gcNum_Orden;
        private DevExpress.XtraGrid.Columns.GridColumn gcFactura;
        private DevExpress.XtraGrid.Columns.GridColumn gcTotal;
        private DevExpress.XtraGrid.Columns.GridColumn gcFecha;
        private DevExpress.XtraGrid.Columns.GridColumn gcEstado;
        private DevExpress.XtraGrid.Columns.GridColumn gcCodEstado;
        private System.Windows.Forms.SaveFileDialog sfdExportar;
        private System.Windows.Forms.ToolStripTextBox txtBusqueda;
        private System.Windows.Forms.ToolStripComboBox cbxOpcionesBusqueda;
        private System.Windows.Forms.ToolStripButton btnBuscar;
        private System.Windows.Forms.ToolStripButton btnReversar;
        private DevExpress.XtraEditors.SimpleButton btnInmediato;
    }
}
