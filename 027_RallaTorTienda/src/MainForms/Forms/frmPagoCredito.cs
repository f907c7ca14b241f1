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
    /// Cobro de Facturas: lists the credit invoices that still have a balance, of the customer (NIT or name)
    /// or invoice number typed, and takes a cash payment of the focused one into a receipt of the open shift
    /// (the invoice's balance goes down by it). frmLogin opens it once, keeps it, and calls Init again each
    /// time it comes back; closing it only hides it.
    /// </summary>
    public class frmPagoCredito : frmGridBase
    {
        private TextEdit txtMonto;

        public frmPagoCredito()
        {
            CrearFiltro("Cliente (NIT o nombre) o factura", 200, 300, 180);
            txtMonto = Texto("txtMonto", 108, 140, 3);
            CrearPantalla("frmPagoCredito", "Cobro de Facturas", "Facturas", new Size(720, 420), false, false,
                Etiqueta("lblMonto", "Monto a cobrar", 12, 90), txtMonto,
                Boton("btnCobrar", "&Cobrar", 256, 110, 4, this.btnCobrar_Click));
            pnlAcciones.Name = "pnlCobro";
            gvDatos.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvFacturas_FocusedRowChanged);
            ocultarAlCerrar = true;
        }

        /// <summary>Starts a new search: clears the filter, the list and the amount.</summary>
        public override void Init(object[] pArgs)
        {
            base.Init(pArgs);
            LimpiarBusqueda();
            txtMonto.EditValue = null;
            txtFiltro.Focus();
        }

        protected override void LlenarGrid()
        {
            LlenarPorFiltro("FacturasCredito");
            MostrarSaldo();
        }

        /// <summary>The amount proposed is the whole balance of the focused invoice.</summary>
        private void MostrarSaldo()
        {
            DataRow row = FilaActual();
            txtMonto.EditValue = row == null ? null : (object)Convert.ToDecimal(row["SALDO"]).ToString("0.00", CultureInfo.CurrentCulture);
        }

        private void gvFacturas_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            MostrarSaldo();
        }

        private void btnCobrar_Click(object sender, EventArgs e)
        {
            DataRow row = FilaActual();
            if (row == null)
            {
                CApp.ShowMessage("Seleccione la factura a cobrar", "Cobro de Facturas", true);
                return;
            }
            decimal monto, jornada;
            if (!MontoValido(txtMonto.EditValue, out monto) || monto > Convert.ToDecimal(row["SALDO"]))
            {
                CApp.ShowMessage("El monto debe ser mayor que cero y no mayor que el saldo de la factura", "Cobro de Facturas", true);
                return;
            }
            if (!JornadaAbierta(out jornada))
                return;
            try
            {
                QueryParams qp = new QueryParams();
                qp.AddReplaceParam("DOCUMENTO", Convert.ToDecimal(row["DOCUMENTO"]).ToString(CultureInfo.InvariantCulture));
                qp.AddReplaceParam("MONTO", monto.ToString(CultureInfo.InvariantCulture));
                ParametrosCaja(qp, jornada);
                CApp.bll.ExecuteSql("CobroFacturaCredito", qp, "PDV");
                CApp.ShowMessage("Cobro registrado", "Cobro de Facturas");
                LlenarGrid();
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "Cobro de Facturas", true);
            }
        }
    }
}
