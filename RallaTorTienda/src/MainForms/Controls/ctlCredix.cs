/*
 * Collects a Credix payment through a vertical grid of three rows: identification, authorization
 * and amount. Pressing Enter in the amount editor commits the edit and calls AgregarPago.
 * AgregarPago requires both text fields and then hands the amount, rate and currency to
 * LineaPago.Pagar. It passes a callback that stamps the identification and authorization onto the
 * payment row.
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
    /// Payment with the customer's Credix credit line ("libre compras"): the purchase is approved
    /// by Credix, and the cashier enters the customer's identification and the authorization
    /// given; the payment line keeps them as its card and its authorization.
    /// </summary>
    public partial class ctlCredix : UserControl
    {
        public decimal? OriginalValue;

        public decimal Rate = 1;
        public decimal? Currency;
        public event CancelEventHandler BeforePayWithCredix;
        public event EventHandler PayWithCredix;

        public ctlCredix()
        {
            InitializeComponent();
            CApp.TraducirForm(this);
        }

        private void ctlCredix_Load(object sender, EventArgs e)
        {
            // Focus starts on the identification row, the first value AgregarPago checks.
            Vgc.FocusedRow = rowCedula;
        }

        public void AgregarPago(object sender, decimal pCurrencyValue)
        {
            string titulo = catCredix.Properties.Caption.ToString();
            string cedula = LineaPago.Texto(rowCedula.Properties.Value);
            string autorizacion = LineaPago.Texto(rowAUTORIZACION.Properties.Value);

            // Checks run in row order, so the first blank value ends the call before Pagar is
            // reached.
            if (LineaPago.Falta(cedula, "Ingrese la identificación del cliente", titulo, Vgc, rowCedula)) return;

            if (LineaPago.Falta(autorizacion, "Ingrese el número de autorización", titulo, Vgc, rowAUTORIZACION)) return;

            // PayWithCredix is raised only when Pagar returns true and a handler is attached, with
            // null event args.
            if (LineaPago.Pagar(this, sender, BeforePayWithCredix, titulo, OriginalValue, Vgc, rowMONTO, (int)PaymentType.Credix,
                pCurrencyValue, Rate, Currency, rowPagos =>
                {
                    rowPagos.TARJETA = cedula;
                    rowPagos.AUTORIZACION = autorizacion;
                }) && PayWithCredix != null)
                PayWithCredix(sender, null);
        }

        private void txtMonto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // The typed amount is committed to the row before its Value is read, so the amount
                // passed on is the one just entered.
                Vgc.PostEditor();
                Vgc.UpdateFocusedRecord();
                AgregarPago(sender, LineaPago.Monto(rowMONTO.Properties.Value));
            }
        }

        private void Vgc_FocusedRecordCellChanged(object sender, DevExpress.XtraVerticalGrid.Events.IndexChangedEventArgs e)
        {
            Vgc.ShowEditor();
        }
    }
}
