using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using DevExpress.XtraEditors;
using RallaTor.GUI;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms.Forms
{
    /// <summary>
    /// Pagos Anticipados: lists the prepayments (receipts with no invoice) that still have a balance, of the
    /// customer (NIT or name) typed, and takes a new prepayment in cash from the customer of a NIT into a
    /// receipt of the open shift, whose balance later pays invoices. frmLogin opens it once, keeps it, and
    /// calls Init again each time it comes back; closing it only hides it.
    /// </summary>
    public class frmPagosAnticipados : frmGridBase
    {
        private TextEdit txtNit;
        private TextEdit txtMonto;

        public frmPagosAnticipados()
        {
            CrearFiltro("Cliente (NIT o nombre)", 178, 300, 160);
            txtNit = Texto("txtNit", 46, 140, 3);
            txtMonto = Texto("txtMonto", 240, 120, 4);
            CrearPantalla("frmPagosAnticipados", "Pagos Anticipados", "Pagos", new Size(720, 420), false, false,
                Etiqueta("lblNit", "NIT", 12, 30), txtNit, Etiqueta("lblMonto", "Monto", 196, 40), txtMonto,
                Boton("btnRegistrar", "&Registrar", 368, 110, 5, this.btnRegistrar_Click));
            pnlAcciones.Name = "pnlPago";
            gvDatos.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvPagos_FocusedRowChanged);
            ocultarAlCerrar = true;
        }

        /// <summary>Starts again: clears the filter, the list, the NIT and the amount.</summary>
        public override void Init(object[] pArgs)
        {
            base.Init(pArgs);
            LimpiarBusqueda();
            txtNit.EditValue = null;
            txtMonto.EditValue = null;
            txtFiltro.Focus();
        }

        protected override void LlenarGrid()
        {
            LlenarPorFiltro("PagosAnticipados");
        }

        /// <summary>The NIT of the focused prepayment is proposed for a new one.</summary>
        private void gvPagos_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            DataRow row = FilaActual();
            if (row != null)
                txtNit.EditValue = Helpers.ObjToStr(row["NIT"]);
        }

        private void btnRegistrar_Click(object sender, EventArgs e)
        {
            string nit = Helpers.ObjToStr(txtNit.EditValue).Trim();
            decimal monto, jornada;
            if (!MontoValido(txtMonto.EditValue, out monto))
            {
                CApp.ShowMessage("El monto debe ser mayor que cero", "Pagos Anticipados", true);
                return;
            }
            if (!JornadaAbierta(out jornada))
                return;
            try
            {
                decimal? socio = SocioPorNit(nit);
                if (!socio.HasValue)
                    return;
                QueryParams qp = new QueryParams();
                qp.AddReplaceParam("SOCIO", socio.Value.ToString(CultureInfo.InvariantCulture));
                qp.AddReplaceParam("MONTO", monto.ToString(CultureInfo.InvariantCulture));
                ParametrosCaja(qp, jornada);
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
    }
}
