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
    /// Pagos Anticipados: lists the prepayments (receipts with no invoice) that still have a balance, of the
    /// customer (NIT or name) typed, and takes a new prepayment in cash from the customer of a NIT into a
    /// receipt of the open shift, whose balance later pays invoices. frmLogin opens it once, keeps it, and
    /// calls Init again each time it comes back; closing it only hides it.
    /// </summary>
    public class frmPagosAnticipados : frmBase
    {
        private PanelControl pnlFiltro;
        private LabelControl lblFiltro;
        private TextEdit txtFiltro;
        private SimpleButton btnBuscar;
        private DevExpress.XtraGrid.GridControl gcPagos;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPagos;
        private PanelControl pnlPago;
        private LabelControl lblNit;
        private TextEdit txtNit;
        private LabelControl lblMonto;
        private TextEdit txtMonto;
        private SimpleButton btnRegistrar;
        private SimpleButton btnSalir;
        private DataSet dsPagos;

        public frmPagosAnticipados()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.pnlFiltro = new PanelControl();
            this.lblFiltro = new LabelControl();
            this.txtFiltro = new TextEdit();
            this.btnBuscar = new SimpleButton();
            this.gcPagos = new DevExpress.XtraGrid.GridControl();
            this.gvPagos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pnlPago = new PanelControl();
            this.lblNit = new LabelControl();
            this.txtNit = new TextEdit();
            this.lblMonto = new LabelControl();
            this.txtMonto = new TextEdit();
            this.btnRegistrar = new SimpleButton();
            this.btnSalir = new SimpleButton();
            this.pnlFiltro.SuspendLayout();
            this.pnlPago.SuspendLayout();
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
            this.lblFiltro.Size = new Size(160, 16);
            this.lblFiltro.Text = "Cliente (NIT o nombre)";
            // 
            // txtFiltro
            // 
            this.txtFiltro.Location = new Point(178, 11);
            this.txtFiltro.Name = "txtFiltro";
            this.txtFiltro.Size = new Size(300, 20);
            this.txtFiltro.TabIndex = 0;
            this.txtFiltro.KeyDown += new KeyEventHandler(this.txtFiltro_KeyDown);
            // 
            // btnBuscar
            // 
            this.btnBuscar.Location = new Point(486, 8);
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.Size = new Size(90, 26);
            this.btnBuscar.TabIndex = 1;
            this.btnBuscar.Text = "&Buscar";
            this.btnBuscar.Click += new EventHandler(this.btnBuscar_Click);
            // 
            // gcPagos
            // 
            this.gcPagos.Dock = DockStyle.Fill;
            this.gcPagos.MainView = this.gvPagos;
            this.gcPagos.Name = "gcPagos";
            this.gcPagos.TabIndex = 2;
            // 
            // gvPagos
            // 
            this.gvPagos.GridControl = this.gcPagos;
            this.gvPagos.Name = "gvPagos";
            this.gvPagos.OptionsBehavior.Editable = false;
            this.gvPagos.OptionsView.ShowGroupPanel = false;
            this.gvPagos.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvPagos_FocusedRowChanged);
            // 
            // pnlPago
            // 
            this.pnlPago.Controls.Add(this.lblNit);
            this.pnlPago.Controls.Add(this.txtNit);
            this.pnlPago.Controls.Add(this.lblMonto);
            this.pnlPago.Controls.Add(this.txtMonto);
            this.pnlPago.Controls.Add(this.btnRegistrar);
            this.pnlPago.Controls.Add(this.btnSalir);
            this.pnlPago.Dock = DockStyle.Bottom;
            this.pnlPago.Name = "pnlPago";
            this.pnlPago.Size = new Size(720, 48);
            // 
            // lblNit
            // 
            this.lblNit.Location = new Point(12, 16);
            this.lblNit.Name = "lblNit";
            this.lblNit.Size = new Size(30, 16);
            this.lblNit.Text = "NIT";
            // 
            // txtNit
            // 
            this.txtNit.Location = new Point(46, 13);
            this.txtNit.Name = "txtNit";
            this.txtNit.Size = new Size(140, 20);
            this.txtNit.TabIndex = 3;
            // 
            // lblMonto
            // 
            this.lblMonto.Location = new Point(196, 16);
            this.lblMonto.Name = "lblMonto";
            this.lblMonto.Size = new Size(40, 16);
            this.lblMonto.Text = "Monto";
            // 
            // txtMonto
            // 
            this.txtMonto.Location = new Point(240, 13);
            this.txtMonto.Name = "txtMonto";
            this.txtMonto.Size = new Size(120, 20);
            this.txtMonto.TabIndex = 4;
            // 
            // btnRegistrar
            // 
            this.btnRegistrar.Location = new Point(368, 10);
            this.btnRegistrar.Name = "btnRegistrar";
            this.btnRegistrar.Size = new Size(110, 26);
            this.btnRegistrar.TabIndex = 5;
            this.btnRegistrar.Text = "&Registrar";
            this.btnRegistrar.Click += new EventHandler(this.btnRegistrar_Click);
            // 
            // btnSalir
            // 
            this.btnSalir.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSalir.Location = new Point(608, 10);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new Size(100, 26);
            this.btnSalir.TabIndex = 6;
            this.btnSalir.Text = "&Salir";
            this.btnSalir.Click += new EventHandler(this.btnSalir_Click);
            // 
            // frmPagosAnticipados
            // 
            this.CancelButton = this.btnSalir;
            this.ClientSize = new Size(720, 420);
            this.Controls.Add(this.gcPagos);
            this.Controls.Add(this.pnlFiltro);
            this.Controls.Add(this.pnlPago);
            this.Name = "frmPagosAnticipados";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Pagos Anticipados";
            this.FormClosing += new FormClosingEventHandler(this.frmPagosAnticipados_FormClosing);
            this.pnlFiltro.ResumeLayout(false);
            this.pnlPago.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>Starts again: clears the filter, the list, the NIT and the amount.</summary>
        public override void Init(object[] pArgs)
        {
            base.Init(pArgs);
            txtFiltro.EditValue = null;
            txtNit.EditValue = null;
            txtMonto.EditValue = null;
            gcPagos.DataSource = null;
            dsPagos = null;
            txtFiltro.Focus();
        }

        private void LlenarGrid()
        {
            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("FILTRO", Helpers.ObjToStr(txtFiltro.EditValue).Trim().Replace("'", "''"));
            dsPagos = CApp.bll.getDataSet("PDV", "PagosAnticipados", qp);
            gcPagos.DataSource = dsPagos.Tables[0];
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            try
            {
                LlenarGrid();
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "Pagos Anticipados", true);
            }
        }

        private void txtFiltro_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                btnBuscar.PerformClick();
        }

        /// <summary>The NIT of the focused prepayment is proposed for a new one.</summary>
        private void gvPagos_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            DataRow row = gvPagos.GetDataRow(gvPagos.FocusedRowHandle);
            if (row != null)
                txtNit.EditValue = Helpers.ObjToStr(row["NIT"]);
        }

        private void btnRegistrar_Click(object sender, EventArgs e)
        {
            string nit = Helpers.ObjToStr(txtNit.EditValue).Trim();
            decimal monto;
            if (!decimal.TryParse(Helpers.ObjToStr(txtMonto.EditValue), NumberStyles.Number, CultureInfo.CurrentCulture, out monto) || monto <= 0)
            {
                CApp.ShowMessage("El monto debe ser mayor que cero", "Pagos Anticipados", true);
                return;
            }
            decimal? jornada = Program.Jornada;
            if (!jornada.HasValue)
            {
                CApp.ShowMessage("No hay ninguna jornada abierta para el usuario", "Pagos Anticipados", true);
                return;
            }
            try
            {
                QueryParams qpSocio = new QueryParams();
                qpSocio.AddReplaceParam("NIT", nit.Replace("'", "''"));
                object socio = CApp.bll.GetSingleValue("SocioPorNit", qpSocio, "PDV");
                if (socio == null || socio is DBNull)
                {
                    CApp.ShowMessage("No existe un cliente con ese NIT", "Pagos Anticipados", true);
                    return;
                }
                QueryParams qp = new QueryParams();
                qp.AddReplaceParam("SOCIO", Convert.ToDecimal(socio).ToString(CultureInfo.InvariantCulture));
                qp.AddReplaceParam("MONTO", monto.ToString(CultureInfo.InvariantCulture));
                qp.AddReplaceParam("USUARIO", CApp.usuario);
                qp.AddReplaceParam("CAJA", Program.Caja.Value.ToString(CultureInfo.InvariantCulture));
                qp.AddReplaceParam("JORNADA", jornada.Value.ToString(CultureInfo.InvariantCulture));
                CApp.bll.ExecuteSql("RegistrarPagoAnticipado", qp, "PDV");
                CApp.ShowMessage("Pago anticipado registrado", "Pagos Anticipados");
                txtMonto.EditValue = null;
                if (Helpers.ObjToStr(txtFiltro.EditValue).Trim() == string.Empty)
                    txtFiltro.EditValue = nit;
                LlenarGrid();
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "Pagos Anticipados", true);
            }
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>frmLogin keeps this screen to show it again: closing it by hand only hides it.</summary>
        private void frmPagosAnticipados_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing && !Modal)
            {
                e.Cancel = true;
                Program.CloseWindow(this);
            }
        }
    }
}
