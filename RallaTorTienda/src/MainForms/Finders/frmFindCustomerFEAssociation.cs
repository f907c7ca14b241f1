/*
 * Searches customers and returns one: btnBuscar_Click, also run by Enter in the box, sends the
 * trimmed, upper-cased text to the PDV query BuscarSociosAsociacion and binds the first table to
 * the grid. Aceptar or a double click copies the focused row's SOCIO into socio and closes with
 * OK. Init clears the text, the grid and socio, so a reused form starts empty, and Cancel also
 * clears socio.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RallaTor.GUI;
using RallaTor.GUI.FormBases;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms.Finders
{
    /// <summary>
    /// Finds a customer (WMS_SOCIOS) by identification or name for the association discount; Socio
    /// is the chosen customer's number, empty when none was chosen.
    /// </summary>
    public partial class frmFindCustomerFEAssociation : frmBase
    {
        /// <summary>
        /// Set only when a row is accepted, so an empty value means no customer was chosen.
        /// </summary>
        private string socio = "";

        public frmFindCustomerFEAssociation()
        {
            InitializeComponent();
        }

        public string Socio
        {
            get { return socio; }
        }

        public override void Init(object[] pArgs)
        {
            base.Init(pArgs);
            socio = "";
            txtBuscar.Text = "";
            gcClientes.DataSource = null;
            ActiveControl = txtBuscar;
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            string busqueda = txtBuscar.Text.Trim();
            // An empty search runs no query and leaves the earlier results in the grid.
            if (busqueda == "")
            {
                txtBuscar.Focus();
                return;
            }
            QueryParams qp = new QueryParams();
            // Single quotes are doubled: "l'arc" becomes "L''ARC".
            qp.AddReplaceParam("BUSQUEDA", busqueda.ToUpper().Replace("'", "''"));
            DataSet ds = CApp.bll.getDataSet("PDV", "BuscarSociosAsociacion", qp);
            DataTable clientes = ds != null && ds.Tables.Count > 0 ? ds.Tables[0] : null;
            gcClientes.DataSource = clientes;
            // The grid is rebound even when nothing is found, so old results disappear with the
            // message.
            if (clientes == null || clientes.Rows.Count == 0)
                CApp.ShowMessage("No se encontraron clientes", "Búsqueda de Clientes", false);
        }

        private void txtBuscar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnBuscar_Click(sender, e);
                e.Handled = true;
            }
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            object valor = gvClientes.GetFocusedRowCellValue("SOCIO");
            // No focused row, or a row whose SOCIO is null, keeps the form open.
            if (valor == null || valor == DBNull.Value)
            {
                CApp.ShowMessage("Seleccione un cliente", "Búsqueda de Clientes", true);
                return;
            }
            socio = valor.ToString();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            socio = "";
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
