namespace RallaTor.Tienda.MainForms.Controls {
    partial class ctlValesyCR {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.rowMoneda = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.lueMoneda = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.dsTienda1 = new RallaTor.Model.PDV.DsPDV();
            this.categoryRow1 = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.rowVALE = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.txtVale = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.rowMONTO = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.txtMonto = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.lueEmisor = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.dsGeneral1 = new RallaTor.Model.PDV.DsGeneral();
            this.txtAutorizacion = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.Vgc = new DevExpress.XtraVerticalGrid.VGridControl();
            ((System.ComponentModel.ISupportInitialize)(this.lueMoneda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsTienda1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMonto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueEmisor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsGeneral1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAutorizacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Vgc)).BeginInit();
            this.SuspendLayout();
            // 
            // rowMoneda
            // 
            this.rowMoneda.Name = "rowMoneda";
            this.rowMoneda.Properties.Caption = "Moneda";
            this.rowMoneda.Properties.ReadOnly = true;
            this.rowMoneda.Properties.RowEdit = this.lueMoneda;
            // 
            // lueMoneda
            // 
            this.lueMoneda.Appearance.Font = new System.Drawing.Font("Arial", 18F);
            this.lueMoneda.Appearance.Options.UseFont = true;
            this.lueMoneda.AppearanceDisabled.Font = new System.Drawing.Font("Arial", 18F);
            this.lueMoneda.AppearanceDisabled.Options.UseFont = true;
            this.lueMoneda.AppearanceDropDown.Font = new System.Drawing.Font("Arial", 18F);
            this.lueMoneda.AppearanceDropDown.Options.UseFont = true;
            this.lueMoneda.AppearanceDropDownHeader.Font = new System.Drawing.Font("Arial", 18F);
            this.lueMoneda.AppearanceDropDownHeader.Options.UseFont = true;
            this.lueMoneda.AppearanceFocused.Font = new System.Drawing.Font("Arial", 18F);
            this.lueMoneda.AppearanceFocused.Options.UseFont = true;
            this.lueMoneda.AutoHeight = false;
            this.lueMoneda.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueMoneda.CloseUpKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None);
            this.lueMoneda.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("MONEDA", "MONEDA", 138, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DESCRIPCION", "Moneda", 195, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FACTOR", "FACTOR", 118, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None)});
            this.lueMoneda.DataSource = this.dsTienda1.TDA_V_MONEDAS;
            this.lueMoneda.DisplayMember = "DESCRIPCION";
            this.lueMoneda.HideSelection = false;
            this.lueMoneda.ImmediatePopup = true;
            this.lueMoneda.Name = "lueMoneda";
            this.lueMoneda.NullText = "";
            this.lueMoneda.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.OnlyInPopup;
            this.lueMoneda.ValueMember = "MONEDA";
            this.lueMoneda.EditValueChanged += new System.EventHandler(this.lueMoneda_EditValueChanged);
            // 
            // dsTienda1
            // 
            this.dsTienda1.DataSetName = "DsTienda";
            this.dsTienda1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // categoryRow1
            // 
            this.categoryRow1.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.rowMoneda,
            this.rowVALE,
            this.rowMONTO});
            this.categoryRow1.Name = "categoryRow1";
            this.categoryRow1.Properties.Caption = "Vale / Certificado";
            // 
            // rowVALE
            // 
            this.rowVALE.Name = "rowVALE";
            this.rowVALE.Properties.Caption = "Vale No.";
            this.rowVALE.Properties.RowEdit = this.txtVale;
            // 
            // txtVale
            // 
            this.txtVale.AutoHeight = false;
            this.txtVale.Name = "txtVale";
            this.txtVale.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.txtVale_EditValueChanging);
            this.txtVale.EditValueChanged += new System.EventHandler(this.txtVale_EditValueChanged);
            this.txtVale.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtVale_KeyDown);
            // 
            // rowMONTO
            // 
            this.rowMONTO.Name = "rowMONTO";
            this.rowMONTO.Properties.Caption = "Monto";
            this.rowMONTO.Properties.ReadOnly = true;
            this.rowMONTO.Properties.RowEdit = this.txtMonto;
            // 
            // txtMonto
            // 
            this.txtMonto.AutoHeight = false;
            this.txtMonto.Mask.EditMask = "n2";
            this.txtMonto.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtMonto.Mask.UseMaskAsDisplayFormat = true;
            this.txtMonto.Name = "txtMonto";
            this.txtMonto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMonto_KeyDown);
            // 
            // lueEmisor
            // 
            this.lueEmisor.Appearance.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lueEmisor.Appearance.Options.UseFont = true;
            this.lueEmisor.AppearanceDisabled.Font = new System.Drawing.Font("Arial", 18F);
            this.lueEmisor.AppearanceDisabled.Options.UseFont = true;
            this.lueEmisor.AppearanceDropDown.Font = new System.Drawing.Font("Arial", 18F);
            this.lueEmisor.AppearanceDropDown.Options.UseFont = true;
            this.lueEmisor.AppearanceDropDownHeader.Font = new System.Drawing.Font("Arial", 18F);
            this.lueEmisor.AppearanceDropDownHeader.Options.UseFont = true;
            this.lueEmisor.AppearanceFocused.Font = new System.Drawing.Font("Arial", 18F);
            this.lueEmisor.AppearanceFocused.Options.UseFont = true;
            this.lueEmisor.AutoHeight = false;
            this.lueEmisor.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueEmisor.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("RV_LOW_VALUE", "RV_LOW_VALUE", 98, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("RV_MEANING", "Emisor", 71, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.lueEmisor.DataSource = this.dsGeneral1.CG_REF_CODES;
            this.lueEmisor.DisplayMember = "RV_MEANING";
            this.lueEmisor.Name = "lueEmisor";
            this.lueEmisor.NullText = "";
            this.lueEmisor.ValueMember = "RV_LOW_VALUE";
            // 
            // dsGeneral1
            // 
            this.dsGeneral1.DataSetName = "DsGeneral";
            this.dsGeneral1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // txtAutorizacion
            // 
            this.txtAutorizacion.AutoHeight = false;
            this.txtAutorizacion.Name = "txtAutorizacion";
            // 
            // Vgc
            // 
            this.Vgc.Appearance.BandBorder.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Vgc.Appearance.BandBorder.Options.UseFont = true;
            this.Vgc.Appearance.Category.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Vgc.Appearance.Category.Options.UseFont = true;
            this.Vgc.Appearance.CategoryExpandButton.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Vgc.Appearance.CategoryExpandButton.Options.UseFont = true;
            this.Vgc.Appearance.DisabledRecordValue.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Vgc.Appearance.DisabledRecordValue.Options.UseFont = true;
            this.Vgc.Appearance.DisabledRow.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Vgc.Appearance.DisabledRow.Options.UseFont = true;
            this.Vgc.Appearance.Empty.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Vgc.Appearance.Empty.Options.UseFont = true;
            this.Vgc.Appearance.ExpandButton.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Vgc.Appearance.ExpandButton.Options.UseFont = true;
            this.Vgc.Appearance.FocusedCell.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Vgc.Appearance.FocusedCell.Options.UseFont = true;
            this.Vgc.Appearance.FocusedRecord.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Vgc.Appearance.FocusedRecord.Options.UseFont = true;
            this.Vgc.Appearance.FocusedRow.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Vgc.Appearance.FocusedRow.Options.UseFont = true;
            this.Vgc.Appearance.HideSelectionRow.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Vgc.Appearance.HideSelectionRow.Options.UseFont = true;
            this.Vgc.Appearance.HorzLine.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Vgc.Appearance.HorzLine.Options.UseFont = true;
            this.Vgc.Appearance.PressedRow.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Vgc.Appearance.PressedRow.Options.UseFont = true;
            this.Vgc.Appearance.RecordValue.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Vgc.Appearance.RecordValue.Options.UseFont = true;
            this.Vgc.Appearance.RowHeaderPanel.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Vgc.Appearance.RowHeaderPanel.Options.UseFont = true;
            this.Vgc.Appearance.VertLine.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Vgc.Appearance.VertLine.Options.UseFont = true;
            this.Vgc.CustomizationFormBounds = new System.Drawing.Rectangle(614, 244, 208, 252);
            this.Vgc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Vgc.LayoutStyle = DevExpress.XtraVerticalGrid.LayoutViewStyle.BandsView;
            this.Vgc.Location = new System.Drawing.Point(0, 0);
            this.Vgc.Name = "Vgc";
            this.Vgc.OptionsView.AutoScaleBands = true;
            this.Vgc.OptionsView.ShowButtons = false;
            this.Vgc.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.lueEmisor,
            this.txtVale,
            this.lueMoneda,
            this.txtMonto,
            this.txtAutorizacion});
            this.Vgc.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.categoryRow1});
            this.Vgc.Size = new System.Drawing.Size(561, 342);
            this.Vgc.TabIndex = 2;
            this.Vgc.CellValueChanged += new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler(this.Vgc_CellValueChanged);
            // 
            // ctlValesyCR
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Vgc);
            this.Name = "ctlValesyCR";
            this.Size = new System.Drawing.Size(561, 342);
            this.Load += new System.EventHandler(this.ctlValeTercero_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lueMoneda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsTienda1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMonto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueEmisor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsGeneral1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAutorizacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Vgc)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowMoneda;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lueMoneda;
        private RallaTor.Model.PDV.DsPDV dsTienda1;
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow categoryRow1;
        public DevExpress.XtraVerticalGrid.Rows.EditorRow rowMONTO;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit txtMonto;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lueEmisor;
        private RallaTor.Model.PDV.DsGeneral dsGeneral1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit txtVale;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit txtAutorizacion;
        public DevExpress.XtraVerticalGrid.VGridControl Vgc;
        public DevExpress.XtraVerticalGrid.Rows.EditorRow rowVALE;
    }
}
