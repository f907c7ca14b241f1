namespace RallaTor.Tienda.MainForms.Controls
{
    partial class ctlCheck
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
            this.dsPDV1 = new RallaTor.Model.PDV.DsPDV();
            this.cgRefCodes1 = new RallaTor.Model.General.CgRefCodes();
            this.lueMoneda = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.lueBanco = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.txtCuenta = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.txtCheque = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.txtMonto = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.catCheck = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.rowMONEDA = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowEMISOR = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowCUENTA = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowAUTORIZACION = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowMONTO = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            ((System.ComponentModel.ISupportInitialize)(this.Vgc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsPDV1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cgRefCodes1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueMoneda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueBanco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCheque)).BeginInit();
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
            this.lueMoneda,
            this.lueBanco,
            this.txtCuenta,
            this.txtCheque,
            this.txtMonto});
            this.Vgc.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.catCheck});
            this.Vgc.RowHeaderWidth = 200;
            this.Vgc.Size = new System.Drawing.Size(472, 286);
            this.Vgc.TabIndex = 0;
            this.Vgc.FocusedRecordCellChanged += new DevExpress.XtraVerticalGrid.Events.IndexChangedEventHandler(this.Vgc_FocusedRecordCellChanged);
            // 
            // dsPDV1
            // 
            this.dsPDV1.DataSetName = "DsPDV";
            this.dsPDV1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // cgRefCodes1
            // 
            this.cgRefCodes1.DataSetName = "CgRefCodes";
            this.cgRefCodes1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // lueMoneda
            // 
            this.lueMoneda.Appearance.Font = new System.Drawing.Font("Arial", 18F);
            this.lueMoneda.Appearance.Options.UseFont = true;
            this.lueMoneda.AppearanceDropDown.Font = new System.Drawing.Font("Arial", 18F);
            this.lueMoneda.AppearanceDropDown.Options.UseFont = true;
            this.lueMoneda.AutoHeight = false;
            this.lueMoneda.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueMoneda.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("MONEDA", "MONEDA", 138, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DESCRIPCION", "Moneda", 195, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FACTOR", "Tasa", 118, DevExpress.Utils.FormatType.Numeric, "", true, DevExpress.Utils.HorzAlignment.Far)});
            this.lueMoneda.DataSource = this.dsPDV1.TDA_V_MONEDAS;
            this.lueMoneda.DisplayMember = "DESCRIPCION";
            this.lueMoneda.ValueMember = "MONEDA";
            this.lueMoneda.NullText = "";
            this.lueMoneda.Name = "lueMoneda";
            this.lueMoneda.EditValueChanged += new System.EventHandler(this.lueMoneda_EditValueChanged);
            // 
            // lueBanco
            // 
            this.lueBanco.Appearance.Font = new System.Drawing.Font("Arial", 18F);
            this.lueBanco.Appearance.Options.UseFont = true;
            this.lueBanco.AppearanceDropDown.Font = new System.Drawing.Font("Arial", 18F);
            this.lueBanco.AppearanceDropDown.Options.UseFont = true;
            this.lueBanco.AutoHeight = false;
            this.lueBanco.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueBanco.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("RV_LOW_VALUE", "RV_LOW_VALUE", 98, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("RV_MEANING", "Descripción", 195, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.lueBanco.DataSource = this.cgRefCodes1.DOMAINS;
            this.lueBanco.DisplayMember = "RV_MEANING";
            this.lueBanco.ValueMember = "RV_LOW_VALUE";
            this.lueBanco.NullText = "";
            this.lueBanco.Name = "lueBanco";
            // 
            // txtCuenta
            // 
            this.txtCuenta.Appearance.Font = new System.Drawing.Font("Arial", 18F);
            this.txtCuenta.Appearance.Options.UseFont = true;
            this.txtCuenta.AutoHeight = false;
            this.txtCuenta.MaxLength = 30;
            this.txtCuenta.Name = "txtCuenta";
            // 
            // txtCheque
            // 
            this.txtCheque.Appearance.Font = new System.Drawing.Font("Arial", 18F);
            this.txtCheque.Appearance.Options.UseFont = true;
            this.txtCheque.AutoHeight = false;
            this.txtCheque.MaxLength = 30;
            this.txtCheque.Name = "txtCheque";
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
            // catCheck
            // 
            this.catCheck.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.rowMONEDA,
            this.rowEMISOR,
            this.rowCUENTA,
            this.rowAUTORIZACION,
            this.rowMONTO});
            this.catCheck.Name = "catCheck";
            this.catCheck.Properties.Caption = "Cheque";
            // 
            // rowMONEDA
            // 
            this.rowMONEDA.Name = "rowMONEDA";
            this.rowMONEDA.Properties.Caption = "Moneda";
            this.rowMONEDA.Properties.RowEdit = this.lueMoneda;
            // 
            // rowEMISOR
            // 
            this.rowEMISOR.Name = "rowEMISOR";
            this.rowEMISOR.Properties.Caption = "Banco";
            this.rowEMISOR.Properties.RowEdit = this.lueBanco;
            // 
            // rowCUENTA
            // 
            this.rowCUENTA.Name = "rowCUENTA";
            this.rowCUENTA.Properties.Caption = "Cuenta";
            this.rowCUENTA.Properties.RowEdit = this.txtCuenta;
            // 
            // rowAUTORIZACION
            // 
            this.rowAUTORIZACION.Name = "rowAUTORIZACION";
            this.rowAUTORIZACION.Properties.Caption = "No. Cheque";
            this.rowAUTORIZACION.Properties.RowEdit = this.txtCheque;
            // 
            // rowMONTO
            // 
            this.rowMONTO.Name = "rowMONTO";
            this.rowMONTO.Properties.Caption = "Monto";
            this.rowMONTO.Properties.RowEdit = this.txtMonto;
            // 
            // ctlCheck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Vgc);
            this.Name = "ctlCheck";
            this.Size = new System.Drawing.Size(472, 286);
            this.Load += new System.EventHandler(this.ctlCheck_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Vgc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsPDV1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cgRefCodes1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueMoneda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueBanco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCheque)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMonto)).EndInit();
            this.ResumeLayout(false);
        }

        public DevExpress.XtraVerticalGrid.VGridControl Vgc;
        private RallaTor.Model.PDV.DsPDV dsPDV1;
        private RallaTor.Model.General.CgRefCodes cgRefCodes1;
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow catCheck;
        public DevExpress.XtraVerticalGrid.Rows.EditorRow rowMONEDA;
        public DevExpress.XtraVerticalGrid.Rows.EditorRow rowEMISOR;
        public DevExpress.XtraVerticalGrid.Rows.EditorRow rowCUENTA;
        public DevExpress.XtraVerticalGrid.Rows.EditorRow rowAUTORIZACION;
        public DevExpress.XtraVerticalGrid.Rows.EditorRow rowMONTO;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lueMoneda;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lueBanco;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit txtCuenta;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit txtCheque;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit txtMonto;
    }
}
