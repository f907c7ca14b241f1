namespace RallaTor.Tienda.MainForms.Controls
{
    partial class ctlDetail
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.gdDetail = new DevExpress.XtraGrid.GridControl();
            this.bgvDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSKU_ALTERNO = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDESCRIPCION = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCANTIDAD = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPRECIO = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDESCUENTO = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTOTAL = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gdDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bgvDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // gdDetail
            // 
            this.gdDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gdDetail.Font = new System.Drawing.Font("Tahoma", 11F);
            this.gdDetail.Location = new System.Drawing.Point(0, 0);
            this.gdDetail.MainView = this.bgvDetail;
            this.gdDetail.Name = "gdDetail";
            this.gdDetail.Size = new System.Drawing.Size(760, 420);
            this.gdDetail.TabIndex = 0;
            this.gdDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bgvDetail});
            this.gdDetail.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gdDetail_KeyDown);
            // 
            // bgvDetail
            // 
            this.bgvDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSKU_ALTERNO,
            this.colDESCRIPCION,
            this.colCANTIDAD,
            this.colPRECIO,
            this.colDESCUENTO,
            this.colTOTAL});
            this.bgvDetail.GridControl = this.gdDetail;
            this.bgvDetail.Name = "bgvDetail";
            this.bgvDetail.OptionsBehavior.Editable = false;
            this.bgvDetail.OptionsView.ShowGroupPanel = false;
            // 
            // colSKU_ALTERNO
            // 
            this.colSKU_ALTERNO.Caption = "Código";
            this.colSKU_ALTERNO.FieldName = "SKU_ALTERNO";
            this.colSKU_ALTERNO.Name = "colSKU_ALTERNO";
            this.colSKU_ALTERNO.OptionsColumn.AllowEdit = false;
            this.colSKU_ALTERNO.Visible = true;
            this.colSKU_ALTERNO.VisibleIndex = 0;
            this.colSKU_ALTERNO.Width = 110;
            // 
            // colDESCRIPCION
            // 
            this.colDESCRIPCION.Caption = "Descripción";
            this.colDESCRIPCION.FieldName = "DESCRIPCION";
            this.colDESCRIPCION.Name = "colDESCRIPCION";
            this.colDESCRIPCION.OptionsColumn.AllowEdit = false;
            this.colDESCRIPCION.Visible = true;
            this.colDESCRIPCION.VisibleIndex = 1;
            this.colDESCRIPCION.Width = 300;
            // 
            // colCANTIDAD
            // 
            this.colCANTIDAD.Caption = "Cantidad";
            this.colCANTIDAD.DisplayFormat.FormatString = "n2";
            this.colCANTIDAD.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCANTIDAD.FieldName = "CANTIDAD";
            this.colCANTIDAD.Name = "colCANTIDAD";
            this.colCANTIDAD.OptionsColumn.AllowEdit = false;
            this.colCANTIDAD.Visible = true;
            this.colCANTIDAD.VisibleIndex = 2;
            this.colCANTIDAD.Width = 70;
            // 
            // colPRECIO
            // 
            this.colPRECIO.Caption = "Precio";
            this.colPRECIO.DisplayFormat.FormatString = "n2";
            this.colPRECIO.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPRECIO.FieldName = "PRECIO";
            this.colPRECIO.Name = "colPRECIO";
            this.colPRECIO.OptionsColumn.AllowEdit = false;
            this.colPRECIO.Visible = true;
            this.colPRECIO.VisibleIndex = 3;
            this.colPRECIO.Width = 90;
            // 
            // colDESCUENTO
            // 
            this.colDESCUENTO.Caption = "Descuento";
            this.colDESCUENTO.DisplayFormat.FormatString = "n2";
            this.colDESCUENTO.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDESCUENTO.FieldName = "DESCUENTO";
            this.colDESCUENTO.Name = "colDESCUENTO";
            this.colDESCUENTO.OptionsColumn.AllowEdit = false;
            this.colDESCUENTO.Visible = true;
            this.colDESCUENTO.VisibleIndex = 4;
            this.colDESCUENTO.Width = 80;
            // 
            // colTOTAL
            // 
            this.colTOTAL.Caption = "Total";
            this.colTOTAL.DisplayFormat.FormatString = "n2";
            this.colTOTAL.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTOTAL.FieldName = "TOTAL";
            this.colTOTAL.Name = "colTOTAL";
            this.colTOTAL.OptionsColumn.AllowEdit = false;
            this.colTOTAL.Visible = true;
            this.colTOTAL.VisibleIndex = 5;
            this.colTOTAL.Width = 100;
            // 
            // ctlDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gdDetail);
            this.Name = "ctlDetail";
            this.Size = new System.Drawing.Size(760, 420);
            ((System.ComponentModel.ISupportInitialize)(this.gdDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bgvDetail)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        public DevExpress.XtraGrid.GridControl gdDetail;
        public DevExpress.XtraGrid.Views.Grid.GridView bgvDetail;
        private DevExpress.XtraGrid.Columns.GridColumn colSKU_ALTERNO;
        private DevExpress.XtraGrid.Columns.GridColumn colDESCRIPCION;
        private DevExpress.XtraGrid.Columns.GridColumn colCANTIDAD;
        private DevExpress.XtraGrid.Columns.GridColumn colPRECIO;
        private DevExpress.XtraGrid.Columns.GridColumn colDESCUENTO;
        private DevExpress.XtraGrid.Columns.GridColumn colTOTAL;
    }
}
