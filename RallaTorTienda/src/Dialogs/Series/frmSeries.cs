/*
 * Captures the serials of one line of the billing screen's open order in a grid bound to an
 * in-memory table. Init fills that table from the serials stored for the line, or, when there are
 * none, from the line it comes from. Adding refuses blanks, repeats and more serials than units.
 * Accepting rewrites the line's stored serials from the table, while cancelling stores nothing.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RallaTor.GUI;
using RallaTor.GUI.FormBases;
using RallaTor.Utils;

namespace RallaTor.Tienda.Dialogs.Series
{
    /// <summary>
    /// Captures the serial numbers of one line of the current order, one per unit. A line that comes
    /// from another document (DOCUMENTO_PADRE3, LINEA_PADRE3) starts with the serials of its parent
    /// line. Payment checks later that every line that keeps series has them all (GetCntSeriesLeft).
    /// </summary>
    public partial class frmSeries : frmBase
    {
        private string documento;
        private string linea;
        private int cantidad;
        private readonly DataTable series = new DataTable("SERIES");

        public frmSeries()
        {
            InitializeComponent();
            series.Columns.Add("SERIE", typeof(string));
            gcSeries.DataSource = series;
        }

        /// <summary>
        /// pArgs by position: DESCRIPCION, CANTIDAD, LINEA, SITUACION_SKU, DOCUMENTO_PADRE3,
        /// LINEA_PADRE3 of the focused line.
        /// </summary>
        public override void Init(object[] pArgs)
        {
            base.Init(pArgs);
            // The document is always the order open on the billing screen; pArgs gives only the
            // line.
            documento = Program.FrmMainPos.Order.ToString();
            linea = Helpers.ObjToStr(pArgs[2]);
            // A returned line has a negative quantity; it still takes one serial per unit.
            cantidad = (int)Math.Abs(Convert.ToDecimal(Helpers.Nvl(pArgs[1], 0)));
            lblProducto.Text = Helpers.ObjToStr(pArgs[0]);
            lblCantidad.Text = string.Format("Cantidad: {0}", cantidad);

            // The table outlives each Init, so earlier serials are cleared before loading.
            series.Clear();
            Cargar(documento, linea);
            string padre = Helpers.ObjToStr(pArgs[4]);
            // The parent's serials are used only while the line has none of its own; empty or "0"
            // means no parent.
            if (series.Rows.Count == 0 && padre != "" && padre != "0")
                Cargar(padre, Helpers.ObjToStr(pArgs[5]));
            ActiveControl = txtSerie;
        }

        /// <summary>
        /// Appends to the table without clearing it; a null result or one without tables adds
        /// nothing.
        /// </summary>
        private void Cargar(string pDocumento, string pLinea)
        {
            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("DOCUMENTO", pDocumento);
            qp.AddReplaceParam("LINEA", pLinea);
            DataSet ds = CApp.bll.getDataSet("PDV", "SeriesLinea", qp);
            if (ds != null && ds.Tables.Count > 0)
                foreach (DataRow row in ds.Tables[0].Rows)
                    series.Rows.Add(Helpers.ObjToStr(row["SERIE"]));
        }

        private void btnAgregar_Click(object sender, EventArgs e)
        {
            string serie = txtSerie.Text.Trim();
            if (serie == "")
                return;
            // The count check comes first, so a full line reports that before any repeat.
            if (series.Rows.Count >= cantidad)
            {
                CApp.ShowMessage(string.Format("Ya se ingresaron las {0} series del producto", cantidad), "Series", true);
                return;
            }
            // Single quotes are doubled so that a serial such as O'NEIL does not break the filter
            // expression.
            if (series.Select("SERIE = '" + serie.Replace("'", "''") + "'").Length > 0)
            {
                CApp.ShowMessage("La serie ya fue ingresada", "Series", true);
                return;
            }
            series.Rows.Add(serie);
            txtSerie.Text = "";
            txtSerie.Focus();
        }

        private void txtSerie_KeyDown(object sender, KeyEventArgs e)
        {
            // A scanner ends each serial with Enter.
            if (e.KeyCode == Keys.Enter)
            {
                btnAgregar_Click(sender, e);
                e.Handled = true;
            }
        }

        private void btnQuitar_Click(object sender, EventArgs e)
        {
            DataRow row = gvSeries.GetDataRow(gvSeries.FocusedRowHandle);
            if (row != null)
                series.Rows.Remove(row);
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("DOCUMENTO", documento);
            qp.AddReplaceParam("LINEA", linea);
            // Deleting first and then inserting every row makes serials removed in the grid
            // disappear from storage too; qp is reused and SERIE is replaced on each pass.
            CApp.bll.ExecuteSql("BorrarSeriesLinea", qp, "PDV");
            qp.AddReplaceParam("USUARIO", CApp.usuario);
            foreach (DataRow row in series.Rows)
            {
                qp.AddReplaceParam("SERIE", row["SERIE"].ToString().Replace("'", "''"));
                CApp.bll.ExecuteSql("InsertarSerieLinea", qp, "PDV");
            }
            // A short count only warns; the partial set is already saved and the dialog still
            // returns OK.
            if (series.Rows.Count < cantidad)
                CApp.ShowMessage(string.Format("Faltan {0} series por ingresar", cantidad - series.Rows.Count), "Series", false);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
