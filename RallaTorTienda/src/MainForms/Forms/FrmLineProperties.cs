/*
 * Loads the delivery and observation fields of the order line focused on the main sales screen,
 * lets the user edit them and writes them back. Init must run before the dialog is shown, because
 * it captures the order and line keys that the save step reuses. Saving runs one update statement
 * and closes with OK. Cancelling closes without writing anything.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RallaTor.GUI;
using RallaTor.GUI.FormBases;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms.Forms
{
    /// <summary>
    /// The data of the line focused in the order's detail: delivery (to the customer's address and
    /// when) and observations. The caller reloads the order after the dialog closes.
    /// </summary>
    public partial class FrmLineProperties : frmBase
    {
        private string documento;
        private string linea;

        public FrmLineProperties()
        {
            InitializeComponent();
        }

        public void Init()
        {
            documento = Program.FrmMainPos.Order.ToString();
            linea = Helpers.ObjToStr(Program.FrmMainPos.pos.ctlDetail1.bgvDetail.GetFocusedRowCellValue("LINEA"));

            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("DOCUMENTO", documento);
            qp.AddReplaceParam("LINEA", linea);
            DataSet ds = CApp.bll.getDataSet("PDV", "PropiedadesLinea", qp);
            // With no matching row the fields stay blank and Aceptar is disabled, so nothing can
            // be saved for a line that was not found.
            if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
            {
                btnAceptar.Enabled = false;
                return;
            }
            DataRow row = ds.Tables[0].Rows[0];
            lblProducto.Text = string.Format("{0} - {1}", row["SKU"], row["DESCRIPCION"]);
            lblCantidad.Text = string.Format("Cantidad: {0:n2}   Precio: {1:n2}", Helpers.Nvl(row["CANTIDAD"], 0), Helpers.Nvl(row["PRECIO_UNITARIO"], 0));
            // The flag is stored as "S" or "N"; any other value, including null, reads as
            // unchecked.
            chkDomicilio.Checked = Helpers.ObjToStr(row["A_DOMICILIO"]) == "S";
            txtDireccion.Text = Helpers.ObjToStr(row["DIRECCION"]);
            dtFechaEntrega.EditValue = row["FECHA_ENTREGA"] == DBNull.Value ? null : row["FECHA_ENTREGA"];
            txtObservaciones.Text = Helpers.ObjToStr(row["OBSERVACIONES"]);
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            // A blank or space-only address is rejected only when home delivery is checked.
            if (chkDomicilio.Checked && txtDireccion.Text.Trim() == "")
            {
                CApp.ShowMessage("Ingrese la dirección de entrega", "Datos de la Línea", true);
                txtDireccion.Focus();
                return;
            }
            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("DOCUMENTO", documento);
            qp.AddReplaceParam("LINEA", linea);
            qp.AddReplaceParam("A_DOMICILIO", chkDomicilio.Checked ? "S" : "N");
            // Apostrophes are doubled because the values are placed inside quoted SQL text, so
            // "it's" becomes "it''s".
            qp.AddReplaceParam("DIRECCION", txtDireccion.Text.Trim().Replace("'", "''"));
            // A picked date becomes a DATE 'yyyy-MM-dd' literal; a cleared editor yields NULL.
            qp.AddReplaceParam("FECHA_ENTREGA", dtFechaEntrega.EditValue is DateTime
                ? "DATE '" + ((DateTime)dtFechaEntrega.EditValue).ToString("yyyy-MM-dd") + "'" : "NULL");
            qp.AddReplaceParam("OBSERVACIONES", txtObservaciones.Text.Replace("'", "''"));
            CApp.bll.ExecuteSql("ActualizarPropiedadesLinea", qp, "PDV");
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
