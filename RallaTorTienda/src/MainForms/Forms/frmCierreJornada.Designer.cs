namespace RallaTor.Tienda.MainForms.Forms
{
    partial class frmCierreJornada
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl lblJornada;
        private DevExpress.XtraGrid.GridControl gcResumen;
        private DevExpress.XtraGrid.Views.Grid.GridView gvResumen;
        private DevExpress.XtraEditors.PanelControl pnlAcciones;
        private DevExpress.XtraEditors.LabelControl lblTotal;
        private DevExpress.XtraEditors.SimpleButton btnCerrarJornada;
        private DevExpress.XtraEditors.SimpleButton sbtnReporteRCG;
        private DevExpress.XtraEditors.SimpleButton btnCredCuotsEk;
        private DevExpress.XtraEditors.SimpleButton btnSalir;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblJornada = new DevExpress.XtraEditors.LabelControl();
            this.gcResumen = new DevExpress.XtraGrid.GridControl();
            this.gvResumen = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pnlAcciones = new DevExpress.XtraEditors.PanelControl();
            this.lblTotal = new DevExpress.XtraEditors.LabelControl();
            this.btnCerrarJornada = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnReporteRCG = new DevExpress.XtraEditors.SimpleButton();
            this.btnCredCuotsEk = new DevExpress.XtraEditors.SimpleButton();
            this.btnSalir = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gcResumen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvResumen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlAcciones)).BeginInit();
            this.pnlAcciones.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblJornada
            // 
            this.lblJornada.AutoSize = false;
            this.lblJornada.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblJornada.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblJornada.Name = "lblJornada";
            this.lblJornada.Size = new System.Drawing.Size(640, 32);
            this.lblJornada.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gcResumen
            // 
            this.gcResumen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcResumen.MainView = this.gvResumen;
            this.gcResumen.Name = "gcResumen";
            this.gcResumen.TabIndex = 0;
            // 
            // gvResumen
            // 
            this.gvResumen.GridControl = this.gcResumen;
            this.gvResumen.Name = "gvResumen";
            this.gvResumen.OptionsBehavior.Editable = false;
            this.gvResumen.OptionsView.ShowGroupPanel = false;
            // 
            // pnlAcciones
            // 
            this.pnlAcciones.Controls.Add(this.lblTotal);
            this.pnlAcciones.Controls.Add(this.btnCerrarJornada);
            this.pnlAcciones.Controls.Add(this.sbtnReporteRCG);
            this.pnlAcciones.Controls.Add(this.btnCredCuotsEk);
            this.pnlAcciones.Controls.Add(this.btnSalir);
            this.pnlAcciones.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAcciones.Name = "pnlAcciones";
            this.pnlAcciones.Size = new System.Drawing.Size(640, 80);
            // 
            // lblTotal
            // 
            this.lblTotal.Location = new System.Drawing.Point(12, 10);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(300, 16);
            // 
            // btnCerrarJornada
            // 
            this.btnCerrarJornada.Location = new System.Drawing.Point(12, 40);
            this.btnCerrarJornada.Name = "btnCerrarJornada";
            this.btnCerrarJornada.Size = new System.Drawing.Size(130, 26);
            this.btnCerrarJornada.TabIndex = 1;
            this.btnCerrarJornada.Text = "&Cerrar Jornada";
            this.btnCerrarJornada.Click += new System.EventHandler(this.btnCerrarJornada_Click);
            // 
            // sbtnReporteRCG
            // 
            this.sbtnReporteRCG.Location = new System.Drawing.Point(150, 40);
            this.sbtnReporteRCG.Name = "sbtnReporteRCG";
            this.sbtnReporteRCG.Size = new System.Drawing.Size(150, 26);
            this.sbtnReporteRCG.TabIndex = 2;
            this.sbtnReporteRCG.Text = "&Registro por Cajero";
            this.sbtnReporteRCG.Click += new System.EventHandler(this.sbtnReporteRCG_Click);
            // 
            // btnCredCuotsEk
            // 
            this.btnCredCuotsEk.Location = new System.Drawing.Point(308, 40);
            this.btnCredCuotsEk.Name = "btnCredCuotsEk";
            this.btnCredCuotsEk.Size = new System.Drawing.Size(130, 26);
            this.btnCredCuotsEk.TabIndex = 3;
            this.btnCredCuotsEk.Text = "Credi&Cuotas";
            this.btnCredCuotsEk.Click += new System.EventHandler(this.btnCredCuotsEk_Click);
            // 
            // btnSalir
            // 
            this.btnSalir.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnSalir.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSalir.Location = new System.Drawing.Point(528, 40);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new System.Drawing.Size(100, 26);
            this.btnSalir.TabIndex = 4;
            this.btnSalir.Text = "&Salir";
            // 
            // frmCierreJornada
            // 
            this.CancelButton = this.btnSalir;
            this.ClientSize = new System.Drawing.Size(640, 380);
            this.Controls.Add(this.gcResumen);
            this.Controls.Add(this.lblJornada);
            this.Controls.Add(this.pnlAcciones);
            this.Name = "frmCierreJornada";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cerrar Jornada";
            ((System.ComponentModel.ISupportInitialize)(this.gcResumen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvResumen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlAcciones)).EndInit();
            this.pnlAcciones.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
