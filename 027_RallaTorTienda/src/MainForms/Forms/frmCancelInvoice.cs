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
    /// Anulaciones: lists the invoices of the cashier's open shift (those whose number contains what is typed)
    /// and annuls the focused one after asking (situation 11, the user who annulled on its lines). frmLogin opens
    /// it once, keeps it, and calls Clear each time it comes back; closing it only hides it.
    /// </summary>
    public class frmCancelInvoice : frmBase
    {
        private PanelControl pnlFiltro;
        private LabelControl lblFiltro;
        private TextEdit txtFiltro;
        private SimpleButton btnBuscar;
        private DevExpress.XtraGrid.GridControl gcFacturas;
        private DevExpress.XtraGrid.Views.Grid.GridView gvFacturas;
        private PanelControl pnlAcciones;
        private SimpleButton btnAnular;
        private SimpleButton btnSalir;
        private DataSet dsFacturas;

        public frmCancelInvoice()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.pnlFiltro = new PanelControl();
            this.lblFiltro = new LabelControl();
            this.txtFiltro = new TextEdit();
            this.btnBuscar = new SimpleButton();
            this.gcFacturas = new DevExpress.XtraGrid.GridControl();
            this.gvFacturas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pnlAcciones = new PanelControl();
            this.btnAnular = new SimpleButton();
            this.btnSalir = new SimpleButton();
            this.pnlFiltro.SuspendLayout();
            this.pnlAcciones.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFiltro
            // 
            this.pnlFiltro.Controls.Add(this.lblFiltro);
            this.pnlFiltro.Controls.Add(this.txtFiltro);
            this.pnlFiltro.Controls.Add(this.btnBuscar);
            this.pnlFiltro.Dock = DockStyle.Top;
            this.pnlFiltro.Name = "pnlFiltro";
            this.pnlFiltro.Size = new Size(720, 44);
            // 
            // lblFiltro
            // 
            this.lblFiltro.Location = new Point(12, 14);
            this.lblFiltro.Name = "lblFiltro";
            this.lblFiltro.Text = "Factura";
            // 
            // txtFiltro
            // 
            this.txtFiltro.Location = new Point(62, 11);
            this.txtFiltro.Name = "txtFiltro";
            this.txtFiltro.Size = new Size(200, 20);
            this.txtFiltro.TabIndex = 0;
            this.txtFiltro.KeyDown += new KeyEventHandler(this.txtFiltro_KeyDown);
            // 
            // btnBuscar
            // 
            this.btnBuscar.Location = new Point(270, 8);
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.Size = new Size(90, 26);
            this.btnBuscar.TabIndex = 1;
            this.btnBuscar.Text = "&Buscar";
            this.btnBuscar.Click += new EventHandler(this.btnBuscar_Click);
            // 
            // gcFacturas
            // 
            this.gcFacturas.Dock = DockStyle.Fill;
            this.gcFacturas.MainView = this.gvFacturas;
            this.gcFacturas.Name = "gcFacturas";
            this.gcFacturas.TabIndex = 2;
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
            this.pnlAcciones.Controls.Add(this.btnAnular);
            this.pnlAcciones.Controls.Add(this.btnSalir);
            this.pnlAcciones.Dock = DockStyle.Bottom;
            this.pnlAcciones.Name = "pnlAcciones";
            this.pnlAcciones.Size = new Size(720, 48);
            // 
            // btnAnular
            // 
            this.btnAnular.Location = new Point(12, 10);
            this.btnAnular.Name = "btnAnular";
            this.btnAnular.Size = new Size(100, 26);
            this.btnAnular.TabIndex = 3;
            this.btnAnular.Text = "&Anular";
            this.btnAnular.Click += new EventHandler(this.btnAnular_Click);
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
            // frmCancelInvoice
            // 
            this.CancelButton = this.btnSalir;
            this.ClientSize = new Size(720, 420);
            this.Controls.Add(this.gcFacturas);
            this.Controls.Add(this.pnlFiltro);
            this.Controls.Add(this.pnlAcciones);
            this.Name = "frmCancelInvoice";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Anulaciones";
            this.Load += new EventHandler(this.frmCancelInvoice_Load);
            this.FormClosing += new FormClosingEventHandler(this.frmCancelInvoice_FormClosing);
            this.pnlFiltro.ResumeLayout(false);
            this.pnlAcciones.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>Starts again: clears the number typed and lists the shift's invoices.</summary>
        public void Clear()
        {
            txtFiltro.EditValue = null;
            gcFacturas.DataSource = null;
            dsFacturas = null;
            try
            {
                LlenarGrid();
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "Anulaciones", true);
            }
            txtFiltro.Focus();
        }

        private void frmCancelInvoice_Load(object sender, EventArgs e)
        {
            Clear();
        }

        /// <summary>The invoices of the open shift (none without one) whose number contains the text typed.</summary>
        private void LlenarGrid()
        {
            decimal? jornada = Program.Jornada;
            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("JORNADA", jornada.HasValue ? jornada.Value.ToString(CultureInfo.InvariantCulture) : "NULL");
            qp.AddReplaceParam("FILTRO", Helpers.ObjToStr(txtFiltro.EditValue).Trim().Replace("'", "''"));
            dsFacturas = CApp.bll.getDataSet("PDV", "FacturasAnular", qp);
            gcFacturas.DataSource = dsFacturas.Tables[0];
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            try
            {
                LlenarGrid();
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "Anulaciones", true);
            }
        }

        private void txtFiltro_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                btnBuscar.PerformClick();
        }

        private void btnAnular_Click(object sender, EventArgs e)
        {
            DataRow row = gvFacturas.GetDataRow(gvFacturas.FocusedRowHandle);
            if (row == null)
            {
                CApp.ShowMessage("Seleccione la factura a anular", "Anulaciones", true);
                return;
            }
            if (CApp.ShowMessage("¿Anular la factura " + Helpers.ObjToStr(row["SERIE"]) + " " + Helpers.ObjToStr(row["NO_DOCUMENTO"]) + "?",
                "Anulaciones", false, true) != DialogResult.OK)
                return;
            try
            {
                QueryParams qp = new QueryParams();
                qp.AddReplaceParam("DOCUMENTO", Convert.ToDecimal(row["DOCUMENTO"]).ToString(CultureInfo.InvariantCulture));
                qp.AddReplaceParam("USUARIO", CApp.usuario);
                CApp.bll.ExecuteSql("AnularFactura", qp, "PDV");
                CApp.ShowMessage("Factura anulada", "Anulaciones");
                LlenarGrid();
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "Anulaciones", true);
            }
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>frmLogin keeps this screen to show it again: closing it by hand only hides it.</summary>
        private void frmCancelInvoice_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing && !Modal)
            {
                e.Cancel = true;
                Program.CloseWindow(this);
            }
        }
    }
}
