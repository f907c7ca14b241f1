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
    /// The common half of the screens that are a grid over a bottom panel with Salir on its right, and for some a
    /// filter panel with Buscar on top (Parámetros, Tasas de Cambio, Reporte CrediCuotas, Cobro de Facturas,
    /// Pagos Anticipados, Notas de Crédito, Anulaciones, Consolidación, Vales, Productos): the subclass names the
    /// controls, adds its own to the panels and fills the grid (LlenarGrid).
    /// </summary>
    public class frmGridBase : frmBase
    {
        protected PanelControl pnlFiltro;
        protected LabelControl lblFiltro;
        protected TextEdit txtFiltro;
        protected SimpleButton btnBuscar;
        protected DevExpress.XtraGrid.GridControl gcDatos;
        protected DevExpress.XtraGrid.Views.Grid.GridView gvDatos;
        protected PanelControl pnlAcciones;
        protected SimpleButton btnGuardar;
        protected SimpleButton btnSalir;
        protected DataSet dsDatos;

        /// <summary>The screen's title, also the title of its messages.</summary>
        protected string titulo;

        /// <summary>frmLogin keeps the screen to show it again: closing it by hand only hides it.</summary>
        protected bool ocultarAlCerrar;

        #region Building

        /// <summary>
        /// The usual filter: a label, the text typed (Enter searches) and Buscar after it. anchoEtiqueta 0 leaves
        /// the label's size alone.
        /// </summary>
        protected void CrearFiltro(string etiqueta, int xTexto, int anchoTexto, int anchoEtiqueta = 0)
        {
            this.lblFiltro = new LabelControl();
            this.txtFiltro = new TextEdit();
            this.lblFiltro.Location = new Point(12, 14);
            this.lblFiltro.Name = "lblFiltro";
            if (anchoEtiqueta > 0)
                this.lblFiltro.Size = new Size(anchoEtiqueta, 16);
            this.lblFiltro.Text = etiqueta;
            this.txtFiltro.Location = new Point(xTexto, 11);
            this.txtFiltro.Name = "txtFiltro";
            this.txtFiltro.Size = new Size(anchoTexto, 20);
            this.txtFiltro.TabIndex = 0;
            this.txtFiltro.KeyDown += new KeyEventHandler(this.txtFiltro_KeyDown);
            CrearFiltro(xTexto + anchoTexto + 8, 1, this.lblFiltro, this.txtFiltro);
        }

        /// <summary>A filter panel of the given controls, with Buscar at xBuscar (tab stop tabBuscar).</summary>
        protected void CrearFiltro(int xBuscar, int tabBuscar, params Control[] controles)
        {
            this.pnlFiltro = new PanelControl();
            this.btnBuscar = new SimpleButton();
            this.pnlFiltro.SuspendLayout();
            this.pnlFiltro.Controls.AddRange(controles);
            this.pnlFiltro.Controls.Add(this.btnBuscar);
            this.pnlFiltro.Dock = DockStyle.Top;
            this.pnlFiltro.Name = "pnlFiltro";
            this.btnBuscar.Location = new Point(xBuscar, 8);
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.Size = new Size(90, 26);
            this.btnBuscar.TabIndex = tabBuscar;
            this.btnBuscar.Text = "&Buscar";
            this.btnBuscar.Click += new EventHandler(this.btnBuscar_Click);
        }

        /// <summary>
        /// Builds the grid (gc + sufijo, gv + sufijo), the bottom panel with the given controls and Salir, the
        /// filter panel made before (CrearFiltro), and the form; conGuardar puts a Guardar button on the left that
        /// calls Guardar.
        /// </summary>
        protected void CrearPantalla(string nombre, string titulo, string sufijo, Size tamano, bool editable, bool conGuardar, params Control[] acciones)
        {
            this.titulo = titulo;
            this.gcDatos = new DevExpress.XtraGrid.GridControl();
            this.gvDatos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pnlAcciones = new PanelControl();
            this.btnSalir = new SimpleButton();
            this.pnlAcciones.SuspendLayout();
            this.SuspendLayout();
            this.gcDatos.Dock = DockStyle.Fill;
            this.gcDatos.MainView = this.gvDatos;
            this.gcDatos.Name = "gc" + sufijo;
            this.gcDatos.TabIndex = pnlFiltro == null ? 0 : btnBuscar.TabIndex + 1;
            this.gvDatos.GridControl = this.gcDatos;
            this.gvDatos.Name = "gv" + sufijo;
            this.gvDatos.OptionsBehavior.Editable = editable;
            this.gvDatos.OptionsView.ShowGroupPanel = false;
            int tabSalir = this.gcDatos.TabIndex + 1;
            if (conGuardar)
            {
                this.btnGuardar = new SimpleButton();
                this.btnGuardar.Location = new Point(12, 10);
                this.btnGuardar.Name = "btnGuardar";
                this.btnGuardar.Size = new Size(100, 26);
                this.btnGuardar.TabIndex = tabSalir++;
                this.btnGuardar.Text = "&Guardar";
                this.btnGuardar.Click += new EventHandler(this.btnGuardar_Click);
                this.pnlAcciones.Controls.Add(this.btnGuardar);
            }
            foreach (Control accion in acciones)
                if (!(accion is LabelControl))
                    tabSalir = Math.Max(tabSalir, accion.TabIndex + 1);
            this.pnlAcciones.Controls.AddRange(acciones);
            this.pnlAcciones.Controls.Add(this.btnSalir);
            this.pnlAcciones.Dock = DockStyle.Bottom;
            this.pnlAcciones.Name = "pnlAcciones";
            this.pnlAcciones.Size = new Size(tamano.Width, 48);
            this.btnSalir.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSalir.Location = new Point(tamano.Width - 112, 10);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new Size(100, 26);
            this.btnSalir.TabIndex = tabSalir;
            this.btnSalir.Text = "&Salir";
            this.btnSalir.Click += new EventHandler(this.btnSalir_Click);
            this.CancelButton = this.btnSalir;
            this.ClientSize = tamano;
            this.Controls.Add(this.gcDatos);
            if (pnlFiltro != null)
            {
                this.pnlFiltro.Size = new Size(tamano.Width, 44);
                this.Controls.Add(this.pnlFiltro);
            }
            this.Controls.Add(this.pnlAcciones);
            this.Name = nombre;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = titulo;
            this.FormClosing += new FormClosingEventHandler(this.frmGridBase_FormClosing);
            if (pnlFiltro != null)
                this.pnlFiltro.ResumeLayout(false);
            this.pnlAcciones.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>A label of the bottom panel (y 14: of the filter panel).</summary>
        protected static LabelControl Etiqueta(string nombre, string texto, int x, int ancho = 0, int y = 16)
        {
            LabelControl lbl = new LabelControl();
            lbl.Location = new Point(x, y);
            lbl.Name = nombre;
            if (ancho > 0)
                lbl.Size = new Size(ancho, 16);
            lbl.Text = texto;
            return lbl;
        }

        /// <summary>A text box of the bottom panel.</summary>
        protected static TextEdit Texto(string nombre, int x, int ancho, int tab)
        {
            TextEdit txt = new TextEdit();
            txt.Location = new Point(x, 13);
            txt.Name = nombre;
            txt.Size = new Size(ancho, 20);
            txt.TabIndex = tab;
            return txt;
        }

        /// <summary>A button of the bottom panel.</summary>
        protected static SimpleButton Boton(string nombre, string texto, int x, int ancho, int tab, EventHandler click)
        {
            SimpleButton btn = new SimpleButton();
            btn.Location = new Point(x, 10);
            btn.Name = nombre;
            btn.Size = new Size(ancho, 26);
            btn.TabIndex = tab;
            btn.Text = texto;
            btn.Click += click;
            return btn;
        }

        #endregion

        #region Shared Logic

        /// <summary>Fills the grid; Buscar calls it.</summary>
        protected virtual void LlenarGrid()
        {
        }

        /// <summary>Fills the grid, showing an error under the screen's title.</summary>
        protected void Buscar()
        {
            try
            {
                LlenarGrid();
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, titulo, true);
            }
        }

        /// <summary>Fills the grid with a query of PDV given the text typed (FILTRO) besides the parameters of qp.</summary>
        protected void LlenarPorFiltro(string consulta, QueryParams qp = null)
        {
            if (qp == null)
                qp = new QueryParams();
            qp.AddReplaceParam("FILTRO", Helpers.ObjToStr(txtFiltro.EditValue).Trim().Replace("'", "''"));
            dsDatos = CApp.bll.getDataSet("PDV", consulta, qp);
            gcDatos.DataSource = dsDatos.Tables[0];
        }

        /// <summary>Starts a new search: clears the filter and the list.</summary>
        protected void LimpiarBusqueda()
        {
            txtFiltro.EditValue = null;
            gcDatos.DataSource = null;
            dsDatos = null;
        }

        /// <summary>The focused row; null when none.</summary>
        protected DataRow FilaActual()
        {
            return gvDatos.GetDataRow(gvDatos.FocusedRowHandle);
        }

        /// <summary>The amount typed, when it is a number above zero.</summary>
        protected static bool MontoValido(object valor, out decimal monto)
        {
            return decimal.TryParse(Helpers.ObjToStr(valor), NumberStyles.Number, CultureInfo.CurrentCulture, out monto) && monto > 0;
        }

        /// <summary>The user's open shift; without one it says so and gives false.</summary>
        protected bool JornadaAbierta(out decimal jornada)
        {
            decimal? abierta = Program.Jornada;
            jornada = abierta.GetValueOrDefault();
            if (!abierta.HasValue)
                CApp.ShowMessage("No hay ninguna jornada abierta para el usuario", titulo, true);
            return abierta.HasValue;
        }

        /// <summary>The user, cash register and shift of a movement of the open shift.</summary>
        protected static void ParametrosCaja(QueryParams qp, decimal jornada)
        {
            qp.AddReplaceParam("USUARIO", CApp.usuario);
            qp.AddReplaceParam("CAJA", Program.Caja.Value.ToString(CultureInfo.InvariantCulture));
            qp.AddReplaceParam("JORNADA", jornada.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>The customer (SOCIO) of a NIT; without one it says so and gives null.</summary>
        protected decimal? SocioPorNit(string nit)
        {
            QueryParams qpSocio = new QueryParams();
            qpSocio.AddReplaceParam("NIT", nit.Replace("'", "''"));
            object valor = CApp.bll.GetSingleValue("SocioPorNit", qpSocio, "PDV");
            if (valor == null || valor is DBNull)
            {
                CApp.ShowMessage("No existe un cliente con ese NIT", titulo, true);
                return null;
            }
            return Convert.ToDecimal(valor);
        }

        /// <summary>
        /// Ends the grid's edit and passes each modified row to guardarFila; when every row is saved (guardarFila
        /// gives true) the changes are accepted and true is given. An error is shown under the screen's title.
        /// </summary>
        protected bool GuardarCambios(Func<DataRow, bool> guardarFila)
        {
            try
            {
                gcDatos.BindingContext[dsDatos.Tables[0]].EndCurrentEdit();
                DataTable cambios = dsDatos.Tables[0].GetChanges(DataRowState.Modified);
                if (cambios != null)
                    foreach (DataRow row in cambios.Rows)
                        if (!guardarFila(row))
                            return false;
                dsDatos.AcceptChanges();
                return true;
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, titulo, true);
                return false;
            }
        }

        /// <summary>What Guardar does; the screens with Guardar override it.</summary>
        protected virtual void Guardar()
        {
        }

        #endregion

        #region Window Events

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            Guardar();
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            Buscar();
        }

        /// <summary>Enter in a filter box searches.</summary>
        protected void txtFiltro_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                btnBuscar.PerformClick();
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmGridBase_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (ocultarAlCerrar && e.CloseReason == CloseReason.UserClosing && !Modal)
            {
                e.Cancel = true;
                Program.CloseWindow(this);
            }
        }

        #endregion
    }
}
