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
    /// Gift card payment. frmPayments reads the card and its balance (FrmNumGiftCard) and hands both
    /// to AgregarPago; the payment line keeps the card number, from which the invoicing redeems the
    /// amount at the gift card service.
    /// </summary>
    public partial class ctlGiftCard : UserControl
    {
        public decimal? OriginalValue;

        public decimal Rate = 1;
        public decimal? Currency;
        public event CancelEventHandler BeforePayWithGiftCard;
        public event EventHandler PayWithGiftCard;

        public ctlGiftCard()
        {
            InitializeComponent();
            CApp.TraducirForm(this);
        }

        private void ctlGiftCard_Load(object sender, EventArgs e)
        {
            Vgc.FocusedRow = rowMONTO;
        }

        /// <summary>
        /// pCurrencyValue: the amount to pay; pSaldo: the card's balance; pTarjeta: the card number.
        /// </summary>
        public void AgregarPago(object sender, decimal pCurrencyValue, decimal pSaldo, string pTarjeta)
        {
            string titulo = catGiftCard.Properties.Caption.ToString();

            if (Helpers.ObjToStr(pTarjeta).Trim() == string.Empty)
            {
                CApp.ShowMessage(CApp.TraducirPalabra("No se ha leído la tarjeta de regalo"), titulo, false);
                return;
            }

            CancelEventArgs ae = new CancelEventArgs();
            if (BeforePayWithGiftCard != null)
                BeforePayWithGiftCard(sender, ae);

            if (ae.Cancel) return;

            decimal monto = pCurrencyValue * Rate;

            if (!LineaPago.MontoValido(monto, OriginalValue, titulo))
            {
                Vgc.FocusedRow = rowMONTO;
                return;
            }

            if (monto > pSaldo)
            {
                CApp.ShowMessage(CApp.TraducirPalabra("El monto a abonar no puede ser mayor al saldo de la tarjeta de regalo") + " " + pSaldo.ToString("n2"), titulo, false);
                Vgc.FocusedRow = rowMONTO;
                return;
            }

            frmPayments f = LineaPago.Pantalla(this);

            DsPDV.WMS_PAGO_DOCUMENTOSRow rowPagos = LineaPago.Nueva(f, (int)PaymentType.GiftCard, monto, monto, Rate, Currency, pCurrencyValue);
            if (rowPagos == null) return;

            rowPagos.TARJETA = pTarjeta.Trim();

            LineaPago.Agregar(f, rowPagos);

            // The screen's handler takes the amount row off the balance row, so both still hold
            // this payment when it runs.
            if (PayWithGiftCard != null)
                PayWithGiftCard(sender, null);
        }

        private void Vgc_FocusedRecordCellChanged(object sender, DevExpress.XtraVerticalGrid.Events.IndexChangedEventArgs e)
        {
            Vgc.ShowEditor();
        }
    }
}
