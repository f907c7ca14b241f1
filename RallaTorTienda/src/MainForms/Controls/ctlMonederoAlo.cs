/*
 * Collects the wallet phone number and authorization in a vertical grid, checks both, and passes
 * the amount to LineaPago.Pagar to record a MonederoAlo payment line. The Return key in
 * txtMonto_KeyDown starts the process. Subscribers can cancel through BeforePayWithMonederoAlo,
 * and PayWithMonederoAlo is raised only when Pagar succeeds. OriginalValue, Rate and Currency are
 * passed through unchanged.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using RallaTor.GUI;
using RallaTor.Model.PDV;
using RallaTor.Tienda.MainForms.Forms;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms.Controls
{
    /// <summary>
    /// Payment from the customer's Alo electronic wallet: the payment is approved in the wallet,
    /// and the cashier enters the wallet's phone number and the authorization given; the payment
    /// line keeps them as its card and its authorization.
    /// </summary>
    public partial class ctlMonederoAlo : UserControl
    {
        public decimal? OriginalValue;

        public decimal Rate = 1;
        public decimal? Currency;
        public event CancelEventHandler BeforePayWithMonederoAlo;
        public event EventHandler PayWithMonederoAlo;

        public ctlMonederoAlo()
        {
            InitializeComponent();
            CApp.TraducirForm(this);
        }

        private void ctlMonederoAlo_Load(object sender, EventArgs e)
        {
            // Focus starts on the phone row, the first field AgregarPago checks.
            Vgc.FocusedRow = rowTelefono;
        }

        public void AgregarPago(object sender, decimal pCurrencyValue)
        {
            string titulo = catMonedero.Properties.Caption.ToString();
            string telefono = LineaPago.Texto(rowTelefono.Properties.Value);
            string autorizacion = LineaPago.Texto(rowAUTORIZACION.Properties.Value);

            // The phone is checked before the authorization, so if both are empty only the phone
            // prompt shows. Either one missing ends the method without a payment.
            if (LineaPago.Falta(telefono, "Ingrese el número de teléfono del monedero", titulo, Vgc, rowTelefono)) return;

            if (LineaPago.Falta(autorizacion, "Ingrese el número de autorización", titulo, Vgc, rowAUTORIZACION)) return;

            // The lambda stores the phone as TARJETA on the new payment row.
            if (LineaPago.Pagar(this, sender, BeforePayWithMonederoAlo, titulo, OriginalValue, Vgc, rowMONTO, (int)PaymentType.MonederoAlo,
                pCurrencyValue, Rate, Currency, rowPagos =>
                {
                    rowPagos.TARJETA = telefono;
                    rowPagos.AUTORIZACION = autorizacion;
                }) && PayWithMonederoAlo != null)
                PayWithMonederoAlo(sender, null);
        }

        private void txtMonto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // The typed value is posted and committed first, so AgregarPago reads current cell
                // values.
                Vgc.PostEditor();
                Vgc.UpdateFocusedRecord();
                AgregarPago(sender, LineaPago.Monto(rowMONTO.Properties.Value));
            }
        }

        private void Vgc_FocusedRecordCellChanged(object sender, DevExpress.XtraVerticalGrid.Events.IndexChangedEventArgs e)
        {
            // The editor opens on every cell change, so the cashier can type without clicking.
            Vgc.ShowEditor();
        }
    }
}
