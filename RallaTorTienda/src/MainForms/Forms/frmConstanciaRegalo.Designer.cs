namespace RallaTor.Tienda.MainForms.Forms
{
    partial class frmConstanciaRegalo
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnCaption = new DevExpress.XtraEditors.PanelControl();
            this.lbCaption = new System.Windows.Forms.Label();
            this.pnButtons = new DevExpress.XtraEditors.PanelControl();
            this.btnCerrar = new DevExpress.XtraEditors.SimpleButton();
            this.btnImprimir = new DevExpress.XtraEditors.SimpleButton();
            this.lblSerie = new System.Windows.Forms.Label();
            this.txtSerie = new DevExpress.XtraEditors.TextEdit();
            this.lblFactura = new System.Windows.Forms.Label();
            this.txtFactura = new DevExpress.XtraEditors.TextEdit();
            this.btnBuscar = new DevExpress.XtraEditors.SimpleButton();
            this.gcLineas = new DevExpress.XtraGrid.GridControl();
            this.gvLineas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSku = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescripcion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCantidad = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnCaption.SuspendLayout();
            this.pnButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnCaption
            // 
            this.pnCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnCaption.Size = new System.Drawing.Size(640, 44);
            this.pnCaption.Name = "pnCaption";
            // 
            // lbCaption
            // 
            this.lbCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbCaption.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold);
            this.lbCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbCaption.Text = "Constancia de Regalo";
            this.lbCaption.Name = "lbCaption";
            // 
            // pnButtons
            // 
            this.pnButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnButtons.Size = new System.Drawing.Size(640, 56);
            this.pnButtons.Name = "pnButtons";
            // 
            // btnCerrar
            // 
            this.btnCerrar.Location = new System.Drawing.Point(498, 10);
            this.btnCerrar.Size = new System.Drawing.Size(130, 36);
            this.btnCerrar.Text = "Cerrar";
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.TabIndex = 5;
            // 
            // btnImprimir
            // 
            this.btnImprimir.Location = new System.Drawing.Point(358, 10);
            this.btnImprimir.Size = new System.Drawing.Size(130, 36);
            this.btnImprimir.Text = "Imprimir";
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.TabIndex = 4;
            // 
            // lblSerie
            // 
            this.lblSerie.Location = new System.Drawing.Point(20, 60);
            this.lblSerie.Size = new System.Drawing.Size(60, 24);
            this.lblSerie.Text = "Serie";
            this.lblSerie.Name = "lblSerie";
            // 
            // txtSerie
            // 
            this.txtSerie.Location = new System.Drawing.Point(80, 56);
            this.txtSerie.Size = new System.Drawing.Size(100, 26);
            this.txtSerie.Properties.MaxLength = 20;
            this.txtSerie.Name = "txtSerie";
            this.txtSerie.TabIndex = 0;
            // 
            // lblFactura
            // 
            this.lblFactura.Location = new System.Drawing.Point(200, 60);
            this.lblFactura.Size = new System.Drawing.Size(80, 24);
            this.lblFactura.Text = "Factura";
            this.lblFactura.Name = "lblFactura";
            // 
            // txtFactura
            // 
            this.txtFactura.Location = new System.Drawing.Point(280, 56);
            this.txtFactura.Size = new System.Drawing.Size(180, 26);
            this.txtFactura.Properties.MaxLength = 40;
            this.txtFactura.Name = "txtFactura";
            this.txtFactura.TabIndex = 1;
            // 
            // btnBuscar
            // 
            this.btnBuscar.Location = new System.Drawing.Point(480, 52);
            this.btnBuscar.Size = new System.Drawing.Size(130, 34);
            this.btnBuscar.Text = "Buscar";
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.TabIndex = 2;
            // 
            // gcLineas
            // 
            this.gcLineas.Location = new System.Drawing.Point(12, 94);
            this.gcLineas.Size = new System.Drawing.Size(616, 300);
            this.gcLineas.Name = "gcLineas";
            this.gcLineas.TabIndex = 3;
            this.gcLineas.MainView = this.gvLineas;
            this.gcLineas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvLineas});
            // 
            // gvLineas
            // 
            this.gvLineas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSku,
            this.colDescripcion,
            this.colCantidad});
            this.gvLineas.GridControl = this.gcLineas;
            this.gvLineas.Name = "gvLineas";
            this.gvLineas.OptionsBehavior.Editable = false;
            this.gvLineas.OptionsView.ShowGroupPanel = false;
            // 
            // colSku
            // 
            this.colSku.Caption = "Producto";
            this.colSku.FieldName = "SKU";
            this.colSku.Name = "colSku";
            this.colSku.Visible = true;
            this.colSku.VisibleIndex = 0;
            this.colSku.Width = 110;
            // 
            // colDescripcion
            // 
            this.colDescripcion.Caption = "Descripción";
            this.colDescripcion.FieldName = "DESCRIPCION";
            this.colDescripcion.Name = "colDescripcion";
            this.colDescripcion.Visible = true;
            this.colDescripcion.VisibleIndex = 1;
            this.colDescripcion.Width = 360;
            // 
            // colCantidad
            // 
            this.colCantidad.Caption = "Cantidad";
            this.colCantidad.FieldName = "CANTIDAD";
            this.colCantidad.Name = "colCantidad";
            this.colCantidad.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCantidad.DisplayFormat.FormatString = "n2";
            this.colCantidad.Visible = true;
            this.colCantidad.VisibleIndex = 2;
            this.colCantidad.Width = 100;
            this.btnBuscar.Click += new System.EventHandler(this.btnBuscar_Click);
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            this.btnCerrar.Click += new System.EventHandler(this.btnCerrar_Click);
            // 
            // frmConstanciaRegalo
            // 
            this.CancelButton = this.btnCerrar;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.ClientSize = new System.Drawing.Size(640, 460);
            this.ControlBox = false;
            this.pnCaption.Controls.Add(this.lbCaption);
            this.pnButtons.Controls.Add(this.btnCerrar);
            this.pnButtons.Controls.Add(this.btnImprimir);
            this.Controls.Add(this.lblSerie);
            this.Controls.Add(this.txtSerie);
            this.Controls.Add(this.lblFactura);
            this.Controls.Add(this.txtFactura);
            this.Controls.Add(this.btnBuscar);
            this.Controls.Add(this.gcLineas);
            this.Controls.Add(this.pnButtons);
            this.Controls.Add(this.pnCaption);
            this.Font = new System.Drawing.Font("Arial", 12F);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConstanciaRegalo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Constancia de Regalo";
            this.pnCaption.ResumeLayout(false);
            this.pnCaption.PerformLayout();
            this.pnButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl pnCaption;
        private System.Windows.Forms.Label lbCaption;
        private DevExpress.XtraEditors.PanelControl pnButtons;
        private DevExpress.XtraEditors.SimpleButton btnCerrar;
        private DevExpress.XtraEditors.SimpleButton btnImprimir;
        private System.Windows.Forms.Label lblSerie;
        private DevExpress.XtraEditors.TextEdit txtSerie;
        private System.Windows.Forms.Label lblFactura;
        private DevExpress.XtraEditors.TextEdit txtFactura;
        private DevExpress.XtraEditors.SimpleButton btnBuscar;
        private DevExpress.XtraGrid.GridControl gcLineas;
        private DevExpress.XtraGrid.Views.Grid.GridView gvLineas;
        private DevExpress.XtraGrid.Columns.GridColumn colSku;
        private DevExpress.XtraGrid.Columns.GridColumn colDescripcion;
        private DevExpress.XtraGrid.Columns.GridColumn colCantidad;
    }
}
