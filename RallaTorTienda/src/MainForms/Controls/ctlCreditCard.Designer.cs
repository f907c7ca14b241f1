namespace RallaTor.Tienda.MainForms.Controls
{
    partial class ctlCreditCard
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
            this.lueEmisor = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.txtTarjeta = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.txtAutorizacion = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.txtMonto = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.catCreditCard = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.rowMONEDA = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowEMISOR = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowTARJETA = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowAUTORIZACION = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowMONTO = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            ((System.ComponentModel.ISupportInitialize)(this.Vgc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsPDV1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cgRefCodes1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueMoneda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueEmisor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTarjeta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAutorizacion)).BeginInit();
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
            this.lueEmisor,
            this.txtTarjeta,
            this.txtAutorizacion,
            this.txtMonto});
            this.Vgc.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.catCreditCard});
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
            // lueEmisor
            // 
            this.lueEmisor.Appearance.Font = new System.Drawing.Font("Arial", 18F);
            this.lueEmisor.Appearance.Options.UseFont = true;
            this.lueEmisor.AppearanceDropDown.Font = new System.Drawing.Font("Arial", 18F);
            this.lueEmisor.AppearanceDropDown.Options.UseFont = true;
            this.lueEmisor.AutoHeight = false;
            this.lueEmisor.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueEmisor.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("RV_LOW_VALUE", "RV_LOW_VALUE", 98, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("RV_MEANING", "Descripción", 195, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.lueEmisor.DataSource = this.cgRefCodes1.DOMAINS;
            this.lueEmisor.DisplayMember = "RV_MEANING";
            this.lueEmisor.ValueMember = "RV_LOW_VALUE";
            this.lueEmisor.NullText = "";
            this.lueEmisor.Name = "lueEmisor";
            // 
            // txtTarjeta
            // 
            this.txtTarjeta.Appearance.Font = new System.Drawing.Font("Arial", 18F);
            this.txtTarjeta.Appearance.Options.UseFont = true;
            this.txtTarjeta.AutoHeight = false;
            this.txtTarjeta.MaxLength = 30;
            this.txtTarjeta.Name = "txtTarjeta";
            // 
            // txtAutorizacion
            // 
            this.txtAutorizacion.Appearance.Font = new System.Drawing.Font("Arial", 18F);
            this.txtAutorizacion.Appearance.Options.UseFont = true;
            this.txtAutorizacion.AutoHeight = false;
            this.txtAutorizacion.MaxLength = 30;
            this.txtAutorizacion.Name = "txtAutorizacion";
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
            // catCreditCard
            // 
            this.catCreditCard.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.rowMONEDA,
            this.rowEMISOR,
            this.rowTARJETA,
            this.rowAUTORIZACION,
            this.rowMONTO});
            this.catCreditCard.Name = "catCreditCard";
            this.catCreditCard.Properties.Caption = "Tarjeta de Crédito";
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
            this.rowEMISOR.Properties.Caption = "Emisor";
            this.rowEMISOR.Properties.RowEdit = this.lueEmisor;
            // 
            // rowTARJETA
            // 
            this.rowTARJETA.Name = "rowTARJETA";
            this.rowTARJETA.Properties.Caption = "Tarjeta";
            this.rowTARJETA.Properties.RowEdit = this.txtTarjeta;
            // 
            // rowAUTORIZACION
            // 
            this.rowAUTORIZACION.Name = "rowAUTORIZACION";
            this.rowAUTORIZACION.Properties.Caption = "Autorización";
            this.rowAUTORIZACION.Properties.RowEdit = this.txtAutorizacion;
            // 
            // rowMONTO
            // 
            this.rowMONTO.Name = "rowMONTO";
            this.rowMONTO.Properties.Caption = "Monto";
            this.rowMONTO.Properties.RowEdit = this.txtMonto;
            // 
            // ctlCreditCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Vgc);
            this.Name = "ctlCreditCard";
            this.Size = new System.Drawing.Size(472, 286);
            this.Load += new System.EventHandler(this.ctlCreditCard_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Vgc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsPDV1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cgRefCodes1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueMoneda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueEmisor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTarjeta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAutorizacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMonto)).EndInit();
            this.ResumeLayout(false);
        }

        public DevExpress.XtraVerticalGrid.VGridControl Vgc;
        private RallaTor.Model.PDV.DsPDV dsPDV1;
        private RallaTor.Model.General.CgRefCodes cgRefCodes1;
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow catCreditCard;
        public DevExpress.XtraVerticalGrid.Rows.EditorRow rowMONEDA;
        public DevExpress.XtraVerticalGrid.Rows.EditorRow rowEMISOR;
        public DevExpress.XtraVerticalGrid.Rows.EditorRow rowTARJETA;
        public DevExpress.XtraVerticalGrid.Rows.EditorRow rowAUTORIZACION;
        public DevExpress.XtraVerticalGrid.Rows.EditorRow rowMONTO;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lueMoneda;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lueEmisor;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit txtTarjeta;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit txtAutorizacion;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit txtMonto;
    }
}
