using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using RallaTor.GUI;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms.Forms
{
    /// <summary>
    /// Anulaciones: lists the invoices of the cashier's open shift (those whose number contains what is typed)
    /// and annuls the focused one after asking (POS_P_ANULAR_FACTURA: situation 11, the user who annulled on its lines,
    /// its vouchers voided; an invoice annulled meanwhile is refused). frmLogin opens
    /// it once, keeps it, and calls Clear each time it comes back; closing it only hides it.
    /// </summary>
    public class frmCancelInvoice : frmGridBase
    {
        public frmCancelInvoice()
        {
            CrearFiltro("Factura", 62, 200);
            CrearPantalla("frmCancelInvoice", "Anulaciones", "Facturas", new Size(720, 420), false, false,
                Boton("btnAnular", "&Anular", 12, 100, 3, this.btnAnular_Click));
            this.Load += new EventHandler(this.frmCancelInvoice_Load);
            ocultarAlCerrar = true;
        }

        /// <summary>Starts again: clears the number typed and lists the shift's invoices.</summary>
        public void Clear()
        {
            LimpiarBusqueda();
            Buscar();
            txtFiltro.Focus();
        }

        private void frmCancelInvoice_Load(object sender, EventArgs e)
        {
            Clear();
        }

        /// <summary>The invoices of the open shift (none without one) whose number contains the text typed.</summary>
        protected override void LlenarGrid()
        {
            decimal? jornada = Program.Jornada;
            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("JORNADA", jornada.HasValue ? jornada.Value.ToString(CultureInfo.InvariantCulture) : "NULL");
            LlenarPorFiltro("FacturasAnular", qp);
        }

        private void btnAnular_Click(object sender, EventArgs e)
        {
            DataRow row = FilaActual();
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
                CApp.bll.ExecuteSql("AnularFacturaCaja", qp, "PDV");
                CApp.ShowMessage("Factura anulada", "Anulaciones");
                LlenarGrid();
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "Anulaciones", true);
            }
        }
    }
}
