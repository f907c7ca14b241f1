/*
 * Searches warranties by the typed text and shows them in a grid: Buscar or Enter runs the query
 * BuscarGarantias under PDV, and Cerrar closes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RallaTor.GUI;
using RallaTor.GUI.FormBases;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms.Finders
{
    /// <summary>Looks up the warranties issued, by number, serial, invoice or customer name.</summary>
    public partial class frmFindWarranty : frmBase
    {
        public frmFindWarranty()
        {
            InitializeComponent();
            ActiveControl = txtBuscar;
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            string busqueda = txtBuscar.Text.Trim();
            // Blank or spaces-only text runs no query and leaves the grid as it was.
            if (busqueda == "")
            {
                txtBuscar.Focus();
                return;
            }
            QueryParams qp = new QueryParams();
            // The text is upper-cased with each apostrophe doubled, so d'Leon is sent as D''LEON.
            qp.AddReplaceParam("BUSQUEDA", busqueda.ToUpper().Replace("'", "''"));
            DataSet ds = CApp.bll.getDataSet("PDV", "BuscarGarantias", qp);
            // A null set, or one with no tables, counts as no result: the grid is cleared and the
            // message is shown.
            DataTable garantias = ds != null && ds.Tables.Count > 0 ? ds.Tables[0] : null;
            gcGarantias.DataSource = garantias;
            if (garantias == null || garantias.Rows.Count == 0)
                CApp.ShowMessage("No se encontraron garantías", "Consulta de Garantías", false);
        }

        private void txtBuscar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnBuscar_Click(sender, e);
                e.Handled = true;
            }
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
