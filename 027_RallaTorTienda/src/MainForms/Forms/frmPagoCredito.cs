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
    /// Cobro de Facturas: lists the credit invoices that still have a balance, of the customer (NIT or name)
    /// or invoice number typed, and takes a cash payment of the focused one into a receipt of the open shift
    /// (the invoice's balance goes down by it). frmLogin opens it once, keeps it, and calls Init again each
    /// time it comes back; closing it only hides it.
    /// </summary>
    public class frmPagoCredito : frmBase
    {
        private PanelControl pnlFiltro;
        private LabelControl lblFiltro;
        private TextEdit txtFiltro;
        private SimpleButton btnBuscar;
        private DevExpress.XtraGrid.GridControl gcFacturas;
        private DevExpress.XtraGrid.Views.Grid.GridView gvFacturas;
        private PanelControl pnlCobro;
        private LabelControl lblMonto;
        private TextEdit txtMonto;
        private SimpleButton btnCobrar;
        private SimpleButton btnSalir;
        private DataSet dsFacturas;

        public frmPagoCredito()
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
            this.pnlCobro = new PanelControl();
            this.lblMonto = new LabelControl();
            this.txtMonto = new TextEdit();
            this.btnCobrar = new SimpleButton();
            this.btnSalir = new SimpleButton();
            this.pnlFiltro.SuspendLayout();
            this.pnlCobro.SuspendLayout();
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
            this.lblFiltro.Size = new Size(180, 16);
            this.lblFiltro.Text = "Cliente (NIT o nombre) o factura";
            // 
            // txtFiltro
            // 
            this.txtFiltro.Location = new Point(200, 11);
            this.txtFiltro.Name = "txtFiltro";
            this.txtFiltro.Size = new Size(300, 20);
            this.txtFiltro.TabIndex = 0;
            this.txtFiltro.KeyDown += new KeyEventHandler(this.txtFiltro_KeyDown);
            // 
            // btnBuscar
            // 
            this.btnBuscar.Location = new Point(508, 8);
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
            this.gvFacturas.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvFacturas_FocusedRowChanged);
            // 
            // pnlCobro
            // 
            this.pnlCobro.Controls.Add(this.lblMonto);
            this.pnlCobro.Controls.Add(this.txtMonto);
            this.pnlCobro.Controls.Add(this.btnCobrar);
            this.pnlCobro.Controls.Add(this.btnSalir);
            this.pnlCobro.Dock = DockStyle.Bottom;
            this.pnlCobro.Name = "pnlCobro";
            this.pnlCobro.Size = new Size(720, 48);
            // 
            // lblMonto
            // 
            this.lblMonto.Location = new Point(12, 16);
            this.lblMonto.Name = "lblMonto";
            this.lblMonto.Size = new Size(90, 16);
            this.lblMonto.Text = "Monto a cobrar";
            // 
            // txtMonto
            // 
            this.txtMonto.Location = new Point(108, 13);
            this.txtMonto.Name = "txtMonto";
            this.txtMonto.Size = new Size(140, 20);
            this.txtMonto.TabIndex = 3;
            // 
            // btnCobrar
            // 
            this.btnCobrar.Location = new Point(256, 10);
            this.btnCobrar.Name = "btnCobrar";
            this.btnCobrar.Size = new Size(110, 26);
            this.btnCobrar.TabIndex = 4;
            this.btnCobrar.Text = "&Cobrar";
            this.btnCobrar.Click += new EventHandler(this.btnCobrar_Click);
            // 
            // btnSalir
            // 
            this.btnSalir.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSalir.Location = new Point(608, 10);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new Size(100, 26);
            this.btnSalir.TabIndex = 5;
            this.btnSalir.Text = "&Salir";
            this.btnSalir.Click += new EventHandler(this.btnSalir_Click);
            // 
            // frmPagoCredito
            // 
            this.CancelButton = this.btnSalir;
            this.ClientSize = new Size(720, 420);
            this.Controls.Add(this.gcFacturas);
            this.Controls.Add(this.pnlFiltro);
            this.Controls.Add(this.pnlCobro);
            this.Name = "frmPagoCredito";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Cobro de Facturas";
            this.FormClosing += new FormClosingEventHandler(this.frmPagoCredito_FormClosing);
            this.pnlFiltro.ResumeLayout(false);
            this.pnlCobro.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>Starts a new search: clears the filter, the list and the amount.</summary>
        public override void Init(object[] pArgs)
        {
            base.Init(pArgs);
            txtFiltro.EditValue = null;
            txtMonto.EditValue = null;
            gcFacturas.DataSource = null;
            dsFacturas = null;
            txtFiltro.Focus();
        }

        private void LlenarGrid()
        {
            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("FILTRO", Helpers.ObjToStr(txtFiltro.EditValue).Trim().Replace("'", "''"));
            dsFacturas = CApp.bll.getDataSet("PDV", "FacturasCredito", qp);
            gcFacturas.DataSource = dsFacturas.Tables[0];
            MostrarSaldo();
        }

        /// <summary>The amount proposed is the whole balance of the focused invoice.</summary>
        private void MostrarSaldo()
        {
            DataRow row = gvFacturas.GetDataRow(gvFacturas.FocusedRowHandle);
            txtMonto.EditValue = row == null ? null : (object)Convert.ToDecimal(row["SALDO"]).ToString("0.00", CultureInfo.CurrentCulture);
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            try
            {
                LlenarGrid();
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "Cobro de Facturas", true);
            }
        }

        private void txtFiltro_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                btnBuscar.PerformClick();
        }

        private void gvFacturas_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            MostrarSaldo();
        }

        private void btnCobrar_Click(object sender, EventArgs e)
        {
            DataRow row = gvFacturas.GetDataRow(gvFacturas.FocusedRowHandle);
            if (row == null)
            {
                CApp.ShowMessage("Seleccione la factura a cobrar", "Cobro de Facturas", true);
                return;
            }
            decimal monto;
            if (!decimal.TryParse(Helpers.ObjToStr(txtMonto.EditValue), NumberStyles.Number, CultureInfo.CurrentCulture, out monto)
                || monto <= 0 || monto > Convert.ToDecimal(row["SALDO"]))
            {
                CApp.ShowMessage("El monto debe ser mayor que cero y no mayor que el saldo de la factura", "Cobro de Facturas", true);
                return;
            }
            decimal? jornada = Program.Jornada;
            if (!jornada.HasValue)
            {
                CApp.ShowMessage("No hay ninguna jornada abierta para el usuario", "Cobro de Facturas", true);
                return;
            }
            try
            {
                QueryParams qp = new QueryParams();
                qp.AddReplaceParam("DOCUMENTO", Convert.ToDecimal(row["DOCUMENTO"]).ToString(CultureInfo.InvariantCulture));
                qp.AddReplaceParam("MONTO", monto.ToString(CultureInfo.InvariantCulture));
                qp.AddReplaceParam("USUARIO", CApp.usuario);
                qp.AddReplaceParam("CAJA", Program.Caja.Value.ToString(CultureInfo.InvariantCulture));
                qp.AddReplaceParam("JORNADA", jornada.Value.ToString(CultureInfo.InvariantCulture));
                CApp.bll.ExecuteSql("CobroFacturaCredito", qp, "PDV");
                CApp.ShowMessage("Cobro registrado", "Cobro de Facturas");
                LlenarGrid();
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "Cobro de Facturas", true);
            }
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>frmLogin keeps this screen to show it again: closing it by hand only hides it.</summary>
        private void frmPagoCredito_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing && !Modal)
            {
                e.Cancel = true;
                Program.CloseWindow(this);
            }
        }
    }
}
