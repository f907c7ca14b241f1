namespace RallaTor.Tienda.MainForms.Forms
{
    partial class frmDevolFONABE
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
            this.btnDevolver = new DevExpress.XtraEditors.SimpleButton();
            this.gcVentas = new DevExpress.XtraGrid.GridControl();
            this.gvVentas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDocumento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFactura = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEstudiante = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMonto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBiometria = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEstado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnCaption.SuspendLayout();
            this.pnButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnCaption
            // 
            this.pnCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnCaption.Size = new System.Drawing.Size(800, 44);
            this.pnCaption.Name = "pnCaption";
            // 
            // lbCaption
            // 
            this.lbCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbCaption.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold);
            this.lbCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbCaption.Text = "Devoluciones FONABE";
            this.lbCaption.Name = "lbCaption";
            // 
            // pnButtons
            // 
            this.pnButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnButtons.Size = new System.Drawing.Size(800, 56);
            this.pnButtons.Name = "pnButtons";
            // 
            // btnCerrar
            // 
            this.btnCerrar.Location = new System.Drawing.Point(658, 10);
            this.btnCerrar.Size = new System.Drawing.Size(130, 36);
            this.btnCerrar.Text = "Cerrar";
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.TabIndex = 2;
            // 
            // btnDevolver
            // 
            this.btnDevolver.Location = new System.Drawing.Point(518, 10);
            this.btnDevolver.Size = new System.Drawing.Size(130, 36);
            this.btnDevolver.Text = "Devolver";
            this.btnDevolver.Name = "btnDevolver";
            this.btnDevolver.TabIndex = 1;
            // 
            // gcVentas
            // 
            this.gcVentas.Location = new System.Drawing.Point(12, 54);
            this.gcVentas.Size = new System.Drawing.Size(776, 340);
            this.gcVentas.Name = "gcVentas";
            this.gcVentas.TabIndex = 0;
            this.gcVentas.MainView = this.gvVentas;
            this.gcVentas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvVentas});
            // 
            // gvVentas
            // 
            this.gvVentas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDocumento,
            this.colFactura,
            this.colEstudiante,
            this.colMonto,
            this.colBiometria,
            this.colEstado});
            this.gvVentas.GridControl = this.gcVentas;
            this.gvVentas.Name = "gvVentas";
            this.gvVentas.OptionsBehavior.Editable = false;
            this.gvVentas.OptionsView.ShowGroupPanel = false;
            // 
            // colDocumento
            // 
            this.colDocumento.Caption = "Documento";
            this.colDocumento.FieldName = "DOCUMENTO";
            this.colDocumento.Name = "colDocumento";
            this.colDocumento.Visible = true;
            this.colDocumento.VisibleIndex = 0;
            this.colDocumento.Width = 100;
            // 
            // colFactura
            // 
            this.colFactura.Caption = "Factura";
            this.colFactura.FieldName = "FACTURA";
            this.colFactura.Name = "colFactura";
            this.colFactura.Visible = true;
            this.colFactura.VisibleIndex = 1;
            this.colFactura.Width = 110;
            // 
            // colEstudiante
            // 
            this.colEstudiante.Caption = "Estudiante";
            this.colEstudiante.FieldName = "ESTUDIANTE";
            this.colEstudiante.Name = "colEstudiante";
            this.colEstudiante.Visible = true;
            this.colEstudiante.VisibleIndex = 2;
            this.colEstudiante.Width = 200;
            // 
            // colMonto
            // 
            this.colMonto.Caption = "Monto";
            this.colMonto.FieldName = "MONTO";
            this.colMonto.Name = "colMonto";
            this.colMonto.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colMonto.DisplayFormat.FormatString = "n2";
            this.colMonto.Visible = true;
            this.colMonto.VisibleIndex = 3;
            this.colMonto.Width = 110;
            // 
            // colBiometria
            // 
            this.colBiometria.Caption = "Biometría";
            this.colBiometria.FieldName = "BIOMETRIA";
            this.colBiometria.Name = "colBiometria";
            this.colBiometria.Visible = true;
            this.colBiometria.VisibleIndex = 4;
            this.colBiometria.Width = 90;
            // 
            // colEstado
            // 
            this.colEstado.Caption = "Estado";
            this.colEstado.FieldName = "ESTADO";
            this.colEstado.Name = "colEstado";
            this.colEstado.Visible = true;
            this.colEstado.VisibleIndex = 5;
            this.colEstado.Width = 100;
            this.btnDevolver.Click += new System.EventHandler(this.btnDevolver_Click);
            this.btnCerrar.Click += new System.EventHandler(this.btnCerrar_Click);
            this.Load += new System.EventHandler(this.frmDevolFONABE_Load);
            // 
            // frmDevolFONABE
            // 
            this.CancelButton = this.btnCerrar;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.ClientSize = new System.Drawing.Size(800, 460);
            this.ControlBox = false;
            this.pnCaption.Controls.Add(this.lbCaption);
            this.pnButtons.Controls.Add(this.btnCerrar);
            this.pnButtons.Controls.Add(this.btnDevolver);
            this.Controls.Add(this.gcVentas);
            this.Controls.Add(this.pnButtons);
            this.Controls.Add(this.pnCaption);
            this.Font = new System.Drawing.Font("Arial", 12F);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDevolFONABE";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Devoluciones FONABE";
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
        private DevExpress.XtraEditors.SimpleButton btnDevolver;
        private DevExpress.XtraGrid.GridControl gcVentas;
        private DevExpress.XtraGrid.Views.Grid.GridView gvVentas;
        private DevExpress.XtraGrid.Columns.GridColumn colDocumento;
        private DevExpress.XtraGrid.Columns.GridColumn colFactura;
        private DevExpress.XtraGrid.Columns.GridColumn colEstudiante;
        private DevExpress.XtraGrid.Columns.GridColumn colMonto;
        private DevExpress.XtraGrid.Columns.GridColumn colBiometria;
        private DevExpress.XtraGrid.Columns.GridColumn colEstado;
    }
}
