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
    /// Card payment. frmPayments fills it from the bank terminal's answer (issuer, card, authorization
    /// and amount) and adds the payment itself, or shows it empty for a charge made on another
    /// terminal, where the cashier types what the voucher says.
    /// </summary>
    public partial class ctlCreditCard : UserControl
    {
        public decimal? OriginalValue;

        public decimal Rate = 1;
        public decimal? Currency;
        public event CancelEventHandler BeforePayWithCreditCard;
        public event EventHandler PayWithCreditCard;

        private readonly bool ingresoManual;

        /// <summary>
        /// pIngresoManual: the cashier enters a transaction that no terminal of this till reported,
        /// so the card number is asked for too.
        /// </summary>
        public ctlCreditCard(bool pIngresoManual)
        {
            InitializeComponent();

            ingresoManual = pIngresoManual;

            if (!DesignMode)
            {
                // The card number takes the pattern the log-in read from the regular expressions.
                LineaPago.Catalogos(dsPDV1, cgRefCodes1, rowMONEDA, "EMISORES TARJETA", txtTarjeta, Program.regexTarjeta);
            }
            CApp.TraducirForm(this);
        }

        public bool IngresoManual
        {
            get { return ingresoManual; }
        }

        /// <summary>
        /// Clears what an earlier card payment left in the control, which frmPayments reuses for
        /// the next one. The amount and the currency are set afterwards by the screen.
        /// </summary>
        public void BeginInit()
        {
            rowEMISOR.Properties.Value = null;
            rowTARJETA.Properties.Value = null;
            rowAUTORIZACION.Properties.Value = null;
        }

        /// <summary>
        /// First card payment of the receipt: the currency row shows the control's currency (the
        /// base currency the screen sets) and the cursor goes to the first row to type.
        /// </summary>
        public void Init()
        {
            if (Currency != null)
                rowMONEDA.Properties.Value = Currency;

            Vgc.FocusedRow = rowEMISOR;
        }

        private void ctlCreditCard_Load(object sender, EventArgs e)
        {
            Vgc.FocusedRow = rowEMISOR;
        }

        public void AgregarPago(string pAutorizacion)
        {
            string titulo = catCreditCard.Properties.Caption.ToString();

            if (LineaPago.Falta(pAutorizacion, "Ingrese el número de autorización", titulo, Vgc, rowAUTORIZACION)) return;

            if (ingresoManual && LineaPago.Falta(LineaPago.Texto(rowTARJETA.Properties.Value), "Ingrese el número de tarjeta", titulo, Vgc, rowTARJETA)) return;

            // A card is charged exactly: no change is given, so the amount may not pass the balance.
            // A card payment line carries TIPO_PAGO 1 (PaymentType.CreditCard numbers the screen's button).
            if (LineaPago.Pagar(this, this, BeforePayWithCreditCard, titulo, OriginalValue, Vgc, rowMONTO, 1,
                LineaPago.Monto(rowMONTO.Properties.Value), Rate, Currency, rowPagos =>
                {
                    string emisor = LineaPago.Texto(rowEMISOR.Properties.Value);
                    if (emisor != string.Empty)
                        rowPagos.EMISOR = Convert.ToDecimal(emisor);
                    rowPagos.TARJETA = LineaPago.Texto(rowTARJETA.Properties.Value);
                    rowPagos.AUTORIZACION = pAutorizacion.Trim();
                }) && PayWithCreditCard != null)
                PayWithCreditCard(this, null);
        }

        public void RecalcularMonto()
        {
            // Shows the balance in the chosen currency, as ctlCash does.
            rowMONTO.Properties.Value = OriginalValue / Rate;
            rowMONEDA.Properties.Value = Currency;

            Vgc.FocusedRow = rowMONTO;
            Vgc.ShowEditor();
        }

        private void lueMoneda_EditValueChanged(object sender, EventArgs e)
        {
            // Rate and Currency follow the chosen row of the currency list.
            if (LineaPago.CambiarMoneda(sender, ref Rate, ref Currency))
                RecalcularMonto();
        }

        private void txtMonto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Vgc.PostEditor();
                Vgc.UpdateFocusedRecord();
                AgregarPago(Helpers.ObjToStr(rowAUTORIZACION.Properties.Value));
            }
        }

        private void Vgc_FocusedRecordCellChanged(object sender, DevExpress.XtraVerticalGrid.Events.IndexChangedEventArgs e)
        {
            Vgc.ShowEditor();
        }
    }
}
