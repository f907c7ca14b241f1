namespace RallaTor.Tienda.MainForms.Forms
{
    partial class frmGarantias
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lbCaption = new System.Windows.Forms.Label();
            this.gcGarantias = new DevExpress.XtraGrid.GridControl();
            this.gvGarantias = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colGARANTIA = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSKU = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDESCRIPCION = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSERIE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPLACA = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lblFormato = new System.Windows.Forms.Label();
            this.comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnAceptar = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancelar = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gcGarantias)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGarantias)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lbCaption
            // 
            this.lbCaption.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lbCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbCaption.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCaption.ForeColor = System.Drawing.Color.White;
            this.lbCaption.Location = new System.Drawing.Point(0, 0);
            this.lbCaption.Size = new System.Drawing.Size(760, 44);
            this.lbCaption.TabIndex = 0;
            this.lbCaption.Text = "Garantías de la Factura";
            this.lbCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbCaption.Name = "lbCaption";
            // 
            // gcGarantias
            // 
            this.gcGarantias.Location = new System.Drawing.Point(10, 54);
            this.gcGarantias.MainView = this.gvGarantias;
            this.gcGarantias.Size = new System.Drawing.Size(740, 300);
            this.gcGarantias.TabIndex = 1;
            this.gcGarantias.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvGarantias});
            this.gcGarantias.Name = "gcGarantias";
            // 
            // gvGarantias
            // 
            this.gvGarantias.Appearance.Row.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvGarantias.Appearance.Row.Options.UseFont = true;
            this.gvGarantias.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colGARANTIA,
            this.colSKU,
            this.colDESCRIPCION,
            this.colSERIE,
            this.colPLACA});
            this.gvGarantias.GridControl = this.gcGarantias;
            this.gvGarantias.OptionsView.ShowGroupPanel = false;
            this.gvGarantias.Name = "gvGarantias";
            // 
            // colGARANTIA
            // 
            this.colGARANTIA.Caption = "Garantía";
            this.colGARANTIA.FieldName = "GARANTIA";
            this.colGARANTIA.OptionsColumn.ReadOnly = true;
            this.colGARANTIA.Visible = true;
            this.colGARANTIA.VisibleIndex = 0;
            this.colGARANTIA.Name = "colGARANTIA";
            // 
            // colSKU
            // 
            this.colSKU.Caption = "Artículo";
            this.colSKU.FieldName = "SKU";
            this.colSKU.OptionsColumn.ReadOnly = true;
            this.colSKU.Visible = true;
            this.colSKU.VisibleIndex = 1;
            this.colSKU.Name = "colSKU";
            // 
            // colDESCRIPCION
            // 
            this.colDESCRIPCION.Caption = "Descripción";
            this.colDESCRIPCION.FieldName = "DESCRIPCION";
            this.colDESCRIPCION.OptionsColumn.ReadOnly = true;
            this.colDESCRIPCION.Visible = true;
            this.colDESCRIPCION.VisibleIndex = 2;
            this.colDESCRIPCION.Name = "colDESCRIPCION";
            // 
            // colSERIE
            // 
            this.colSERIE.Caption = "Serie";
            this.colSERIE.FieldName = "SERIE";
            this.colSERIE.OptionsColumn.ReadOnly = false;
            this.colSERIE.Visible = true;
            this.colSERIE.VisibleIndex = 3;
            this.colSERIE.Name = "colSERIE";
            // 
            // colPLACA
            // 
            this.colPLACA.Caption = "Placa";
            this.colPLACA.FieldName = "PLACA";
            this.colPLACA.OptionsColumn.ReadOnly = false;
            this.colPLACA.Visible = true;
            this.colPLACA.VisibleIndex = 4;
            this.colPLACA.Name = "colPLACA";
            // 
            // lblFormato
            // 
            this.lblFormato.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFormato.Location = new System.Drawing.Point(10, 366);
            this.lblFormato.Size = new System.Drawing.Size(110, 30);
            this.lblFormato.TabIndex = 2;
            this.lblFormato.Text = "Formato:";
            this.lblFormato.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblFormato.Name = "lblFormato";
            // 
            // comboBoxEdit1
            // 
            this.comboBoxEdit1.Location = new System.Drawing.Point(120, 366);
            this.comboBoxEdit1.Properties.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxEdit1.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit1.Properties.Items.AddRange(new object[] {
            "Garantía Impresa",
            "Garantía en Formulario"});
            this.comboBoxEdit1.Size = new System.Drawing.Size(300, 30);
            this.comboBoxEdit1.TabIndex = 3;
            this.comboBoxEdit1.Name = "comboBoxEdit1";
            // 
            // btnAceptar
            // 
            this.btnAceptar.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAceptar.Appearance.Options.UseFont = true;
            this.btnAceptar.Location = new System.Drawing.Point(370, 410);
            this.btnAceptar.Size = new System.Drawing.Size(185, 46);
            this.btnAceptar.TabIndex = 4;
            this.btnAceptar.Text = "[F12]  Aceptar";
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelar.Appearance.Options.UseFont = true;
            this.btnCancelar.Location = new System.Drawing.Point(565, 410);
            this.btnCancelar.Size = new System.Drawing.Size(185, 46);
            this.btnCancelar.TabIndex = 5;
            this.btnCancelar.Text = "[Esc]  Cancelar";
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // frmGarantias
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 470);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.comboBoxEdit1);
            this.Controls.Add(this.lblFormato);
            this.Controls.Add(this.gcGarantias);
            this.Controls.Add(this.lbCaption);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ControlBox = false;
            this.Name = "frmGarantias";
            this.Text = "Garantías";
            this.Load += new System.EventHandler(this.frmGarantias_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmGarantias_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gcGarantias)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGarantias)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lbCaption;
        private DevExpress.XtraGrid.GridControl gcGarantias;
        private DevExpress.XtraGrid.Views.Grid.GridView gvGarantias;
        private DevExpress.XtraGrid.Columns.GridColumn colGARANTIA;
        private DevExpress.XtraGrid.Columns.GridColumn colSKU;
        private DevExpress.XtraGrid.Columns.GridColumn colDESCRIPCION;
        private DevExpress.XtraGrid.Columns.GridColumn colSERIE;
        private DevExpress.XtraGrid.Columns.GridColumn colPLACA;
        private System.Windows.Forms.Label lblFormato;
        public DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
        private DevExpress.XtraEditors.SimpleButton btnAceptar;
        private DevExpress.XtraEditors.SimpleButton btnCancelar;
    }
}
