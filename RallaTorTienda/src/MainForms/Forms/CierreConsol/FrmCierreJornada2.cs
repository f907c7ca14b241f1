/*
 * Shows the cashier's open shift from Program.Jornada with what it took per payment type, and lets
 * the cashier close it or show its register. Init loads the summary and its total. Both actions
 * use the shift number kept in jornada, and their buttons are enabled only when a shift is open.
 * Closing runs CerrarJornada, then Program.CerrarJornada, then ends the dialog with OK.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RallaTor.GUI;
using RallaTor.GUI.FormBases;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms.Forms.CierreConsol
{
    /// <summary>
    /// Cerrar Jornada: what the cashier's open shift took, per payment type, with the cashier register report
    /// (CRRegistroCajero), and the close of the shift: once closed the cashier opens a new one in billing.
    /// The log-in opens it with Init(null) as a dialog.
    /// </summary>
    public class FrmCierreJornada2 : frmBase
    {
        private LabelControl lblJornada;
        private DevExpress.XtraGrid.GridControl gcResumen;
        private DevExpress.XtraGrid.Views.Grid.GridView gvResumen;
        private PanelControl pnlAcciones;
        private LabelControl lblTotal;
        private SimpleButton btnCerrar;
        private SimpleButton btnReporte;
        private SimpleButton btnSalir;
        private DataSet dsResumen;
        /// <summary>
        /// Copied from Program.Jornada by Init; null means no open shift. The close and report
        /// handlers read its Value because Init disables their buttons in that case.
        /// </summary>
        private decimal? jornada;

        public FrmCierreJornada2()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblJornada = new LabelControl();
            this.gcResumen = new DevExpress.XtraGrid.GridControl();
            this.gvResumen = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pnlAcciones = new PanelControl();
            this.lblTotal = new LabelControl();
            this.btnCerrar = new SimpleButton();
            this.btnReporte = new SimpleButton();
            this.btnSalir = new SimpleButton();
            this.pnlAcciones.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblJornada
            // 
            this.lblJornada.AutoSize = false;
            this.lblJornada.Dock = DockStyle.Top;
            this.lblJornada.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            this.lblJornada.Name = "lblJornada";
            this.lblJornada.Size = new Size(600, 32);
            this.lblJornada.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // gcResumen
            // 
            this.gcResumen.Dock = DockStyle.Fill;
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
            this.pnlAcciones.Controls.Add(this.btnCerrar);
            this.pnlAcciones.Controls.Add(this.btnReporte);
            this.pnlAcciones.Controls.Add(this.btnSalir);
            this.pnlAcciones.Dock = DockStyle.Bottom;
            this.pnlAcciones.Name = "pnlAcciones";
            this.pnlAcciones.Size = new Size(600, 80);
            // 
            // lblTotal
            // 
            this.lblTotal.Location = new Point(12, 10);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new Size(300, 16);
            // 
            // btnCerrar
            // 
            this.btnCerrar.Location = new Point(12, 40);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new Size(130, 26);
            this.btnCerrar.TabIndex = 1;
            this.btnCerrar.Text = "&Cerrar Jornada";
            this.btnCerrar.Click += new EventHandler(this.btnCerrar_Click);
            // 
            // btnReporte
            // 
            this.btnReporte.Location = new Point(150, 40);
            this.btnReporte.Name = "btnReporte";
            this.btnReporte.Size = new Size(150, 26);
            this.btnReporte.TabIndex = 2;
            this.btnReporte.Text = "&Registro por Cajero";
            this.btnReporte.Click += new EventHandler(this.btnReporte_Click);
            // 
            // btnSalir
            // 
            this.btnSalir.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSalir.DialogResult = DialogResult.Cancel;
            this.btnSalir.Location = new Point(488, 40);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new Size(100, 26);
            this.btnSalir.TabIndex = 3;
            this.btnSalir.Text = "&Salir";
            // 
            // FrmCierreJornada2
            // 
            this.CancelButton = this.btnSalir;
            this.ClientSize = new Size(600, 380);
            this.Controls.Add(this.gcResumen);
            this.Controls.Add(this.lblJornada);
            this.Controls.Add(this.pnlAcciones);
            this.Name = "FrmCierreJornada2";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Cerrar Jornada";
            this.pnlAcciones.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>Shows the cashier's open shift and what it took per payment type.</summary>
        public override void Init(object[] pArgs)
        {
            base.Init(pArgs);
            jornada = Program.Jornada;
            // Shift 15 on register 3 reads "Jornada 15  -  Caja 3".
            lblJornada.Text = jornada.HasValue ? "Jornada " + jornada.Value.ToString(CultureInfo.InvariantCulture) + "  -  Caja " + Program.Caja : "Sin jornada abierta";
            btnCerrar.Enabled = jornada.HasValue;
            btnReporte.Enabled = jornada.HasValue;
            // The grid and total are cleared before the query, so a failed or skipped load leaves
            // them empty rather than showing an earlier shift.
            gcResumen.DataSource = null;
            lblTotal.Text = string.Empty;
            if (!jornada.HasValue)
                return;
            try
            {
                QueryParams qp = new QueryParams();
                qp.AddReplaceParam("JORNADA", jornada.Value.ToString(CultureInfo.InvariantCulture));
                dsResumen = CApp.bll.getDataSet("PDV", "ResumenJornada", qp);
                gcResumen.DataSource = dsResumen.Tables[0];
                decimal total = 0;
                foreach (DataRow row in dsResumen.Tables[0].Rows)
                    total += row["VALOR"] is DBNull ? 0 : Convert.ToDecimal(row["VALOR"]);
                lblTotal.Text = "Total de la jornada: " + total.ToString("N2", CultureInfo.CurrentCulture);
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "Cerrar Jornada", true);
            }
        }

        /// <summary>Closes the shift after asking; the register then has no open shift for the cashier.</summary>
        private void btnCerrar_Click(object sender, EventArgs e)
        {
            // Any answer but OK leaves the shift open and the form unchanged.
            if (CApp.ShowMessage("¿Cerrar la jornada " + jornada + "?", "Cerrar Jornada", false, true) != DialogResult.OK)
                return;
            try
            {
                QueryParams qp = new QueryParams();
                qp.AddReplaceParam("JORNADA", jornada.Value.ToString(CultureInfo.InvariantCulture));
                CApp.bll.ExecuteSql("CerrarJornada", qp, "PDV");
                // Program.CerrarJornada runs only after ExecuteSql returns. If ExecuteSql throws,
                // the error is shown and both the shift and the form stay open.
                Program.CerrarJornada();
                CApp.ShowMessage("Jornada cerrada", "Cerrar Jornada");
                // OK closes the dialog and tells the caller the shift was closed; Salir closes
                // with Cancel instead.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "Cerrar Jornada", true);
            }
        }

        /// <summary>The cashier register of the shift: the company and each payment of its documents.</summary>
        private void btnReporte_Click(object sender, EventArgs e)
        {
            try
            {
                CachedCRRegistroCajero cached = new CachedCRRegistroCajero();
                CrystalDecisions.CrystalReports.Engine.ReportDocument reporte = cached.CreateReport();
                // The company table is bound first, and the report opens only when the shift's
                // register has at least one row.
                DataSet empresas = CApp.bll.getDataSet("PDV", "WMS_EMPRESAS");
                reporte.Database.Tables["WMS_EMPRESAS"].SetDataSource(empresas.Tables[0]);
                QueryParams qp = new QueryParams();
                qp.AddReplaceParam("JORNADA", jornada.Value.ToString(CultureInfo.InvariantCulture));
                DataSet registro = CApp.bll.getDataSet("PDV", "ObtRegCajRepD", qp);
                if (registro.Tables[0].Rows.Count == 0)
                {
                    CApp.ShowMessage("No hay datos para mostrar", "Registro Por Cajero", false);
                    return;
                }
                reporte.Database.Tables["WMS_V_REGISTRO_CAJEROS"].SetDataSource(registro.Tables[0]);
                // Refresh runs after both tables are bound, then the report is shown modally.
                reporte.Refresh();
                new FrmReporte(reporte).ShowDialog();
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "Registro Por Cajero", true);
            }
        }
    }
}
