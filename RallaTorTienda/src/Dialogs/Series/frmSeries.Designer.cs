namespace RallaTor.Tienda.Dialogs.Series
{
    partial class frmSeries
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
            this.btnCancelar = new DevExpress.XtraEditors.SimpleButton();
            this.btnAceptar = new DevExpress.XtraEditors.SimpleButton();
            this.btnQuitar = new DevExpress.XtraEditors.SimpleButton();
            this.lblProducto = new System.Windows.Forms.Label();
            this.lblCantidad = new System.Windows.Forms.Label();
            this.lblSerie = new System.Windows.Forms.Label();
            this.txtSerie = new DevExpress.XtraEditors.TextEdit();
            this.btnAgregar = new DevExpress.XtraEditors.SimpleButton();
            this.gcSeries = new DevExpress.XtraGrid.GridControl();
            this.gvSeries = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSerie = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnCaption.SuspendLayout();
            this.pnButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnCaption
            // 
            this.pnCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnCaption.Size = new System.Drawing.Size(560, 44);
            this.pnCaption.Name = "pnCaption";
            // 
            // lbCaption
            // 
            this.lbCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbCaption.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold);
            this.lbCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbCaption.Text = "Series";
            this.lbCaption.Name = "lbCaption";
            // 
            // pnButtons
            // 
            this.pnButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnButtons.Size = new System.Drawing.Size(560, 56);
            this.pnButtons.Name = "pnButtons";
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(418, 10);
            this.btnCancelar.Size = new System.Drawing.Size(130, 36);
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.TabIndex = 5;
            // 
            // btnAceptar
            // 
            this.btnAceptar.Location = new System.Drawing.Point(278, 10);
            this.btnAceptar.Size = new System.Drawing.Size(130, 36);
            this.btnAceptar.Text = "Aceptar";
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.TabIndex = 4;
            // 
            // btnQuitar
            // 
            this.btnQuitar.Location = new System.Drawing.Point(138, 10);
            this.btnQuitar.Size = new System.Drawing.Size(130, 36);
            this.btnQuitar.Text = "Quitar";
            this.btnQuitar.Name = "btnQuitar";
            this.btnQuitar.TabIndex = 3;
            // 
            // lblProducto
            // 
            this.lblProducto.Location = new System.Drawing.Point(20, 54);
            this.lblProducto.Size = new System.Drawing.Size(520, 24);
            this.lblProducto.Name = "lblProducto";
            // 
            // lblCantidad
            // 
            this.lblCantidad.Location = new System.Drawing.Point(20, 80);
            this.lblCantidad.Size = new System.Drawing.Size(520, 24);
            this.lblCantidad.Name = "lblCantidad";
            // 
            // lblSerie
            // 
            this.lblSerie.Location = new System.Drawing.Point(20, 114);
            this.lblSerie.Size = new System.Drawing.Size(80, 24);
            this.lblSerie.Text = "Serie";
            this.lblSerie.Name = "lblSerie";
            // 
            // txtSerie
            // 
            this.txtSerie.Location = new System.Drawing.Point(100, 110);
            this.txtSerie.Size = new System.Drawing.Size(300, 26);
            this.txtSerie.Properties.MaxLength = 100;
            this.txtSerie.Name = "txtSerie";
            this.txtSerie.TabIndex = 0;
            // 
            // btnAgregar
            // 
            this.btnAgregar.Location = new System.Drawing.Point(410, 106);
            this.btnAgregar.Size = new System.Drawing.Size(130, 34);
            this.btnAgregar.Text = "Agregar";
            this.btnAgregar.Name = "btnAgregar";
            this.btnAgregar.TabIndex = 1;
            // 
            // gcSeries
            // 
            this.gcSeries.Location = new System.Drawing.Point(20, 150);
            this.gcSeries.Size = new System.Drawing.Size(520, 268);
            this.gcSeries.Name = "gcSeries";
            this.gcSeries.TabIndex = 2;
            this.gcSeries.MainView = this.gvSeries;
            this.gcSeries.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSeries});
            // 
            // gvSeries
            // 
            this.gvSeries.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSerie});
            this.gvSeries.GridControl = this.gcSeries;
            this.gvSeries.Name = "gvSeries";
            this.gvSeries.OptionsBehavior.Editable = false;
            this.gvSeries.OptionsView.ShowGroupPanel = false;
            // 
            // colSerie
            // 
            this.colSerie.Caption = "Serie";
            this.colSerie.FieldName = "SERIE";
            this.colSerie.Name = "colSerie";
            this.colSerie.Visible = true;
            this.colSerie.VisibleIndex = 0;
            this.colSerie.Width = 400;
            this.btnAgregar.Click += new System.EventHandler(this.btnAgregar_Click);
            this.btnQuitar.Click += new System.EventHandler(this.btnQuitar_Click);
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            this.txtSerie.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSerie_KeyDown);
            // 
            // frmSeries
            // 
            this.CancelButton = this.btnCancelar;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.ClientSize = new System.Drawing.Size(560, 480);
            this.ControlBox = false;
            this.pnCaption.Controls.Add(this.lbCaption);
            this.pnButtons.Controls.Add(this.btnCancelar);
            this.pnButtons.Controls.Add(this.btnAceptar);
            this.pnButtons.Controls.Add(this.btnQuitar);
            this.Controls.Add(this.lblProducto);
            this.Controls.Add(this.lblCantidad);
            this.Controls.Add(this.lblSerie);
            this.Controls.Add(this.txtSerie);
            this.Controls.Add(this.btnAgregar);
            this.Controls.Add(this.gcSeries);
            this.Controls.Add(this.pnButtons);
            this.Controls.Add(this.pnCaption);
            this.Font = new System.Drawing.Font("Arial", 12F);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSeries";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Series";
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
        private DevExpress.XtraEditors.SimpleButton btnCancelar;
        private DevExpress.XtraEditors.SimpleButton btnAceptar;
        private DevExpress.XtraEditors.SimpleButton btnQuitar;
        private System.Windows.Forms.Label lblProducto;
        private System.Windows.Forms.Label lblCantidad;
        private System.Windows.Forms.Label lblSerie;
        private DevExpress.XtraEditors.TextEdit txtSerie;
        private DevExpress.XtraEditors.SimpleButton btnAgregar;
        private DevExpress.XtraGrid.GridControl gcSeries;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSeries;
        private DevExpress.XtraGrid.Columns.GridColumn colSerie;
    }
}
