namespace RallaTor.Tienda.MainForms.Controls
{
    partial class ctlFlexi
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

        private void InitializeComponent()
        {
            this.vGridControl = new DevExpress.XtraVerticalGrid.VGridControl();
            this.txtVoucher = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.txtMonto = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.catFlexi = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.rowVoucher = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowMONTO = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            ((System.ComponentModel.ISupportInitialize)(this.vGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVoucher)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMonto)).BeginInit();
            this.SuspendLayout();
            // 
            // vGridControl
            // 
            this.vGridControl.Appearance.FocusedRow.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vGridControl.Appearance.FocusedRow.Options.UseFont = true;
            this.vGridControl.Appearance.RecordValue.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vGridControl.Appearance.RecordValue.Options.UseFont = true;
            this.vGridControl.Appearance.RowHeaderPanel.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vGridControl.Appearance.RowHeaderPanel.Options.UseFont = true;
            this.vGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vGridControl.LayoutStyle = DevExpress.XtraVerticalGrid.LayoutViewStyle.BandsView;
            this.vGridControl.Location = new System.Drawing.Point(0, 0);
            this.vGridControl.Name = "vGridControl";
            this.vGridControl.OptionsView.AutoScaleBands = true;
            this.vGridControl.OptionsView.ShowButtons = false;
            this.vGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.txtVoucher,
            this.txtMonto});
            this.vGridControl.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.catFlexi});
            this.vGridControl.RowHeaderWidth = 200;
            this.vGridControl.Size = new System.Drawing.Size(472, 286);
            this.vGridControl.TabIndex = 0;
            this.vGridControl.FocusedRecordCellChanged += new DevExpress.XtraVerticalGrid.Events.IndexChangedEventHandler(this.vGridControl_FocusedRecordCellChanged);
            // 
            // txtVoucher
            // 
            this.txtVoucher.Appearance.Font = new System.Drawing.Font("Arial", 18F);
            this.txtVoucher.Appearance.Options.UseFont = true;
            this.txtVoucher.AutoHeight = false;
            this.txtVoucher.MaxLength = 30;
            this.txtVoucher.Name = "txtVoucher";
            // 
            // txtMonto
            // 
            this.txtMonto.Appearance.Font = new System.Drawing.Font("Arial", 18F);
            this.txtMonto.Appearance.Options.UseFont = true;
            this.txtMonto.AutoHeight = false;
            this.txtMonto.Mask.EditMask = "n2";
            this.txtMonto.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtMonto.Mask.UseMaskAsDisplayFormat = true;
            this.txtMonto.Name = "txtMonto";
            this.txtMonto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMonto_KeyDown);
            // 
            // catFlexi
            // 
            this.catFlexi.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.rowVoucher,
            this.rowMONTO});
            this.catFlexi.Name = "catFlexi";
            this.catFlexi.Properties.Caption = "Flexi";
            // 
            // rowVoucher
            // 
            this.rowVoucher.Name = "rowVoucher";
            this.rowVoucher.Properties.Caption = "No. Voucher";
            this.rowVoucher.Properties.RowEdit = this.txtVoucher;
            // 
            // rowMONTO
            // 
            this.rowMONTO.Name = "rowMONTO";
            this.rowMONTO.Properties.Caption = "Monto";
            this.rowMONTO.Properties.RowEdit = this.txtMonto;
            // 
            // ctlFlexi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.vGridControl);
            this.Name = "ctlFlexi";
            this.Size = new System.Drawing.Size(472, 286);
            this.Load += new System.EventHandler(this.ctlFlexi_Load);
            ((System.ComponentModel.ISupportInitialize)(this.vGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVoucher)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMonto)).EndInit();
            this.ResumeLayout(false);
        }

        public DevExpress.XtraVerticalGrid.VGridControl vGridControl;
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow catFlexi;
        public DevExpress.XtraVerticalGrid.Rows.EditorRow rowVoucher;
        public DevExpress.XtraVerticalGrid.Rows.EditorRow rowMONTO;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit txtVoucher;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit txtMonto;
    }
}
