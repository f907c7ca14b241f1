namespace RallaTor.Tienda.MainForms.Forms
{
    /// <summary>
    /// The tender whose control is open in frmPayments' payment panel: the number each tender's button
    /// puts in paymentType, and that btnAgregarPago_Click switches on. Most tenders carry their
    /// TIPO_PAGO here (vouchers 6, prompt payment 8, deposit 10, exemption 12, gift card 14,
    /// prepayments 15, points 16, association 31, Credix 32, Monedero Alo 33, CrediCuotas EK 34,
    /// Flexi 35, SINPE Móvil 37, Zunify 40); cash, card, check and transfer are numbered by their
    /// buttons (1, 2, 3, 9), while their payment lines carry TIPO_PAGO 3, 1, 4 and 25.
    /// </summary>
    public enum PaymentType
    {
        Cash = 1,
        CreditCard = 2,
        Check = 3,
        ValesTerceros = 6,
        ProntoPago = 8,
        TransfBank = 9,
        Deposit = 10,
        ExencionImpuesto = 12,
        GiftCard = 14,
        Prepayments = 15,
        Points = 16,
        Asociacion = 31,
        Credix = 32,
        MonederoAlo = 33,
        CredicuotsEk = 34,
        Flexi = 35,
        SinpeMovil = 37,
        Zunify = 40
    }
}
