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
    /// Crear Notas de Crédito: finds the invoices of a number, code or customer NIT and makes a credit note of
    /// the open shift against the focused one, for an amount up to what it can still be credited and with its
    /// reason. frmLogin opens it once, keeps it, and calls Init again each time it comes back; closing it only
    /// hides it.
    /// </summary>
    public class frmCrearNotaCredito : frmBase
    {
        private PanelControl pnlFiltro;
        private LabelControl lblFiltro;
        private TextEdit txtFiltro;
        private SimpleButton btnBuscar;
        private DevExpress.XtraGrid.GridControl gcFacturas;
        private DevExpress.XtraGrid.Views.Grid.GridView gvFacturas;
        private PanelControl pnlAcciones;
        private LabelControl lblMonto;
        private TextEdit txtMonto;
        private LabelControl lblObservaciones;
        private TextEdit txtObservaciones;
        private SimpleButton btnCrear;
        private SimpleButton btnSalir;
        private DataSet dsFacturas;

        public frmCrearNotaCredito()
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
            this.lblMonto = new LabelControl();
            this.txtMonto = new TextEdit();
            this.lblObservaciones = new LabelControl();
            this.txtObservaciones = new TextEdit();
            this.btnCrear = new SimpleButton();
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
            this.pnlFiltro.Size = new Size(780, 44);
            // 
            // lblFiltro
            // 
            this.lblFiltro.Location = new Point(12, 14);
            this.lblFiltro.Name = "lblFiltro";
            this.lblFiltro.Text = "Factura o NIT";
            // 
            // txtFiltro
            // 
            this.txtFiltro.Location = new Point(98, 11);
            this.txtFiltro.Name = "txtFiltro";
            this.txtFiltro.Size = new Size(200, 20);
            this.txtFiltro.TabIndex = 0;
            this.txtFiltro.KeyDown += new KeyEventHandler(this.txtFiltro_KeyDown);
            // 
            // btnBuscar
            // 
            this.btnBuscar.Location = new Point(306, 8);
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
            // pnlAcciones
            // 
            this.pnlAcciones.Controls.Add(this.lblMonto);
            this.pnlAcciones.Controls.Add(this.txtMonto);
            this.pnlAcciones.Controls.Add(this.lblObservaciones);
            this.pnlAcciones.Controls.Add(this.txtObservaciones);
            this.pnlAcciones.Controls.Add(this.btnCrear);
            this.pnlAcciones.Controls.Add(this.btnSalir);
            this.pnlAcciones.Dock = DockStyle.Bottom;
            this.pnlAcciones.Name = "pnlAcciones";
            this.pnlAcciones.Size = new Size(780, 48);
            // 
            // lblMonto
            // 
            this.lblMonto.Location = new Point(12, 16);
            this.lblMonto.Name = "lblMonto";
            this.lblMonto.Text = "Monto";
            // 
            // txtMonto
            // 
            this.txtMonto.Location = new Point(50, 13);
            this.txtMonto.Name = "txtMonto";
            this.txtMonto.Size = new Size(110, 20);
            this.txtMonto.TabIndex = 3;
            // 
            // lblObservaciones
            // 
            this.lblObservaciones.Location = new Point(168, 16);
            this.lblObservaciones.Name = "lblObservaciones";
            this.lblObservaciones.Text = "Motivo";
            // 
            // txtObservaciones
            // 
            this.txtObservaciones.Location = new Point(212, 13);
            this.txtObservaciones.Name = "txtObservaciones";
            this.txtObservaciones.Size = new Size(220, 20);
            this.txtObservaciones.TabIndex = 4;
            // 
            // btnCrear
            // 
            this.btnCrear.Location = new Point(440, 10);
            this.btnCrear.Name = "btnCrear";
            this.btnCrear.Size = new Size(100, 26);
            this.btnCrear.TabIndex = 5;
            this.btnCrear.Text = "&Crear";
            this.btnCrear.Click += new EventHandler(this.btnCrear_Click);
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
            // frmCrearNotaCredito
            // 
            this.CancelButton = this.btnSalir;
            this.ClientSize = new Size(780, 420);
            this.Controls.Add(this.gcFacturas);
            this.Controls.Add(this.pnlFiltro);
            this.Controls.Add(this.pnlAcciones);
            this.Name = "frmCrearNotaCredito";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Crear Notas de Crédito";
            this.FormClosing += new FormClosingEventHandler(this.frmCrearNotaCredito_FormClosing);
            this.pnlFiltro.ResumeLayout(false);
            this.pnlAcciones.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>Starts again: clears the invoice typed, the list and the note's amount and reason.</summary>
        public override void Init(object[] pArgs)
        {
            base.Init(pArgs);
            txtFiltro.EditValue = null;
            txtMonto.EditValue = null;
            txtObservaciones.EditValue = null;
            gcFacturas.DataSource = null;
            dsFacturas = null;
            txtFiltro.Focus();
        }

        /// <summary>The invoices of that number, code or customer NIT, with what can still be credited.</summary>
        private void LlenarGrid()
        {
            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("FILTRO", Helpers.ObjToStr(txtFiltro.EditValue).Trim().Replace("'", "''"));
            dsFacturas = CApp.bll.getDataSet("PDV", "FacturasNotaCredito", qp);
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
                CApp.ShowMessage(ex.Message, "Crear Notas de Crédito", true);
            }
        }

        private void txtFiltro_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                btnBuscar.PerformClick();
        }

        /// <summary>The amount proposed is all that the focused invoice can still be credited.</summary>
        private void gvFacturas_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            DataRow row = gvFacturas.GetDataRow(gvFacturas.FocusedRowHandle);
            txtMonto.EditValue = row == null ? null : (object)Convert.ToDecimal(row["DISPONIBLE"]).ToString("0.00", CultureInfo.CurrentCulture);
        }

        private void btnCrear_Click(object sender, EventArgs e)
        {
            DataRow row = gvFacturas.GetDataRow(gvFacturas.FocusedRowHandle);
            if (row == null)
            {
                CApp.ShowMessage("Seleccione la factura de la nota de crédito", "Crear Notas de Crédito", true);
                return;
            }
            decimal monto;
            if (!decimal.TryParse(Helpers.ObjToStr(txtMonto.EditValue), NumberStyles.Number, CultureInfo.CurrentCulture, out monto)
                || monto <= 0 || monto > Convert.ToDecimal(row["DISPONIBLE"]))
            {
                CApp.ShowMessage("El monto debe ser mayor que cero y no mayor que lo disponible de la factura", "Crear Notas de Crédito", true);
                return;
            }
            decimal? jornada = Program.Jornada;
            if (!jornada.HasValue)
            {
                CApp.ShowMessage("No hay ninguna jornada abierta para el usuario", "Crear Notas de Crédito", true);
                return;
            }
            try
            {
                QueryParams qp = new QueryParams();
                qp.AddReplaceParam("DOCUMENTO", Convert.ToDecimal(row["DOCUMENTO"]).ToString(CultureInfo.InvariantCulture));
                qp.AddReplaceParam("MONTO", monto.ToString(CultureInfo.InvariantCulture));
                qp.AddReplaceParam("OBSERVACIONES", Helpers.ObjToStr(txtObservaciones.EditValue).Trim().Replace("'", "''"));
                qp.AddReplaceParam("USUARIO", CApp.usuario);
                qp.AddReplaceParam("CAJA", Program.Caja.Value.ToString(CultureInfo.InvariantCulture));
                qp.AddReplaceParam("JORNADA", jornada.Value.ToString(CultureInfo.InvariantCulture));
                CApp.bll.ExecuteSql("CrearNotaCredito", qp, "PDV");
                CApp.ShowMessage("Nota de crédito creada", "Crear Notas de Crédito");
                txtObservaciones.EditValue = null;
                LlenarGrid();
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "Crear Notas de Crédito", true);
            }
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>frmLogin keeps this screen to show it again: closing it by hand only hides it.</summary>
        private void frmCrearNotaCredito_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing && !Modal)
            {
                e.Cancel = true;
                Program.CloseWindow(this);
            }
        }
    }
}
