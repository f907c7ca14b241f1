using System;
using System.Globalization;
using System.Windows.Forms;
using RallaTor.GUI;
using RallaTor.Model.PDV;
using RallaTor.Tienda.MainForms.Forms;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms.Controls
{
    /// <summary>
    /// The payment line that a payment control of frmPayments adds to the receipt, built the way
    /// ctlCash builds its own: the receipt's next line, the payment type, the value applied to the
    /// debt (VALOR), what was received in base currency (PAGADO), the rate, the currency and the
    /// amount in that currency. The payment type is the number of TDA_V_TIPOS_PAGO that the screen
    /// shows the control's button for: (int)PaymentType.X for most tenders, while cash, card, check
    /// and transfer lines carry 3, 1, 4 and 25 (their PaymentType numbers the screen's buttons).
    /// </summary>
    internal static class LineaPago
    {
        /// <summary>
        /// The payment screen that hosts the control. Like ctlCash, the control only works placed
        /// in frmPayments' payment panel.
        /// </summary>
        public static frmPayments Pantalla(System.Windows.Forms.Control pControl)
        {
            return (frmPayments)pControl.FindForm();
        }

        /// <summary>
        /// The amount held by an amount row. Null, DBNull and empty or unreadable text count as 0,
        /// which the amount check then refuses.
        /// </summary>
        public static decimal Monto(object pValue)
        {
            if (pValue == null || pValue == DBNull.Value) return 0;
            if (pValue is decimal) return (decimal)pValue;

            decimal monto;
            if (decimal.TryParse(pValue.ToString(), NumberStyles.Number, CultureInfo.CurrentCulture, out monto))
                return monto;
            return 0;
        }

        /// <summary>
        /// Checks an amount in base currency against what may still be paid with the control
        /// (its OriginalValue: the balance, or the discount or tax amount it stands for). A null
        /// limit accepts any positive amount. The limit is compared as shown, rounded to cents.
        /// </summary>
        public static bool MontoValido(decimal pMonto, decimal? pLimite, string pTitulo)
        {
            if (pMonto <= 0)
            {
                CApp.ShowMessage(CApp.TraducirPalabra("El monto a abonar debe ser mayor a cero"), pTitulo, false);
                return false;
            }

            if (pLimite.HasValue && pMonto > Math.Round(pLimite.Value, 2))
            {
                CApp.ShowMessage(CApp.TraducirPalabra("El monto a abonar no puede ser mayor al saldo") + " " + Math.Round(pLimite.Value, 2).ToString("n2"), pTitulo, false);
                return false;
            }

            return true;
        }

        /// <summary>
        /// A new payment line for the receipt of the screen, not yet added, so that the control can
        /// put in what it captured (issuer, card, authorization). The screen's beforePay creates or
        /// updates the receipt first; when it answers -1 there is no line and null comes back.
        /// </summary>
        public static DsPDV.WMS_PAGO_DOCUMENTOSRow Nueva(frmPayments pForm, decimal pTipoPago, decimal pValue, decimal pPay, decimal pRate, decimal? pCurrency, decimal pCurrencyValue)
        {
            if (pForm.beforePay(pValue) == -1) return null;

            DsPDV.WMS_PAGO_DOCUMENTOSRow rowPagos = pForm.DsRecibo.WMS_PAGO_DOCUMENTOS.NewWMS_PAGO_DOCUMENTOSRow();

            rowPagos.DOCUMENTO = pForm.DsRecibo.WMS_DOCUMENTOS[0].DOCUMENTO;
            rowPagos.TIPO_PAGO = pTipoPago;
            QueryParams p = new QueryParams();
            p.AddReplaceParam("DOCUMENTO", pForm.DsRecibo.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
            // As in ctlCash: the server's next line plus the lines still pending in this receipt.
            rowPagos.LINEA = Convert.ToDecimal(CApp.bll.GetSingleValue("SiguienteLineaPago", p, "PDV")) + pForm.DsRecibo.WMS_PAGO_DOCUMENTOS.Rows.Count;
            rowPagos.VALOR = pValue;
            rowPagos.PAGADO = pPay;
            rowPagos.TASA_CAMBIO = pRate;
            if (pCurrency != null)
                rowPagos.MONEDA = (decimal)pCurrency;
            rowPagos.VALOR_MONEDA = pCurrencyValue;
            rowPagos.FECHA = DateTime.Now;

            return rowPagos;
        }

        /// <summary>Adds the line to the receipt, where the screen's payment grid shows it.</summary>
        public static void Agregar(frmPayments pForm, DsPDV.WMS_PAGO_DOCUMENTOSRow pPago)
        {
            pForm.DsRecibo.WMS_PAGO_DOCUMENTOS.AddWMS_PAGO_DOCUMENTOSRow(pPago);
        }

        /// <summary>Text of an editor row, trimmed; empty when it holds nothing.</summary>
        public static string Texto(object pValue)
        {
            return Helpers.ObjToStr(pValue).Trim();
        }
    }
}
