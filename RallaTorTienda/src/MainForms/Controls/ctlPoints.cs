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
    /// Payment with loyalty points. frmPayments reads the points card and its points (frmNumTarjeta),
    /// has the server approve the amount (POS_F_APROBACION_PTS) and hands points and card to
    /// AgregarPago; the payment line keeps the card number, and the invoicing redeems the points
    /// at the points service.
    /// </summary>
    public partial class ctlPoints : UserControl
    {
        public decimal? OriginalValue;

        public decimal Rate = 1;
        public decimal? Currency;
        public event CancelEventHandler BeforePayWithPoints;
        public event EventHandler PayWithPoints;

        public ctlPoints()
        {
            InitializeComponent();
            CApp.TraducirForm(this);
        }

        private void ctlPoints_Load(object sender, EventArgs e)
        {
            Vgc.FocusedRow = rowMONTO;
        }

        /// <summary>
        /// pCurrencyValue: the amount to pay; pPuntos: the card's points left; pTarjeta: the card number.
        /// </summary>
        public void AgregarPago(object sender, decimal pCurrencyValue, decimal pPuntos, string pTarjeta)
        {
            string titulo = catPoints.Properties.Caption.ToString();

            if (Helpers.ObjToStr(pTarjeta).Trim() == string.Empty)
            {
                CApp.ShowMessage(CApp.TraducirPalabra("No se ha leído la tarjeta de puntos"), titulo, false);
                return;
            }

            CancelEventArgs ae = new CancelEventArgs();
            if (BeforePayWithPoints != null)
                BeforePayWithPoints(sender, ae);

            if (ae.Cancel) return;

            decimal monto = pCurrencyValue * Rate;

            if (!LineaPago.MontoValido(monto, OriginalValue, titulo))
            {
                Vgc.FocusedRow = rowMONTO;
                return;
            }

            // The points are checked against the amount by the server before this is called and
            // again, through the points factor, when the invoice is made; here only a card without
            // points is refused.
            if (pPuntos <= 0)
            {
                CApp.ShowMessage(CApp.TraducirPalabra("La tarjeta no tiene puntos disponibles"), titulo, false);
                return;
            }

            frmPayments f = LineaPago.Pantalla(this);

            DsPDV.WMS_PAGO_DOCUMENTOSRow rowPagos = LineaPago.Nueva(f, (int)PaymentType.Points, monto, monto, Rate, Currency, pCurrencyValue);
            if (rowPagos == null) return;

            rowPagos.TARJETA = pTarjeta.Trim();

            LineaPago.Agregar(f, rowPagos);

            // The screen's handler takes the amount row off the balance row, so both still hold
            // this payment when it runs.
            if (PayWithPoints != null)
                PayWithPoints(sender, null);
        }

        private void Vgc_FocusedRecordCellChanged(object sender, DevExpress.XtraVerticalGrid.Events.IndexChangedEventArgs e)
        {
            Vgc.ShowEditor();
        }
    }
}
