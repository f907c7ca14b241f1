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
    /// Consolidación de Facturas: lists a customer's (by NIT) invoices between two dates that are in no
    /// consolidated invoice yet, and gathers them into one consolidated invoice (FC) of the open shift, whose total
    /// is theirs.
    /// </summary>
    public class frmConsolidacion : frmBase
    {
        private PanelControl pnlFiltro;
        private LabelControl lblNit;
        private TextEdit txtNit;
        private LabelControl lblDesde;
        private DateEdit dteDesde;
        private LabelControl lblHasta;
        private DateEdit dteHasta;
        private SimpleButton btnBuscar;
        private DevExpress.XtraGrid.GridControl gcFacturas;
        private DevExpress.XtraGrid.Views.Grid.GridView gvFacturas;
        private PanelControl pnlAcciones;
        private SimpleButton btnConsolidar;
        private SimpleButton btnSalir;
        private DataSet dsFacturas;

        public frmConsolidacion()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.pnlFiltro = new PanelControl();
            this.lblNit = new LabelControl();
            this.txtNit = new TextEdit();
            this.lblDesde = new LabelControl();
            this.dteDesde = new DateEdit();
            this.lblHasta = new LabelControl();
            this.dteHasta = new DateEdit();
            this.btnBuscar = new SimpleButton();
            this.gcFacturas = new DevExpress.XtraGrid.GridControl();
            this.gvFacturas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pnlAcciones = new PanelControl();
            this.btnConsolidar = new SimpleButton();
            this.btnSalir = new SimpleButton();
            this.pnlFiltro.SuspendLayout();
            this.pnlAcciones.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFiltro
            // 
            this.pnlFiltro.Controls.Add(this.lblNit);
            this.pnlFiltro.Controls.Add(this.txtNit);
            this.pnlFiltro.Controls.Add(this.lblDesde);
            this.pnlFiltro.Controls.Add(this.dteDesde);
            this.pnlFiltro.Controls.Add(this.lblHasta);
            this.pnlFiltro.Controls.Add(this.dteHasta);
            this.pnlFiltro.Controls.Add(this.btnBuscar);
            this.pnlFiltro.Dock = DockStyle.Top;
            this.pnlFiltro.Name = "pnlFiltro";
            this.pnlFiltro.Size = new Size(780, 44);
            // 
            // lblNit
            // 
            this.lblNit.Location = new Point(12, 14);
            this.lblNit.Name = "lblNit";
            this.lblNit.Text = "NIT";
            // 
            // txtNit
            // 
            this.txtNit.Location = new Point(52, 11);
            this.txtNit.Name = "txtNit";
            this.txtNit.Size = new Size(130, 20);
            this.txtNit.TabIndex = 0;
            this.txtNit.KeyDown += new KeyEventHandler(this.txtNit_KeyDown);
            // 
            // lblDesde
            // 
            this.lblDesde.Location = new Point(190, 14);
            this.lblDesde.Name = "lblDesde";
            this.lblDesde.Text = "Desde";
            // 
            // dteDesde
            // 
            this.dteDesde.Location = new Point(230, 11);
            this.dteDesde.Name = "dteDesde";
            this.dteDesde.Size = new Size(110, 20);
            this.dteDesde.TabIndex = 1;
            // 
            // lblHasta
            // 
            this.lblHasta.Location = new Point(348, 14);
            this.lblHasta.Name = "lblHasta";
            this.lblHasta.Text = "Hasta";
            // 
            // dteHasta
            // 
            this.dteHasta.Location = new Point(388, 11);
            this.dteHasta.Name = "dteHasta";
            this.dteHasta.Size = new Size(110, 20);
            this.dteHasta.TabIndex = 2;
            // 
            // btnBuscar
            // 
            this.btnBuscar.Location = new Point(506, 8);
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.Size = new Size(90, 26);
            this.btnBuscar.TabIndex = 3;
            this.btnBuscar.Text = "&Buscar";
            this.btnBuscar.Click += new EventHandler(this.btnBuscar_Click);
            // 
            // gcFacturas
            // 
            this.gcFacturas.Dock = DockStyle.Fill;
            this.gcFacturas.MainView = this.gvFacturas;
            this.gcFacturas.Name = "gcFacturas";
            this.gcFacturas.TabIndex = 4;
            // 
            // gvFacturas
            // 
            this.gvFacturas.GridControl = this.gcFacturas;
            this.gvFacturas.Name = "gvFacturas";
            this.gvFacturas.OptionsBehavior.Editable = false;
            this.gvFacturas.OptionsView.ShowGroupPanel = false;
            // 
            // pnlAcciones
            // 
            this.pnlAcciones.Controls.Add(this.btnConsolidar);
            this.pnlAcciones.Controls.Add(this.btnSalir);
            this.pnlAcciones.Dock = DockStyle.Bottom;
            this.pnlAcciones.Name = "pnlAcciones";
            this.pnlAcciones.Size = new Size(780, 48);
            // 
            // btnConsolidar
            // 
            this.btnConsolidar.Location = new Point(12, 10);
            this.btnConsolidar.Name = "btnConsolidar";
            this.btnConsolidar.Size = new Size(100, 26);
            this.btnConsolidar.TabIndex = 5;
            this.btnConsolidar.Text = "&Consolidar";
            this.btnConsolidar.Click += new EventHandler(this.btnConsolidar_Click);
            // 
            // btnSalir
            // 
            this.btnSalir.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSalir.Location = new Point(668, 10);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new Size(100, 26);
            this.btnSalir.TabIndex = 6;
            this.btnSalir.Text = "&Salir";
            this.btnSalir.Click += new EventHandler(this.btnSalir_Click);
            // 
            // frmConsolidacion
            // 
            this.CancelButton = this.btnSalir;
            this.ClientSize = new Size(780, 420);
            this.Controls.Add(this.gcFacturas);
            this.Controls.Add(this.pnlFiltro);
            this.Controls.Add(this.pnlAcciones);
            this.Name = "frmConsolidacion";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Consolidación de Facturas";
            this.Load += new EventHandler(this.frmConsolidacion_Load);
            this.pnlFiltro.ResumeLayout(false);
            this.pnlAcciones.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void frmConsolidacion_Load(object sender, EventArgs e)
        {
            dteDesde.EditValue = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            dteHasta.EditValue = DateTime.Today;
        }

        private decimal? socio;

        /// <summary>The customer's invoices between the two dates that are in no consolidated invoice yet.</summary>
        private void LlenarGrid()
        {
            socio = null;
            gcFacturas.DataSource = null;
            QueryParams qpSocio = new QueryParams();
            qpSocio.AddReplaceParam("NIT", Helpers.ObjToStr(txtNit.EditValue).Trim().Replace("'", "''"));
            object valor = CApp.bll.GetSingleValue("SocioPorNit", qpSocio, "PDV");
            if (valor == null || valor is DBNull)
            {
                CApp.ShowMessage("No existe un cliente con ese NIT", "Consolidación de Facturas", true);
                return;
            }
            socio = Convert.ToDecimal(valor);
            QueryParams qp = Fechas();
            dsFacturas = CApp.bll.getDataSet("PDV", "FacturasConsolidar", qp);
            gcFacturas.DataSource = dsFacturas.Tables[0];
        }

        /// <summary>The customer and the two dates (each as YYYY-MM-DD).</summary>
        private QueryParams Fechas()
        {
            DateTime desde = dteDesde.EditValue is DateTime ? (DateTime)dteDesde.EditValue : DateTime.Today;
            DateTime hasta = dteHasta.EditValue is DateTime ? (DateTime)dteHasta.EditValue : DateTime.Today;
            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("SOCIO", socio.Value.ToString(CultureInfo.InvariantCulture));
            qp.AddReplaceParam("DESDE", desde.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            qp.AddReplaceParam("HASTA", hasta.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            return qp;
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            try
            {
                LlenarGrid();
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "Consolidación de Facturas", true);
            }
        }

        private void txtNit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                btnBuscar.PerformClick();
        }

        private void btnConsolidar_Click(object sender, EventArgs e)
        {
            if (!socio.HasValue || dsFacturas == null || dsFacturas.Tables[0].Rows.Count == 0)
            {
                CApp.ShowMessage("No hay facturas que consolidar", "Consolidación de Facturas", true);
                return;
            }
            decimal? jornada = Program.Jornada;
            if (!jornada.HasValue)
            {
                CApp.ShowMessage("No hay ninguna jornada abierta para el usuario", "Consolidación de Facturas", true);
                return;
            }
            try
            {
                QueryParams qp = Fechas();
                qp.AddReplaceParam("USUARIO", CApp.usuario);
                qp.AddReplaceParam("CAJA", Program.Caja.Value.ToString(CultureInfo.InvariantCulture));
                qp.AddReplaceParam("JORNADA", jornada.Value.ToString(CultureInfo.InvariantCulture));
                CApp.bll.ExecuteSql("ConsolidarFacturas", qp, "PDV");
                CApp.ShowMessage("Facturas consolidadas", "Consolidación de Facturas");
                LlenarGrid();
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "Consolidación de Facturas", true);
            }
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
