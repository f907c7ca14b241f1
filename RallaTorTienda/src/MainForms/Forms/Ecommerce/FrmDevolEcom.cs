/*
 * Looks up an order number, lists the invoice lines that can still be returned, and sends a chosen
 * quantity of the focused line into the billing screen's SKU entry as a negative line. The table
 * in lineas is the local record of what remains. Each accepted return lowers or removes its row,
 * so while the form stays open a line cannot be returned beyond what was listed. Buscar must run
 * first, because Devolver does nothing without a loaded table and a focused data row.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using RallaTor.GUI;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms.Forms.Ecommerce
{
    /// <summary>
    /// Return of an e-commerce order (frmMainPOS, F7 when parameter DFCE is "SI"): the number of the
    /// e-commerce order brings the lines of its invoice that are still to return (DetalleDevolEcom);
    /// F12 (or Enter on a line) adds the focused line to the order as a return of the quantity typed
    /// (the billing screen is in refund mode), tied to the invoice line it returns. Esc closes.
    /// </summary>
    public partial class FrmDevolEcom : Form
    {
        /// <summary>
        /// Rows returned by DetalleDevolEcom for the current order. It is null before any search or
        /// when the query gives no table.
        /// </summary>
        private DataTable lineas;

        public FrmDevolEcom()
        {
            InitializeComponent();
            CApp.TraducirForm(this);
        }

        private void Buscar()
        {
            string orden = Helpers.ObjToStr(txtNumOrden.Text).Trim();
            if (orden == string.Empty)
            {
                txtNumOrden.Focus();
                return;
            }
            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("NUMORDEN", Helpers.scm(orden));
            DataSet ds = CApp.bll.getDataSet("PDV", "DetalleDevolEcom", qp);
            // A null DataSet, or one with no tables, leaves the grid empty and shows the same
            // message as an order with no lines.
            lineas = ds != null && ds.Tables.Count > 0 ? ds.Tables[0] : null;
            gcLineas.DataSource = lineas;
            if (lineas == null || lineas.Rows.Count == 0)
            {
                CApp.ShowMessage("La orden no existe o no tiene productos por devolver", "Devolución Ecommerce", true);
                txtNumOrden.Focus();
                txtNumOrden.SelectAll();
                return;
            }
            gcLineas.Focus();
            // Called directly so that the quantity box gets the focused row's remaining amount
            // right after loading. The handler ignores its arguments, so null is fine.
            gvLineas_FocusedRowChanged(null, null);
        }

        private void gvLineas_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Only handles of zero or more are data rows. Otherwise the box keeps its last value.
            if (gvLineas.FocusedRowHandle >= 0)
                txtCantidad.EditValue = Convert.ToDecimal(Helpers.Nvl(gvLineas.GetFocusedRowCellValue("CANTIDAD"), 0));
        }

        private void Devolver()
        {
            if (lineas == null || gvLineas.FocusedRowHandle < 0)
            {
                txtNumOrden.Focus();
                return;
            }
            // Validates the editor so that text still being typed is in EditValue before it is
            // read.
            txtCantidad.DoValidate();
            decimal cantidad = Convert.ToDecimal(Helpers.Nvl(txtCantidad.EditValue, 0m));
            decimal disponible = Convert.ToDecimal(Helpers.Nvl(gvLineas.GetFocusedRowCellValue("CANTIDAD"), 0));
            // Any positive amount up to the remaining quantity passes. With 3 left, 0 or 3.5 are
            // refused, while 2 or 3 are accepted.
            if (cantidad <= 0 || cantidad > disponible)
            {
                CApp.ShowMessage(string.Format(CApp.TraducirPalabra("La cantidad a devolver debe estar entre 1 y {0:n2}"), disponible), "Devolución Ecommerce", false);
                txtCantidad.Focus();
                return;
            }

            DataRow linea = gvLineas.GetDataRow(gvLineas.FocusedRowHandle);
            string codigo = Helpers.ObjToStr(linea["SKU_ALTERNO"]);
            // When the alternate code is empty, the SKU column becomes the code given to the
            // entry.
            if (codigo == string.Empty)
                codigo = Helpers.ObjToStr(linea["SKU"]);
            RallaTor.Tienda.MainForms.Controls.ctlAddSkus entrada = Program.FrmMainPos.pos.ctlAddSkus1;
            // SetNegative is called only while Negative is false, so an entry already in negative
            // mode is left as it is.
            if (!entrada.Negative)
                entrada.SetNegative();
            // The row is changed only when AgregarSku returns true. A false result leaves the
            // listed quantity as it was, so the same line can be tried again.
            if (entrada.AgregarSku(codigo, cantidad, Convert.ToDecimal(Helpers.Nvl(linea["PRECIO"], 0)), null,
                Convert.ToDecimal(linea["DOCUMENTO"]), Convert.ToDecimal(linea["LINEA"])))
            {
                // What is left of the line stays in the list for another return.
                if (cantidad < disponible)
                    linea["CANTIDAD"] = disponible - cantidad;
                else
                    linea.Delete();
                // After Delete, AcceptChanges takes the row out of the table. With 3 left,
                // returning 2 sets CANTIDAD to 1, and returning 3 drops the row.
                lineas.AcceptChanges();
                gcLineas.Refresh();
                // Refills the quantity box for whichever row is focused now.
                gvLineas_FocusedRowChanged(null, null);
            }
        }

        private void txtNumOrden_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                e.Handled = true;
                Buscar();
            }
        }

        private void gcLineas_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter on the grid only moves to the quantity box. The return itself runs on Enter
            // there or on F12.
            if (e.KeyCode == Keys.Enter && e.Modifiers == Keys.None)
            {
                e.Handled = true;
                txtCantidad.Focus();
            }
        }

        private void txtCantidad_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                e.Handled = true;
                Devolver();
            }
        }

        private void FrmDevolEcom_KeyDown(object sender, KeyEventArgs e)
        {
            // Only bare keys are handled. KeyPreview lets this see F12 and Esc whatever control
            // has focus.
            if (e.Modifiers != Keys.None) return;
            if (e.KeyCode == Keys.F12)
            {
                e.Handled = true;
                Devolver();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                Close();
            }
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            Buscar();
        }

        private void btnDevolver_Click(object sender, EventArgs e)
        {
            Devolver();
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
