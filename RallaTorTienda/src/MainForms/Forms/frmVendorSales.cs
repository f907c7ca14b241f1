/*
 * Lists, per vendor, the invoice count and total for a date range in a read-only grid. Init and
 * the Consultar button both run LlenarGrid. LlenarGrid reads the two date editors and binds the
 * first table of the "VentasPorVendedor" query from "PDV". Both callers show its errors in a
 * message instead of throwing them.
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

namespace RallaTor.Tienda.MainForms.Forms
{
    /// <summary>
    /// Ventas por Vendedor: the number of invoices and their total per vendor between two dates (today when it
    /// opens). frmLogin opens it once, keeps it, and calls Init again each time it comes back; closing it only
    /// hides it.
    /// </summary>
    public class frmVendorSales : frmBase
    {
        private PanelControl pnlFiltro;
        private LabelControl lblDesde;
        private DateEdit dteDesde;
        private LabelControl lblHasta;
        private DateEdit dteHasta;
        private SimpleButton btnBuscar;
        private DevExpress.XtraGrid.GridControl gcVentas;
        private DevExpress.XtraGrid.Views.Grid.GridView gvVentas;
        private PanelControl pnlAcciones;
        private SimpleButton btnSalir;
        private DataSet dsVentas;

        public frmVendorSales()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.pnlFiltro = new PanelControl();
            this.lblDesde = new LabelControl();
            this.dteDesde = new DateEdit();
            this.lblHasta = new LabelControl();
            this.dteHasta = new DateEdit();
            this.btnBuscar = new SimpleButton();
            this.gcVentas = new DevExpress.XtraGrid.GridControl();
            this.gvVentas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pnlAcciones = new PanelControl();
            this.btnSalir = new SimpleButton();
            this.pnlFiltro.SuspendLayout();
            this.pnlAcciones.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFiltro
            // 
            this.pnlFiltro.Controls.Add(this.lblDesde);
            this.pnlFiltro.Controls.Add(this.dteDesde);
            this.pnlFiltro.Controls.Add(this.lblHasta);
            this.pnlFiltro.Controls.Add(this.dteHasta);
            this.pnlFiltro.Controls.Add(this.btnBuscar);
            this.pnlFiltro.Dock = DockStyle.Top;
            this.pnlFiltro.Name = "pnlFiltro";
            this.pnlFiltro.Size = new Size(720, 44);
            // 
            // lblDesde
            // 
            this.lblDesde.Location = new Point(12, 14);
            this.lblDesde.Name = "lblDesde";
            this.lblDesde.Text = "Desde";
            // 
            // dteDesde
            // 
            this.dteDesde.Location = new Point(52, 11);
            this.dteDesde.Name = "dteDesde";
            this.dteDesde.Size = new Size(110, 20);
            this.dteDesde.TabIndex = 0;
            // 
            // lblHasta
            // 
            this.lblHasta.Location = new Point(170, 14);
            this.lblHasta.Name = "lblHasta";
            this.lblHasta.Text = "Hasta";
            // 
            // dteHasta
            // 
            this.dteHasta.Location = new Point(210, 11);
            this.dteHasta.Name = "dteHasta";
            this.dteHasta.Size = new Size(110, 20);
            this.dteHasta.TabIndex = 1;
            // 
            // btnBuscar
            // 
            this.btnBuscar.Location = new Point(328, 8);
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.Size = new Size(90, 26);
            this.btnBuscar.TabIndex = 2;
            this.btnBuscar.Text = "&Consultar";
            this.btnBuscar.Click += new EventHandler(this.btnBuscar_Click);
            // 
            // gcVentas
            // 
            this.gcVentas.Dock = DockStyle.Fill;
            this.gcVentas.MainView = this.gvVentas;
            this.gcVentas.Name = "gcVentas";
            this.gcVentas.TabIndex = 3;
            // 
            // gvVentas
            // 
            this.gvVentas.GridControl = this.gcVentas;
            this.gvVentas.Name = "gvVentas";
            this.gvVentas.OptionsBehavior.Editable = false;
            this.gvVentas.OptionsView.ShowGroupPanel = false;
            // 
            // pnlAcciones
            // 
            this.pnlAcciones.Controls.Add(this.btnSalir);
            this.pnlAcciones.Dock = DockStyle.Bottom;
            this.pnlAcciones.Name = "pnlAcciones";
            this.pnlAcciones.Size = new Size(720, 48);
            // 
            // btnSalir
            // 
            this.btnSalir.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSalir.Location = new Point(608, 10);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new Size(100, 26);
            this.btnSalir.TabIndex = 4;
            this.btnSalir.Text = "&Salir";
            this.btnSalir.Click += new EventHandler(this.btnSalir_Click);
            // 
            // frmVendorSales
            // 
            this.CancelButton = this.btnSalir;
            this.ClientSize = new Size(720, 420);
            this.Controls.Add(this.gcVentas);
            this.Controls.Add(this.pnlFiltro);
            this.Controls.Add(this.pnlAcciones);
            this.Name = "frmVendorSales";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Ventas por Vendedor";
            this.FormClosing += new FormClosingEventHandler(this.frmVendorSales_FormClosing);
            this.pnlFiltro.ResumeLayout(false);
            this.pnlAcciones.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>Shows today's sales again.</summary>
        public override void Init(object[] pArgs)
        {
            base.Init(pArgs);
            // Resetting both dates before querying makes each reopening show today instead of the
            // last range searched.
            dteDesde.EditValue = DateTime.Today;
            dteHasta.EditValue = DateTime.Today;
            try
            {
                LlenarGrid();
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "Ventas por Vendedor", true);
            }
        }

        /// <summary>Invoices and their total per vendor between the two dates (each as YYYY-MM-DD).</summary>
        private void LlenarGrid()
        {
            // A missing or non-date value, such as a cleared editor, falls back to today; the
            // format below drops any time of day.
            DateTime desde = dteDesde.EditValue is DateTime ? (DateTime)dteDesde.EditValue : DateTime.Today;
            DateTime hasta = dteHasta.EditValue is DateTime ? (DateTime)dteHasta.EditValue : DateTime.Today;
            QueryParams qp = new QueryParams();
            // Invariant culture keeps the text as four-digit year, month and day, whatever the
            // Windows regional settings are.
            qp.AddReplaceParam("DESDE", desde.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            qp.AddReplaceParam("HASTA", hasta.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            dsVentas = CApp.bll.getDataSet("PDV", "VentasPorVendedor", qp);
            // Each query replaces the grid's source with the first table of a new DataSet.
            gcVentas.DataSource = dsVentas.Tables[0];
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            try
            {
                LlenarGrid();
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "Ventas por Vendedor", true);
            }
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            // CancelButton also routes Escape here, and Close raises FormClosing with UserClosing,
            // so the handler below applies.
            Close();
        }

        /// <summary>frmLogin keeps this screen to show it again: closing it by hand only hides it.</summary>
        private void frmVendorSales_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes caused by the application exiting or Windows shutting down, and closes of a
            // form shown modally, go through unchanged.
            if (e.CloseReason == CloseReason.UserClosing && !Modal)
            {
                e.Cancel = true;
                Program.CloseWindow(this);
            }
        }
    }
}
