namespace RallaTor.Tienda.MainForms.Controls
{
    partial class ctlExencionImpuesto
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
            this.Vgc = new DevExpress.XtraVerticalGrid.VGridControl();
            this.txtConstancia = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.txtMonto = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.catExencion = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.rowConstancia = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowMONTO = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            ((System.ComponentModel.ISupportInitialize)(this.Vgc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConstancia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMonto)).BeginInit();
            this.SuspendLayout();
            // 
            // Vgc
            // 
            this.Vgc.Appearance.FocusedRow.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Vgc.Appearance.FocusedRow.Options.UseFont = true;
            this.Vgc.Appearance.RecordValue.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Vgc.Appearance.RecordValue.Options.UseFont = true;
            this.Vgc.Appearance.RowHeaderPanel.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Vgc.Appearance.RowHeaderPanel.Options.UseFont = true;
            this.Vgc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Vgc.LayoutStyle = DevExpress.XtraVerticalGrid.LayoutViewStyle.BandsView;
            this.Vgc.Location = new System.Drawing.Point(0, 0);
            this.Vgc.Name = "Vgc";
            this.Vgc.OptionsView.AutoScaleBands = true;
            this.Vgc.OptionsView.ShowButtons = false;
            this.Vgc.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.txtConstancia,
            this.txtMonto});
            this.Vgc.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.catExencion});
            this.Vgc.RowHeaderWidth = 200;
            this.Vgc.Size = new System.Drawing.Size(472, 286);
            this.Vgc.TabIndex = 0;
            this.Vgc.FocusedRecordCellChanged += new DevExpress.XtraVerticalGrid.Events.IndexChangedEventHandler(this.Vgc_FocusedRecordCellChanged);
            // 
            // txtConstancia
            // 
            this.txtConstancia.Appearance.Font = new System.Drawing.Font("Arial", 18F);
            this.txtConstancia.Appearance.Options.UseFont = true;
            this.txtConstancia.AutoHeight = false;
            this.txtConstancia.MaxLength = 30;
            this.txtConstancia.Name = "txtConstancia";
            this.txtConstancia.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtConstancia_KeyDown);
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
            // 
            // catExencion
            // 
            this.catExencion.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.rowConstancia,
            this.rowMONTO});
            this.catExencion.Name = "catExencion";
            this.catExencion.Properties.Caption = "Exención de Impuestos";
            // 
            // rowConstancia
            // 
            this.rowConstancia.Name = "rowConstancia";
            this.rowConstancia.Properties.Caption = "No. Constancia";
            this.rowConstancia.Properties.RowEdit = this.txtConstancia;
            // 
            // rowMONTO
            // 
            this.rowMONTO.Name = "rowMONTO";
            this.rowMONTO.Properties.Caption = "Impuesto";
            this.rowMONTO.Properties.ReadOnly = true;
            this.rowMONTO.Properties.RowEdit = this.txtMonto;
            // 
            // ctlExencionImpuesto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Vgc);
            this.Name = "ctlExencionImpuesto";
            this.Size = new System.Drawing.Size(472, 286);
            this.Load += new System.EventHandler(this.ctlExencionImpuesto_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Vgc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConstancia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMonto)).EndInit();
            this.ResumeLayout(false);
        }

        public DevExpress.XtraVerticalGrid.VGridControl Vgc;
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow catExencion;
        public DevExpress.XtraVerticalGrid.Rows.EditorRow rowConstancia;
        public DevExpress.XtraVerticalGrid.Rows.EditorRow rowMONTO;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit txtConstancia;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit txtMonto;
    }
}
