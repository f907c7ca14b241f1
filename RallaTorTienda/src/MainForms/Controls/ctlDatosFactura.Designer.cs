namespace RallaTor.Tienda.MainForms.Controls
{
    partial class ctlDatosFactura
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
            this.txtSerie = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.txtFactura = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.dteEmision = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.catDatosFactura = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.rowSerie = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowFactura = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowEmision = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            ((System.ComponentModel.ISupportInitialize)(this.Vgc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFactura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteEmision)).BeginInit();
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
            this.txtSerie,
            this.txtFactura,
            this.dteEmision});
            this.Vgc.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.catDatosFactura});
            this.Vgc.RowHeaderWidth = 200;
            this.Vgc.Size = new System.Drawing.Size(472, 286);
            this.Vgc.TabIndex = 0;
            this.Vgc.FocusedRecordCellChanged += new DevExpress.XtraVerticalGrid.Events.IndexChangedEventHandler(this.Vgc_FocusedRecordCellChanged);
            // 
            // txtSerie
            // 
            this.txtSerie.Appearance.Font = new System.Drawing.Font("Arial", 18F);
            this.txtSerie.Appearance.Options.UseFont = true;
            this.txtSerie.AutoHeight = false;
            this.txtSerie.MaxLength = 20;
            this.txtSerie.Name = "txtSerie";
            // 
            // txtFactura
            // 
            this.txtFactura.Appearance.Font = new System.Drawing.Font("Arial", 18F);
            this.txtFactura.Appearance.Options.UseFont = true;
            this.txtFactura.AutoHeight = false;
            this.txtFactura.MaxLength = 30;
            this.txtFactura.Name = "txtFactura";
            // 
            // dteEmision
            // 
            this.dteEmision.Appearance.Font = new System.Drawing.Font("Arial", 18F);
            this.dteEmision.Appearance.Options.UseFont = true;
            this.dteEmision.AutoHeight = false;
            this.dteEmision.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteEmision.Name = "dteEmision";
            // 
            // catDatosFactura
            // 
            this.catDatosFactura.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.rowSerie,
            this.rowFactura,
            this.rowEmision});
            this.catDatosFactura.Name = "catDatosFactura";
            this.catDatosFactura.Properties.Caption = "Datos de Factura";
            // 
            // rowSerie
            // 
            this.rowSerie.Name = "rowSerie";
            this.rowSerie.Properties.Caption = "Serie";
            this.rowSerie.Properties.RowEdit = this.txtSerie;
            // 
            // rowFactura
            // 
            this.rowFactura.Name = "rowFactura";
            this.rowFactura.Properties.Caption = "No. Factura";
            this.rowFactura.Properties.RowEdit = this.txtFactura;
            // 
            // rowEmision
            // 
            this.rowEmision.Name = "rowEmision";
            this.rowEmision.Properties.Caption = "Fecha de Emisión";
            this.rowEmision.Properties.RowEdit = this.dteEmision;
            // 
            // ctlDatosFactura
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Vgc);
            this.Name = "ctlDatosFactura";
            this.Size = new System.Drawing.Size(472, 286);
            this.Load += new System.EventHandler(this.ctlDatosFactura_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Vgc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFactura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteEmision)).EndInit();
            this.ResumeLayout(false);
        }

        public DevExpress.XtraVerticalGrid.VGridControl Vgc;
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow catDatosFactura;
        public DevExpress.XtraVerticalGrid.Rows.EditorRow rowSerie;
        public DevExpress.XtraVerticalGrid.Rows.EditorRow rowFactura;
        public DevExpress.XtraVerticalGrid.Rows.EditorRow rowEmision;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit txtSerie;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit txtFactura;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit dteEmision;
    }
}
