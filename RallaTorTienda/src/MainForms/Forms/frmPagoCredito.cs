using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using RallaTor.GUI;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms.Forms
{
    /// <summary>
    /// Cobro de Facturas: lists the credit invoices that still have a balance, of the customer (NIT or name)
    /// or invoice number typed, and hands the focused one, in a payment session, to the payment screen
    /// (frmPayments without an order), whose receipt of the open shift lowers the invoice's balance. frmLogin
    /// opens it once, keeps it, and calls Init again each time it comes back; closing it only hides it.
    /// </summary>
    public class frmPagoCredito : frmGridBase
    {
        public frmPagoCredito()
        {
            CrearFiltro("Cliente (NIT o nombre) o factura", 200, 300, 180);
            CrearPantalla("frmPagoCredito", "Cobro de Facturas", "Facturas", new Size(720, 420), false, false,
                Boton("btnCobrar", "&Cobrar", 256, 110, 4, this.btnCobrar_Click));
            pnlAcciones.Name = "pnlCobro";
            ocultarAlCerrar = true;
        }

        /// <summary>Starts a new search: clears the filter and the list.</summary>
        public override void Init(object[] pArgs)
        {
            base.Init(pArgs);
            LimpiarBusqueda();
            txtFiltro.Focus();
        }

        protected override void LlenarGrid()
        {
            LlenarPorFiltro("FacturasCredito");
        }

        private void btnCobrar_Click(object sender, EventArgs e)
        {
            DataRow row = FilaActual();
            if (row == null)
            {
                CApp.ShowMessage("Seleccione la factura a cobrar", "Cobro de Facturas", true);
                return;
            }
            decimal jornada;
            if (!JornadaAbierta(out jornada))
                return;
            decimal? socio = SocioPorNit(Convert.ToString(row["NIT"]));
            if (socio == null)
                return;
            string documento = Convert.ToDecimal(row["DOCUMENTO"]).ToString(CultureInfo.InvariantCulture);
            decimal sesion = Convert.ToDecimal(CApp.GetSequence("TDA_S_SESION_COBRO"));
            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("SESION", sesion.ToString(CultureInfo.InvariantCulture));
            qp.AddReplaceParam("DOCUMENTO", documento);
            CApp.bll.ExecuteSql("FacturaASesionCobro", qp, "PDV");
            using (frmPayments pmt = new frmPayments())
            {
                pmt.Init(new object[] { socio, sesion, documento });
                pmt.ShowDialog(this);
            }
            LlenarGrid();
        }
    }
}
