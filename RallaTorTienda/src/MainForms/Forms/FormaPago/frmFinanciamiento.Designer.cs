namespace RallaTor.Tienda.MainForms.Forms.FormaPago
{
    partial class frmFinanciamiento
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
            this.btnQuitar = new DevExpress.XtraEditors.SimpleButton();
            this.btnAplicar = new DevExpress.XtraEditors.SimpleButton();
            this.lblTotal = new System.Windows.Forms.Label();
            this.lblActual = new System.Windows.Forms.Label();
            this.gcEscenarios = new DevExpress.XtraGrid.GridControl();
            this.gvEscenarios = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colEscenario = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescripcion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCuotas = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPorcentaje = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lblCuota = new System.Windows.Forms.Label();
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
            this.lbCaption.Text = "Financiamiento y Recargos";
            this.lbCaption.Name = "lbCaption";
            // 
            // pnButtons
            // 
            this.pnButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnButtons.Size = new System.Drawing.Size(640, 56);
            this.pnButtons.Name = "pnButtons";
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(498, 10);
            this.btnCancelar.Size = new System.Drawing.Size(130, 36);
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.TabIndex = 3;
            // 
            // btnQuitar
            // 
            this.btnQuitar.Location = new System.Drawing.Point(358, 10);
            this.btnQuitar.Size = new System.Drawing.Size(130, 36);
            this.btnQuitar.Text = "Quitar";
            this.btnQuitar.Name = "btnQuitar";
            this.btnQuitar.TabIndex = 2;
            // 
            // btnAplicar
            // 
            this.btnAplicar.Location = new System.Drawing.Point(218, 10);
            this.btnAplicar.Size = new System.Drawing.Size(130, 36);
            this.btnAplicar.Text = "Aplicar";
            this.btnAplicar.Name = "btnAplicar";
            this.btnAplicar.TabIndex = 1;
            // 
            // lblTotal
            // 
            this.lblTotal.Location = new System.Drawing.Point(20, 54);
            this.lblTotal.Size = new System.Drawing.Size(600, 24);
            this.lblTotal.Name = "lblTotal";
            // 
            // lblActual
            // 
            this.lblActual.Location = new System.Drawing.Point(20, 80);
            this.lblActual.Size = new System.Drawing.Size(600, 24);
            this.lblActual.Name = "lblActual";
            // 
            // gcEscenarios
            // 
            this.gcEscenarios.Location = new System.Drawing.Point(12, 110);
            this.gcEscenarios.Size = new System.Drawing.Size(616, 230);
            this.gcEscenarios.Name = "gcEscenarios";
            this.gcEscenarios.TabIndex = 0;
            this.gcEscenarios.MainView = this.gvEscenarios;
            this.gcEscenarios.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvEscenarios});
            // 
            // gvEscenarios
            // 
            this.gvEscenarios.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colEscenario,
            this.colDescripcion,
            this.colCuotas,
            this.colPorcentaje});
            this.gvEscenarios.GridControl = this.gcEscenarios;
            this.gvEscenarios.Name = "gvEscenarios";
            this.gvEscenarios.OptionsBehavior.Editable = false;
            this.gvEscenarios.OptionsView.ShowGroupPanel = false;
            // 
            // colEscenario
            // 
            this.colEscenario.Caption = "Plan";
            this.colEscenario.FieldName = "ESCENARIO";
            this.colEscenario.Name = "colEscenario";
            this.colEscenario.Visible = true;
            this.colEscenario.VisibleIndex = 0;
            this.colEscenario.Width = 70;
            // 
            // colDescripcion
            // 
            this.colDescripcion.Caption = "Descripción";
            this.colDescripcion.FieldName = "DESCRIPCION";
            this.colDescripcion.Name = "colDescripcion";
            this.colDescripcion.Visible = true;
            this.colDescripcion.VisibleIndex = 1;
            this.colDescripcion.Width = 280;
            // 
            // colCuotas
            // 
            this.colCuotas.Caption = "Cuotas";
            this.colCuotas.FieldName = "CUOTAS";
            this.colCuotas.Name = "colCuotas";
            this.colCuotas.Visible = true;
            this.colCuotas.VisibleIndex = 2;
            this.colCuotas.Width = 80;
            // 
            // colPorcentaje
            // 
            this.colPorcentaje.Caption = "Recargo %";
            this.colPorcentaje.FieldName = "PORCENTAJE_INTERES";
            this.colPorcentaje.Name = "colPorcentaje";
            this.colPorcentaje.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPorcentaje.DisplayFormat.FormatString = "n2";
            this.colPorcentaje.Visible = true;
            this.colPorcentaje.VisibleIndex = 3;
            this.colPorcentaje.Width = 100;
            // 
            // lblCuota
            // 
            this.lblCuota.Location = new System.Drawing.Point(20, 348);
            this.lblCuota.Size = new System.Drawing.Size(600, 24);
            this.lblCuota.Name = "lblCuota";
            this.btnAplicar.Click += new System.EventHandler(this.btnAplicar_Click);
            this.btnQuitar.Click += new System.EventHandler(this.btnQuitar_Click);
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            this.gvEscenarios.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvEscenarios_FocusedRowChanged);
            // 
            // frmFinanciamiento
            // 
            this.CancelButton = this.btnCancelar;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.ClientSize = new System.Drawing.Size(640, 440);
            this.ControlBox = false;
            this.pnCaption.Controls.Add(this.lbCaption);
            this.pnButtons.Controls.Add(this.btnCancelar);
            this.pnButtons.Controls.Add(this.btnQuitar);
            this.pnButtons.Controls.Add(this.btnAplicar);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.lblActual);
            this.Controls.Add(this.gcEscenarios);
            this.Controls.Add(this.lblCuota);
            this.Controls.Add(this.pnButtons);
            this.Controls.Add(this.pnCaption);
            this.Font = new System.Drawing.Font("Arial", 12F);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFinanciamiento";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Financiamiento y Recargos";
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
        private DevExpress.XtraEditors.SimpleButton btnQuitar;
        private DevExpress.XtraEditors.SimpleButton btnAplicar;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Label lblActual;
        private DevExpress.XtraGrid.GridControl gcEscenarios;
        private DevExpress.XtraGrid.Views.Grid.GridView gvEscenarios;
        private DevExpress.XtraGrid.Columns.GridColumn colEscenario;
        private DevExpress.XtraGrid.Columns.GridColumn colDescripcion;
        private DevExpress.XtraGrid.Columns.GridColumn colCuotas;
        private DevExpress.XtraGrid.Columns.GridColumn colPorcentaje;
        private System.Windows.Forms.Label lblCuota;
    }
}
