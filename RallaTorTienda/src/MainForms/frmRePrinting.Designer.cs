using RallaTor.Model.PDV;
using RallaTor.Model.Reports;

namespace RallaTor.Tienda.MainForms
{
    partial class frmRePrinting
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl pnCaption;
        private DevExpress.XtraEditors.PanelControl pnButtons;
        private System.Windows.Forms.Label lbCaption;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.SimpleButton btnAceptarF;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage5;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage6;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage7;
        private DevExpress.XtraVerticalGrid.VGridControl vGridControl1;
        private DevExpress.XtraVerticalGrid.VGridControl vGridControl2;
        private DevExpress.XtraVerticalGrid.VGridControl vGridControl3;
        private DevExpress.XtraVerticalGrid.VGridControl vGridControl4;
        private DevExpress.XtraVerticalGrid.VGridControl vGridControl5;
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow mrowFactura;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowCliente;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowNit;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowTotal;
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow multiEditorRow1;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowClienteNC;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowNitNC;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowTotalNC;
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow multiEditorRow2;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowTotalFC;
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow rowRecibo;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowClienteR;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowNitR;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowTotalR;
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow merFactura;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit txtSerie;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit txtFactura;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit txtSerieNC;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit txtNC;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit txtSerieFC;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit txtFacturaFC;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit txtSerieR;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repRecibo;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit txtSerieGar;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit txtFactGar;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit txtMonto;
        private DevExpress.XtraEditors.SimpleButton btnImprimirF;
        private DevExpress.XtraEditors.SimpleButton btnImprimirP;
        private DevExpress.XtraEditors.SimpleButton btnImprimirG;
        private DevExpress.XtraEditors.SimpleButton btnNotaCred;
        private DevExpress.XtraEditors.SimpleButton btnImprimirNC;
        private DevExpress.XtraEditors.SimpleButton btnImprimirFC;
        private DevExpress.XtraEditors.SimpleButton btnReciboPago;
        private DevExpress.XtraEditors.SimpleButton btnRecibo;
        private DevExpress.XtraEditors.SimpleButton btnPrintWarranty;
        private DevExpress.XtraEditors.SimpleButton sbtnVouchers;
        private DevExpress.XtraEditors.SimpleButton sBtnCredix;
        private DevExpress.XtraEditors.SimpleButton sBtnMonedAlo;
        private DevExpress.XtraEditors.SimpleButton btnCredCuotsEk;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colSKU;
        private DevExpress.XtraGrid.Columns.GridColumn colDescripcion;
        private DevExpress.XtraGrid.Columns.GridColumn colCantidad;
        private DevExpress.XtraGrid.Columns.GridColumn colPrecio;
        private DevExpress.XtraGrid.GridControl gridControl5;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraGrid.Columns.GridColumn colGARANTIA;
        private DevExpress.XtraGrid.Columns.GridColumn colSKUGar;
        private DevExpress.XtraGrid.Columns.GridColumn colDescripcionGar;
        private DevExpress.XtraEditors.LabelControl lblTipoGarantia;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
        private DevExpress.XtraEditors.LabelControl lblVoucher;
        private DevExpress.XtraEditors.TextEdit txtVoucher;
        private DsPDV dsPDV1;
        private DsGarantias dsGarantias1;
        private DsRepGarantia dsRepGarantia1;
        private DsRepPreimpresos dsRepPreimpresos1;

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
            this.components = new System.ComponentModel.Container();
            this.pnCaption = new DevExpress.XtraEditors.PanelControl();
            this.pnButtons = new DevExpress.XtraEditors.PanelControl();
            this.lbCaption = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnAceptarF = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabControl2 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage4 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage5 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage6 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage7 = new DevExpress.XtraTab.XtraTabPage();
            this.vGridControl1 = new DevExpress.XtraVerticalGrid.VGridControl();
            this.vGridControl2 = new DevExpress.XtraVerticalGrid.VGridControl();
            this.vGridControl3 = new DevExpress.XtraVerticalGrid.VGridControl();
            this.vGridControl4 = new DevExpress.XtraVerticalGrid.VGridControl();
            this.vGridControl5 = new DevExpress.XtraVerticalGrid.VGridControl();
            this.mrowFactura = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
            this.rowCliente = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowNit = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowTotal = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.multiEditorRow1 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
            this.rowClienteNC = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowNitNC = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowTotalNC = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.multiEditorRow2 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
            this.rowTotalFC = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowRecibo = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
            this.rowClienteR = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowNitR = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowTotalR = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.merFactura = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
            this.txtSerie = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.txtFactura = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.txtSerieNC = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.txtNC = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.txtSerieFC = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.txtFacturaFC = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.txtSerieR = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repRecibo = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.txtSerieGar = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.txtFactGar = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.txtMonto = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.btnImprimirF = new DevExpress.XtraEditors.SimpleButton();
            this.btnImprimirP = new DevExpress.XtraEditors.SimpleButton();
            this.btnImprimirG = new DevExpress.XtraEditors.SimpleButton();
            this.btnNotaCred = new DevExpress.XtraEditors.SimpleButton();
            this.btnImprimirNC = new DevExpress.XtraEditors.SimpleButton();
            this.btnImprimirFC = new DevExpress.XtraEditors.SimpleButton();
            this.btnReciboPago = new DevExpress.XtraEditors.SimpleButton();
            this.btnRecibo = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrintWarranty = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnVouchers = new DevExpress.XtraEditors.SimpleButton();
            this.sBtnCredix = new DevExpress.XtraEditors.SimpleButton();
            this.sBtnMonedAlo = new DevExpress.XtraEditors.SimpleButton();
            this.btnCredCuotsEk = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSKU = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescripcion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCantidad = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrecio = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl5 = new DevExpress.XtraGrid.GridControl();
            this.gridView5 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colGARANTIA = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSKUGar = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescripcionGar = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lblTipoGarantia = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblVoucher = new DevExpress.XtraEditors.LabelControl();
            this.txtVoucher = new DevExpress.XtraEditors.TextEdit();
            this.dsPDV1 = new DsPDV();
            this.dsGarantias1 = new DsGarantias();
            this.dsRepGarantia1 = new DsRepGarantia();
            this.dsRepPreimpresos1 = new DsRepPreimpresos();
            ((System.ComponentModel.ISupportInitialize)(this.pnCaption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vGridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vGridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vGridControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vGridControl4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vGridControl5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFactura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerieNC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerieFC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFacturaFC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerieR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repRecibo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerieGar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFactGar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMonto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsPDV1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsGarantias1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsRepGarantia1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsRepPreimpresos1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVoucher.Properties)).BeginInit();
            this.pnCaption.SuspendLayout();
            this.pnButtons.SuspendLayout();
            this.xtraTabControl2.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            this.xtraTabPage3.SuspendLayout();
            this.xtraTabPage4.SuspendLayout();
            this.xtraTabPage5.SuspendLayout();
            this.xtraTabPage6.SuspendLayout();
            this.xtraTabPage7.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnCaption
            // 
            this.pnCaption.Appearance.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.pnCaption.Appearance.Options.UseBackColor = true;
            this.pnCaption.Controls.Add(this.lbCaption);
            this.pnCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnCaption.Location = new System.Drawing.Point(0, 0);
            this.pnCaption.Name = "pnCaption";
            this.pnCaption.Size = new System.Drawing.Size(860, 40);
            this.pnCaption.TabIndex = 0;
            // 
            // lbCaption
            // 
            this.lbCaption.BackColor = System.Drawing.Color.Transparent;
            this.lbCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbCaption.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.lbCaption.Location = new System.Drawing.Point(2, 2);
            this.lbCaption.Name = "lbCaption";
            this.lbCaption.Size = new System.Drawing.Size(856, 36);
            this.lbCaption.TabIndex = 0;
            this.lbCaption.Text = "Consola de ReImpresiones";
            this.lbCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xtraTabControl2
            // 
            this.xtraTabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl2.Location = new System.Drawing.Point(0, 40);
            this.xtraTabControl2.Name = "xtraTabControl2";
            this.xtraTabControl2.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl2.Size = new System.Drawing.Size(860, 440);
            this.xtraTabControl2.TabIndex = 1;
            this.xtraTabControl2.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2,
            this.xtraTabPage3,
            this.xtraTabPage4,
            this.xtraTabPage5,
            this.xtraTabPage6,
            this.xtraTabPage7});
            this.xtraTabControl2.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl2_SelectedPageChanged);
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.vGridControl1);
            this.xtraTabPage1.Controls.Add(this.gridControl1);
            this.xtraTabPage1.Controls.Add(this.btnImprimirF);
            this.xtraTabPage1.Controls.Add(this.btnImprimirP);
            this.xtraTabPage1.Controls.Add(this.btnImprimirG);
            this.xtraTabPage1.Controls.Add(this.btnNotaCred);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(854, 412);
            this.xtraTabPage1.Text = "[F7] Factura";
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.vGridControl2);
            this.xtraTabPage2.Controls.Add(this.btnImprimirNC);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(854, 412);
            this.xtraTabPage2.Text = "[F8] Nota de Crédito";
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.vGridControl3);
            this.xtraTabPage3.Controls.Add(this.btnImprimirFC);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new System.Drawing.Size(854, 412);
            this.xtraTabPage3.Text = "[F9] Factura Consolidada";
            // 
            // xtraTabPage4
            // 
            this.xtraTabPage4.Controls.Add(this.btnReciboPago);
            this.xtraTabPage4.Controls.Add(this.label1);
            this.xtraTabPage4.Name = "xtraTabPage4";
            this.xtraTabPage4.Size = new System.Drawing.Size(854, 412);
            this.xtraTabPage4.Text = "Recibos de Pago";
            // 
            // xtraTabPage5
            // 
            this.xtraTabPage5.Controls.Add(this.vGridControl4);
            this.xtraTabPage5.Controls.Add(this.btnRecibo);
            this.xtraTabPage5.Name = "xtraTabPage5";
            this.xtraTabPage5.Size = new System.Drawing.Size(854, 412);
            this.xtraTabPage5.Text = "[F10] Recibos";
            // 
            // xtraTabPage6
            // 
            this.xtraTabPage6.Controls.Add(this.vGridControl5);
            this.xtraTabPage6.Controls.Add(this.gridControl5);
            this.xtraTabPage6.Controls.Add(this.btnPrintWarranty);
            this.xtraTabPage6.Controls.Add(this.lblTipoGarantia);
            this.xtraTabPage6.Controls.Add(this.comboBoxEdit1);
            this.xtraTabPage6.Name = "xtraTabPage6";
            this.xtraTabPage6.Size = new System.Drawing.Size(854, 412);
            this.xtraTabPage6.Text = "[F11] Garantías";
            // 
            // xtraTabPage7
            // 
            this.xtraTabPage7.Controls.Add(this.sbtnVouchers);
            this.xtraTabPage7.Controls.Add(this.sBtnCredix);
            this.xtraTabPage7.Controls.Add(this.sBtnMonedAlo);
            this.xtraTabPage7.Controls.Add(this.btnCredCuotsEk);
            this.xtraTabPage7.Controls.Add(this.lblVoucher);
            this.xtraTabPage7.Controls.Add(this.txtVoucher);
            this.xtraTabPage7.Name = "xtraTabPage7";
            this.xtraTabPage7.Size = new System.Drawing.Size(854, 412);
            this.xtraTabPage7.Text = "[Alt+V] Vouchers";
            // 
            // vGridControl1
            // 
            this.vGridControl1.Appearance.RecordValue.Font = new System.Drawing.Font("Arial", 12F);
            this.vGridControl1.Appearance.RecordValue.Options.UseFont = true;
            this.vGridControl1.Appearance.RowHeaderPanel.Font = new System.Drawing.Font("Arial", 12F);
            this.vGridControl1.Appearance.RowHeaderPanel.Options.UseFont = true;
            this.vGridControl1.LayoutStyle = DevExpress.XtraVerticalGrid.LayoutViewStyle.SingleRecordView;
            this.vGridControl1.Location = new System.Drawing.Point(10, 10);
            this.vGridControl1.Name = "vGridControl1";
            this.vGridControl1.RecordWidth = 300;
            this.vGridControl1.RowHeaderWidth = 200;
            this.vGridControl1.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.mrowFactura,
            this.rowCliente,
            this.rowNit,
            this.rowTotal});
            this.vGridControl1.Size = new System.Drawing.Size(570, 130);
            this.vGridControl1.TabIndex = 0;
            // 
            // mrowFactura
            // 
            this.mrowFactura.Name = "mrowFactura";
            this.mrowFactura.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties(),
            new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties()});
            this.mrowFactura.PropertiesCollection[0].Caption = "Serie / Factura";
            this.mrowFactura.PropertiesCollection[0].RowEdit = this.txtSerie;
            this.mrowFactura.PropertiesCollection[1].RowEdit = this.txtFactura;
            // 
            // rowCliente
            // 
            this.rowCliente.Name = "rowCliente";
            this.rowCliente.Properties.Caption = "Cliente";
            this.rowCliente.Properties.ReadOnly = true;
            // 
            // rowNit
            // 
            this.rowNit.Name = "rowNit";
            this.rowNit.Properties.Caption = "NIT";
            this.rowNit.Properties.ReadOnly = true;
            // 
            // rowTotal
            // 
            this.rowTotal.Name = "rowTotal";
            this.rowTotal.Properties.Caption = "Total";
            this.rowTotal.Properties.ReadOnly = true;
            this.rowTotal.Properties.RowEdit = this.txtMonto;
            // 
            // vGridControl2
            // 
            this.vGridControl2.Appearance.RecordValue.Font = new System.Drawing.Font("Arial", 12F);
            this.vGridControl2.Appearance.RecordValue.Options.UseFont = true;
            this.vGridControl2.Appearance.RowHeaderPanel.Font = new System.Drawing.Font("Arial", 12F);
            this.vGridControl2.Appearance.RowHeaderPanel.Options.UseFont = true;
            this.vGridControl2.LayoutStyle = DevExpress.XtraVerticalGrid.LayoutViewStyle.SingleRecordView;
            this.vGridControl2.Location = new System.Drawing.Point(10, 10);
            this.vGridControl2.Name = "vGridControl2";
            this.vGridControl2.RecordWidth = 300;
            this.vGridControl2.RowHeaderWidth = 200;
            this.vGridControl2.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.multiEditorRow1,
            this.rowClienteNC,
            this.rowNitNC,
            this.rowTotalNC});
            this.vGridControl2.Size = new System.Drawing.Size(570, 130);
            this.vGridControl2.TabIndex = 0;
            // 
            // multiEditorRow1
            // 
            this.multiEditorRow1.Name = "multiEditorRow1";
            this.multiEditorRow1.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties(),
            new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties()});
            this.multiEditorRow1.PropertiesCollection[0].Caption = "Serie / Nota de crédito";
            this.multiEditorRow1.PropertiesCollection[0].RowEdit = this.txtSerieNC;
            this.multiEditorRow1.PropertiesCollection[1].RowEdit = this.txtNC;
            // 
            // rowClienteNC
            // 
            this.rowClienteNC.Name = "rowClienteNC";
            this.rowClienteNC.Properties.Caption = "Cliente";
            this.rowClienteNC.Properties.ReadOnly = true;
            // 
            // rowNitNC
            // 
            this.rowNitNC.Name = "rowNitNC";
            this.rowNitNC.Properties.Caption = "NIT";
            this.rowNitNC.Properties.ReadOnly = true;
            // 
            // rowTotalNC
            // 
            this.rowTotalNC.Name = "rowTotalNC";
            this.rowTotalNC.Properties.Caption = "Total";
            this.rowTotalNC.Properties.ReadOnly = true;
            this.rowTotalNC.Properties.RowEdit = this.txtMonto;
            // 
            // vGridControl3
            // 
            this.vGridControl3.Appearance.RecordValue.Font = new System.Drawing.Font("Arial", 12F);
            this.vGridControl3.Appearance.RecordValue.Options.UseFont = true;
            this.vGridControl3.Appearance.RowHeaderPanel.Font = new System.Drawing.Font("Arial", 12F);
            this.vGridControl3.Appearance.RowHeaderPanel.Options.UseFont = true;
            this.vGridControl3.LayoutStyle = DevExpress.XtraVerticalGrid.LayoutViewStyle.SingleRecordView;
            this.vGridControl3.Location = new System.Drawing.Point(10, 10);
            this.vGridControl3.Name = "vGridControl3";
            this.vGridControl3.RecordWidth = 300;
            this.vGridControl3.RowHeaderWidth = 200;
            this.vGridControl3.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.multiEditorRow2,
            this.rowTotalFC});
            this.vGridControl3.Size = new System.Drawing.Size(570, 70);
            this.vGridControl3.TabIndex = 0;
            // 
            // multiEditorRow2
            // 
            this.multiEditorRow2.Name = "multiEditorRow2";
            this.multiEditorRow2.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties(),
            new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties()});
            this.multiEditorRow2.PropertiesCollection[0].Caption = "Serie / Factura consolidada";
            this.multiEditorRow2.PropertiesCollection[0].RowEdit = this.txtSerieFC;
            this.multiEditorRow2.PropertiesCollection[1].RowEdit = this.txtFacturaFC;
            // 
            // rowTotalFC
            // 
            this.rowTotalFC.Name = "rowTotalFC";
            this.rowTotalFC.Properties.Caption = "Total";
            this.rowTotalFC.Properties.ReadOnly = true;
            this.rowTotalFC.Properties.RowEdit = this.txtMonto;
            // 
            // vGridControl4
            // 
            this.vGridControl4.Appearance.RecordValue.Font = new System.Drawing.Font("Arial", 12F);
            this.vGridControl4.Appearance.RecordValue.Options.UseFont = true;
            this.vGridControl4.Appearance.RowHeaderPanel.Font = new System.Drawing.Font("Arial", 12F);
            this.vGridControl4.Appearance.RowHeaderPanel.Options.UseFont = true;
            this.vGridControl4.LayoutStyle = DevExpress.XtraVerticalGrid.LayoutViewStyle.SingleRecordView;
            this.vGridControl4.Location = new System.Drawing.Point(10, 10);
            this.vGridControl4.Name = "vGridControl4";
            this.vGridControl4.RecordWidth = 300;
            this.vGridControl4.RowHeaderWidth = 200;
            this.vGridControl4.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.rowRecibo,
            this.rowClienteR,
            this.rowNitR,
            this.rowTotalR});
            this.vGridControl4.Size = new System.Drawing.Size(570, 130);
            this.vGridControl4.TabIndex = 0;
            // 
            // rowRecibo
            // 
            this.rowRecibo.Name = "rowRecibo";
            this.rowRecibo.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties(),
            new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties()});
            this.rowRecibo.PropertiesCollection[0].Caption = "Serie / Recibo";
            this.rowRecibo.PropertiesCollection[0].RowEdit = this.txtSerieR;
            this.rowRecibo.PropertiesCollection[1].RowEdit = this.repRecibo;
            // 
            // rowClienteR
            // 
            this.rowClienteR.Name = "rowClienteR";
            this.rowClienteR.Properties.Caption = "Cliente";
            this.rowClienteR.Properties.ReadOnly = true;
            // 
            // rowNitR
            // 
            this.rowNitR.Name = "rowNitR";
            this.rowNitR.Properties.Caption = "NIT";
            this.rowNitR.Properties.ReadOnly = true;
            // 
            // rowTotalR
            // 
            this.rowTotalR.Name = "rowTotalR";
            this.rowTotalR.Properties.Caption = "Total";
            this.rowTotalR.Properties.ReadOnly = true;
            this.rowTotalR.Properties.RowEdit = this.txtMonto;
            // 
            // vGridControl5
            // 
            this.vGridControl5.Appearance.RecordValue.Font = new System.Drawing.Font("Arial", 12F);
            this.vGridControl5.Appearance.RecordValue.Options.UseFont = true;
            this.vGridControl5.Appearance.RowHeaderPanel.Font = new System.Drawing.Font("Arial", 12F);
            this.vGridControl5.Appearance.RowHeaderPanel.Options.UseFont = true;
            this.vGridControl5.LayoutStyle = DevExpress.XtraVerticalGrid.LayoutViewStyle.SingleRecordView;
            this.vGridControl5.Location = new System.Drawing.Point(10, 10);
            this.vGridControl5.Name = "vGridControl5";
            this.vGridControl5.RecordWidth = 300;
            this.vGridControl5.RowHeaderWidth = 200;
            this.vGridControl5.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.merFactura});
            this.vGridControl5.Size = new System.Drawing.Size(570, 40);
            this.vGridControl5.TabIndex = 0;
            // 
            // merFactura
            // 
            this.merFactura.Name = "merFactura";
            this.merFactura.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties(),
            new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties()});
            this.merFactura.PropertiesCollection[0].Caption = "Serie / Factura";
            this.merFactura.PropertiesCollection[0].RowEdit = this.txtSerieGar;
            this.merFactura.PropertiesCollection[1].RowEdit = this.txtFactGar;
            // 
            // txtSerie
            // 
            this.txtSerie.AutoHeight = false;
            this.txtSerie.Name = "txtSerie";
            // 
            // txtFactura
            // 
            this.txtFactura.AutoHeight = false;
            this.txtFactura.Mask.EditMask = "\\d+";
            this.txtFactura.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtFactura.Name = "txtFactura";
            this.txtFactura.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFactura_KeyDown);
            // 
            // txtSerieNC
            // 
            this.txtSerieNC.AutoHeight = false;
            this.txtSerieNC.Name = "txtSerieNC";
            // 
            // txtNC
            // 
            this.txtNC.AutoHeight = false;
            this.txtNC.Mask.EditMask = "\\d+";
            this.txtNC.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtNC.Name = "txtNC";
            this.txtNC.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNC_KeyDown);
            // 
            // txtSerieFC
            // 
            this.txtSerieFC.AutoHeight = false;
            this.txtSerieFC.Name = "txtSerieFC";
            // 
            // txtFacturaFC
            // 
            this.txtFacturaFC.AutoHeight = false;
            this.txtFacturaFC.Mask.EditMask = "\\d+";
            this.txtFacturaFC.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtFacturaFC.Name = "txtFacturaFC";
            this.txtFacturaFC.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFacturaFC_KeyDown);
            // 
            // txtSerieR
            // 
            this.txtSerieR.AutoHeight = false;
            this.txtSerieR.Name = "txtSerieR";
            // 
            // repRecibo
            // 
            this.repRecibo.AutoHeight = false;
            this.repRecibo.Mask.EditMask = "\\d+";
            this.repRecibo.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.repRecibo.Name = "repRecibo";
            this.repRecibo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.repRecibo_KeyDown);
            // 
            // txtSerieGar
            // 
            this.txtSerieGar.AutoHeight = false;
            this.txtSerieGar.Name = "txtSerieGar";
            // 
            // txtFactGar
            // 
            this.txtFactGar.AutoHeight = false;
            this.txtFactGar.Mask.EditMask = "\\d+";
            this.txtFactGar.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtFactGar.Name = "txtFactGar";
            this.txtFactGar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFactGar_KeyDown);
            // 
            // txtMonto
            // 
            this.txtMonto.AutoHeight = false;
            this.txtMonto.DisplayFormat.FormatString = "n2";
            this.txtMonto.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtMonto.Name = "txtMonto";
            this.vGridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.txtSerie,
            this.txtFactura,
            this.txtMonto});
            this.vGridControl2.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.txtSerieNC,
            this.txtNC,
            this.txtMonto});
            this.vGridControl3.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.txtSerieFC,
            this.txtFacturaFC,
            this.txtMonto});
            this.vGridControl4.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.txtSerieR,
            this.repRecibo,
            this.txtMonto});
            this.vGridControl5.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.txtSerieGar,
            this.txtFactGar});
            // 
            // gridControl1
            // 
            this.gridControl1.DataMember = "TDA_DETALLE_PEDIDO";
            this.gridControl1.DataSource = this.dsPDV1;
            this.gridControl1.Location = new System.Drawing.Point(10, 150);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(570, 240);
            this.gridControl1.TabIndex = 1;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSKU,
            this.colDescripcion,
            this.colCantidad,
            this.colPrecio});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // colSKU
            // 
            this.colSKU.Caption = "SKU";
            this.colSKU.FieldName = "SKU";
            this.colSKU.Name = "colSKU";
            this.colSKU.Visible = true;
            this.colSKU.VisibleIndex = 0;
            // 
            // colDescripcion
            // 
            this.colDescripcion.Caption = "Descripción";
            this.colDescripcion.FieldName = "DESCRIPCION";
            this.colDescripcion.Name = "colDescripcion";
            this.colDescripcion.Visible = true;
            this.colDescripcion.VisibleIndex = 1;
            // 
            // colCantidad
            // 
            this.colCantidad.Caption = "Cantidad";
            this.colCantidad.DisplayFormat.FormatString = "n2";
            this.colCantidad.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCantidad.FieldName = "CANTIDAD";
            this.colCantidad.Name = "colCantidad";
            this.colCantidad.Visible = true;
            this.colCantidad.VisibleIndex = 2;
            // 
            // colPrecio
            // 
            this.colPrecio.Caption = "Precio";
            this.colPrecio.DisplayFormat.FormatString = "n2";
            this.colPrecio.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPrecio.FieldName = "PRECIO_UNITARIO";
            this.colPrecio.Name = "colPrecio";
            this.colPrecio.Visible = true;
            this.colPrecio.VisibleIndex = 3;
            // 
            // gridControl5
            // 
            this.gridControl5.DataMember = "TDA_V_GARANTIAS_X_FACTURA";
            this.gridControl5.DataSource = this.dsGarantias1;
            this.gridControl5.Location = new System.Drawing.Point(10, 100);
            this.gridControl5.MainView = this.gridView5;
            this.gridControl5.Name = "gridControl5";
            this.gridControl5.Size = new System.Drawing.Size(570, 290);
            this.gridControl5.TabIndex = 1;
            this.gridControl5.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView5});
            // 
            // gridView5
            // 
            this.gridView5.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colGARANTIA,
            this.colSKUGar,
            this.colDescripcionGar});
            this.gridView5.GridControl = this.gridControl5;
            this.gridView5.Name = "gridView5";
            this.gridView5.OptionsBehavior.Editable = false;
            this.gridView5.OptionsView.ShowGroupPanel = false;
            // 
            // colGARANTIA
            // 
            this.colGARANTIA.Caption = "Garantía";
            this.colGARANTIA.FieldName = "GARANTIA";
            this.colGARANTIA.Name = "colGARANTIA";
            this.colGARANTIA.Visible = true;
            this.colGARANTIA.VisibleIndex = 0;
            // 
            // colSKUGar
            // 
            this.colSKUGar.Caption = "SKU";
            this.colSKUGar.FieldName = "SKU";
            this.colSKUGar.Name = "colSKUGar";
            this.colSKUGar.Visible = true;
            this.colSKUGar.VisibleIndex = 1;
            // 
            // colDescripcionGar
            // 
            this.colDescripcionGar.Caption = "Descripción";
            this.colDescripcionGar.FieldName = "DESCRIPCION";
            this.colDescripcionGar.Name = "colDescripcionGar";
            this.colDescripcionGar.Visible = true;
            this.colDescripcionGar.VisibleIndex = 2;
            // 
            // btnImprimirF
            // 
            this.btnImprimirF.AllowFocus = false;
            this.btnImprimirF.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnImprimirF.Appearance.Options.UseFont = true;
            this.btnImprimirF.Enabled = false;
            this.btnImprimirF.Location = new System.Drawing.Point(596, 10);
            this.btnImprimirF.Name = "btnImprimirF";
            this.btnImprimirF.Size = new System.Drawing.Size(250, 40);
            this.btnImprimirF.TabIndex = 2;
            this.btnImprimirF.Text = "[F3] Factura";
            this.btnImprimirF.Click += new System.EventHandler(this.btnImprimirF_Click);
            // 
            // btnImprimirP
            // 
            this.btnImprimirP.AllowFocus = false;
            this.btnImprimirP.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnImprimirP.Appearance.Options.UseFont = true;
            this.btnImprimirP.Enabled = false;
            this.btnImprimirP.Location = new System.Drawing.Point(596, 62);
            this.btnImprimirP.Name = "btnImprimirP";
            this.btnImprimirP.Size = new System.Drawing.Size(250, 40);
            this.btnImprimirP.TabIndex = 3;
            this.btnImprimirP.Text = "[F4] Pagaré";
            this.btnImprimirP.Click += new System.EventHandler(this.btnImprimirP_Click);
            // 
            // btnImprimirG
            // 
            this.btnImprimirG.AllowFocus = false;
            this.btnImprimirG.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnImprimirG.Appearance.Options.UseFont = true;
            this.btnImprimirG.Enabled = false;
            this.btnImprimirG.Location = new System.Drawing.Point(596, 114);
            this.btnImprimirG.Name = "btnImprimirG";
            this.btnImprimirG.Size = new System.Drawing.Size(250, 40);
            this.btnImprimirG.TabIndex = 4;
            this.btnImprimirG.Text = "[F5] Garantía";
            this.btnImprimirG.Click += new System.EventHandler(this.btnImprimirG_Click);
            // 
            // btnNotaCred
            // 
            this.btnNotaCred.AllowFocus = false;
            this.btnNotaCred.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnNotaCred.Appearance.Options.UseFont = true;
            this.btnNotaCred.Enabled = false;
            this.btnNotaCred.Location = new System.Drawing.Point(596, 166);
            this.btnNotaCred.Name = "btnNotaCred";
            this.btnNotaCred.Size = new System.Drawing.Size(250, 40);
            this.btnNotaCred.TabIndex = 5;
            this.btnNotaCred.Text = "[F6] Notas de Crédito";
            this.btnNotaCred.Click += new System.EventHandler(this.btnNotaCred_Click);
            // 
            // btnImprimirNC
            // 
            this.btnImprimirNC.AllowFocus = false;
            this.btnImprimirNC.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnImprimirNC.Appearance.Options.UseFont = true;
            this.btnImprimirNC.Enabled = false;
            this.btnImprimirNC.Location = new System.Drawing.Point(596, 10);
            this.btnImprimirNC.Name = "btnImprimirNC";
            this.btnImprimirNC.Size = new System.Drawing.Size(250, 40);
            this.btnImprimirNC.TabIndex = 2;
            this.btnImprimirNC.Text = "Imprimir";
            this.btnImprimirNC.Click += new System.EventHandler(this.btnImprimirNC_Click);
            // 
            // btnImprimirFC
            // 
            this.btnImprimirFC.AllowFocus = false;
            this.btnImprimirFC.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnImprimirFC.Appearance.Options.UseFont = true;
            this.btnImprimirFC.Enabled = false;
            this.btnImprimirFC.Location = new System.Drawing.Point(596, 10);
            this.btnImprimirFC.Name = "btnImprimirFC";
            this.btnImprimirFC.Size = new System.Drawing.Size(250, 40);
            this.btnImprimirFC.TabIndex = 2;
            this.btnImprimirFC.Text = "Imprimir";
            this.btnImprimirFC.Click += new System.EventHandler(this.btnImprimirFC_Click);
            // 
            // btnReciboPago
            // 
            this.btnReciboPago.AllowFocus = false;
            this.btnReciboPago.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnReciboPago.Appearance.Options.UseFont = true;
            this.btnReciboPago.Location = new System.Drawing.Point(596, 10);
            this.btnReciboPago.Name = "btnReciboPago";
            this.btnReciboPago.Size = new System.Drawing.Size(250, 40);
            this.btnReciboPago.TabIndex = 2;
            this.btnReciboPago.Text = "Recibo de Pago";
            this.btnReciboPago.Click += new System.EventHandler(this.btnReciboPago_Click);
            // 
            // btnRecibo
            // 
            this.btnRecibo.AllowFocus = false;
            this.btnRecibo.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnRecibo.Appearance.Options.UseFont = true;
            this.btnRecibo.Enabled = false;
            this.btnRecibo.Location = new System.Drawing.Point(596, 10);
            this.btnRecibo.Name = "btnRecibo";
            this.btnRecibo.Size = new System.Drawing.Size(250, 40);
            this.btnRecibo.TabIndex = 2;
            this.btnRecibo.Text = "Imprimir";
            this.btnRecibo.Click += new System.EventHandler(this.btnRecibo_Click);
            // 
            // btnPrintWarranty
            // 
            this.btnPrintWarranty.AllowFocus = false;
            this.btnPrintWarranty.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnPrintWarranty.Appearance.Options.UseFont = true;
            this.btnPrintWarranty.Location = new System.Drawing.Point(596, 10);
            this.btnPrintWarranty.Name = "btnPrintWarranty";
            this.btnPrintWarranty.Size = new System.Drawing.Size(250, 40);
            this.btnPrintWarranty.TabIndex = 2;
            this.btnPrintWarranty.Text = "Imprimir Garantía";
            this.btnPrintWarranty.Click += new System.EventHandler(this.btnPrintWarranty_Click);
            // 
            // sbtnVouchers
            // 
            this.sbtnVouchers.AllowFocus = false;
            this.sbtnVouchers.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.sbtnVouchers.Appearance.Options.UseFont = true;
            this.sbtnVouchers.Location = new System.Drawing.Point(596, 50);
            this.sbtnVouchers.Name = "sbtnVouchers";
            this.sbtnVouchers.Size = new System.Drawing.Size(250, 40);
            this.sbtnVouchers.TabIndex = 2;
            this.sbtnVouchers.Text = "[Alt+B] Voucher Tarjeta";
            this.sbtnVouchers.Click += new System.EventHandler(this.sbtnVouchers_Click);
            // 
            // sBtnCredix
            // 
            this.sBtnCredix.AllowFocus = false;
            this.sBtnCredix.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.sBtnCredix.Appearance.Options.UseFont = true;
            this.sBtnCredix.Location = new System.Drawing.Point(596, 102);
            this.sBtnCredix.Name = "sBtnCredix";
            this.sBtnCredix.Size = new System.Drawing.Size(250, 40);
            this.sBtnCredix.TabIndex = 3;
            this.sBtnCredix.Text = "[Alt+C] Voucher Credix";
            this.sBtnCredix.Click += new System.EventHandler(this.sBtnCredix_Click);
            // 
            // sBtnMonedAlo
            // 
            this.sBtnMonedAlo.AllowFocus = false;
            this.sBtnMonedAlo.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.sBtnMonedAlo.Appearance.Options.UseFont = true;
            this.sBtnMonedAlo.Location = new System.Drawing.Point(596, 154);
            this.sBtnMonedAlo.Name = "sBtnMonedAlo";
            this.sBtnMonedAlo.Size = new System.Drawing.Size(250, 40);
            this.sBtnMonedAlo.TabIndex = 4;
            this.sBtnMonedAlo.Text = "[Alt+M] Voucher Monedero Alo";
            this.sBtnMonedAlo.Click += new System.EventHandler(this.sBtnMonedAlo_Click);
            // 
            // btnCredCuotsEk
            // 
            this.btnCredCuotsEk.AllowFocus = false;
            this.btnCredCuotsEk.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnCredCuotsEk.Appearance.Options.UseFont = true;
            this.btnCredCuotsEk.Location = new System.Drawing.Point(596, 206);
            this.btnCredCuotsEk.Name = "btnCredCuotsEk";
            this.btnCredCuotsEk.Size = new System.Drawing.Size(250, 40);
            this.btnCredCuotsEk.TabIndex = 5;
            this.btnCredCuotsEk.Text = "[Alt+E] Voucher CrediCuotas EK";
            this.btnCredCuotsEk.Click += new System.EventHandler(this.btnCredCuotsEk_Click);
            // 
            // lblTipoGarantia
            // 
            this.lblTipoGarantia.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this.lblTipoGarantia.Appearance.Options.UseFont = true;
            this.lblTipoGarantia.Location = new System.Drawing.Point(12, 56);
            this.lblTipoGarantia.Name = "lblTipoGarantia";
            this.lblTipoGarantia.Text = "Impresión:";
            // 
            // comboBoxEdit1
            // 
            this.comboBoxEdit1.EditValue = "Garantía Impresa";
            this.comboBoxEdit1.Location = new System.Drawing.Point(212, 52);
            this.comboBoxEdit1.Name = "comboBoxEdit1";
            this.comboBoxEdit1.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this.comboBoxEdit1.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit1.Properties.Items.AddRange(new object[] {
            "Garantía Impresa",
            "Garantía en Formulario"});
            this.comboBoxEdit1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit1.Size = new System.Drawing.Size(300, 26);
            this.comboBoxEdit1.TabIndex = 2;
            // 
            // lblVoucher
            // 
            this.lblVoucher.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this.lblVoucher.Appearance.Options.UseFont = true;
            this.lblVoucher.Location = new System.Drawing.Point(12, 16);
            this.lblVoucher.Name = "lblVoucher";
            this.lblVoucher.Text = "Número de voucher:";
            // 
            // txtVoucher
            // 
            this.txtVoucher.Location = new System.Drawing.Point(212, 12);
            this.txtVoucher.Name = "txtVoucher";
            this.txtVoucher.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this.txtVoucher.Properties.Appearance.Options.UseFont = true;
            this.txtVoucher.Properties.Mask.EditMask = "\\d+";
            this.txtVoucher.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtVoucher.Size = new System.Drawing.Size(300, 26);
            this.txtVoucher.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 12F);
            this.label1.Location = new System.Drawing.Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(570, 60);
            this.label1.TabIndex = 0;
            this.label1.Text = "Recibo de pago del documento";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // pnButtons
            // 
            this.pnButtons.Controls.Add(this.btnAceptarF);
            this.pnButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnButtons.Location = new System.Drawing.Point(0, 520);
            this.pnButtons.Name = "pnButtons";
            this.pnButtons.Size = new System.Drawing.Size(860, 60);
            this.pnButtons.TabIndex = 2;
            // 
            // btnAceptarF
            // 
            this.btnAceptarF.AllowFocus = false;
            this.btnAceptarF.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnAceptarF.Appearance.Options.UseFont = true;
            this.btnAceptarF.Location = new System.Drawing.Point(656, 9);
            this.btnAceptarF.Name = "btnAceptarF";
            this.btnAceptarF.Size = new System.Drawing.Size(196, 42);
            this.btnAceptarF.TabIndex = 0;
            this.btnAceptarF.Text = "[F12]   Aceptar";
            this.btnAceptarF.Click += new System.EventHandler(this.btnAceptarF_Click);
            // 
            // dsPDV1
            // 
            this.dsPDV1.DataSetName = "DsPDV";
            this.dsPDV1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dsGarantias1
            // 
            this.dsGarantias1.DataSetName = "DsGarantias";
            this.dsGarantias1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dsRepGarantia1
            // 
            this.dsRepGarantia1.DataSetName = "DsRepGarantia";
            this.dsRepGarantia1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dsRepPreimpresos1
            // 
            this.dsRepPreimpresos1.DataSetName = "DsRepPreimpresos";
            this.dsRepPreimpresos1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // frmRePrinting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 540);
            this.Controls.Add(this.xtraTabControl2);
            this.Controls.Add(this.pnButtons);
            this.Controls.Add(this.pnCaption);
            this.KeyPreview = true;
            this.Name = "frmRePrinting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Reimpresiones";
            this.Load += new System.EventHandler(this.frmRePrinting_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmRePrinting_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pnCaption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnButtons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vGridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vGridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vGridControl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vGridControl4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vGridControl5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFactura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerieNC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerieFC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFacturaFC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerieR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repRecibo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerieGar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFactGar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMonto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsPDV1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsGarantias1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsRepGarantia1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsRepPreimpresos1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVoucher.Properties)).EndInit();
            this.xtraTabPage7.ResumeLayout(false);
            this.xtraTabPage6.ResumeLayout(false);
            this.xtraTabPage5.ResumeLayout(false);
            this.xtraTabPage4.ResumeLayout(false);
            this.xtraTabPage3.ResumeLayout(false);
            this.xtraTabPage2.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabControl2.ResumeLayout(false);
            this.pnButtons.ResumeLayout(false);
            this.pnCaption.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
