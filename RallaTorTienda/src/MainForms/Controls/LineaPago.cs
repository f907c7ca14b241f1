using System;
using System.ComponentModel;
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

        /// <summary>
        /// A required value the control captured: when empty, says pMensaje and puts the cursor on
        /// pRow (when given), and true comes back.
        /// </summary>
        public static bool Falta(string pValor, string pMensaje, string pTitulo, DevExpress.XtraVerticalGrid.VGridControl pVgc, DevExpress.XtraVerticalGrid.Rows.BaseRow pRow)
        {
            if (Helpers.ObjToStr(pValor).Trim() != string.Empty) return false;

            CApp.ShowMessage(CApp.TraducirPalabra(pMensaje), pTitulo, false);
            if (pRow != null)
                pVgc.FocusedRow = pRow;
            return true;
        }

        /// <summary>
        /// What a control's AgregarPago does once it has checked what it captured: raises its
        /// before-pay event (a cancel stops), checks the amount in base currency (pMontoMoneda at
        /// pRate; a wrong one puts the cursor on pRowMonto), makes the line of pTipoPago, lets
        /// pLlenar put in what identifies the payment, and adds it. True when the line was added,
        /// for the control to raise its pay event.
        /// </summary>
        public static bool Pagar(Control pControl, object pSender, CancelEventHandler pAntes, string pTitulo, decimal? pLimite,
            DevExpress.XtraVerticalGrid.VGridControl pVgc, DevExpress.XtraVerticalGrid.Rows.BaseRow pRowMonto,
            decimal pTipoPago, decimal pMontoMoneda, decimal pRate, decimal? pCurrency, Action<DsPDV.WMS_PAGO_DOCUMENTOSRow> pLlenar)
        {
            CancelEventArgs ae = new CancelEventArgs();
            if (pAntes != null)
                pAntes(pSender, ae);

            if (ae.Cancel) return false;

            decimal monto = pMontoMoneda * pRate;

            if (!MontoValido(monto, pLimite, pTitulo))
            {
                pVgc.FocusedRow = pRowMonto;
                return false;
            }

            frmPayments f = Pantalla(pControl);

            DsPDV.WMS_PAGO_DOCUMENTOSRow rowPagos = Nueva(f, pTipoPago, monto, monto, pRate, pCurrency, pMontoMoneda);
            if (rowPagos == null) return false;

            pLlenar(rowPagos);

            Agregar(f, rowPagos);
            return true;
        }

        /// <summary>
        /// The catalogues of a payment control that may be paid in another currency (ctlCheck,
        /// ctlCreditCard): the currencies, with the base one shown in pRowMoneda, and the codes of
        /// pDominio (banks, card issuers). The number typed in pNumero takes the pattern pRegex that
        /// the log-in read from the regular expressions, when there is one.
        /// </summary>
        public static void Catalogos(DsPDV pDsPDV, RallaTor.Model.General.CgRefCodes pRefCodes, DevExpress.XtraVerticalGrid.Rows.EditorRow pRowMoneda,
            string pDominio, DevExpress.XtraEditors.Repository.RepositoryItemTextEdit pNumero, string pRegex)
        {
            Helpers.Merge(CApp.bll.getTypedDataSet(pDsPDV.GetType(), pDsPDV.TDA_V_MONEDAS.TableName), pDsPDV);
            pRowMoneda.Properties.Value = CApp.bll.GetSingleValue("MonedaBase", "General");

            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("RV_DOMAIN", pDominio);
            Helpers.Merge(CApp.bll.getTypedDataSet(pRefCodes.GetType(), pRefCodes.DOMAINS.TableName, qp), pRefCodes);

            if (!string.IsNullOrEmpty(pRegex))
            {
                pNumero.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
                pNumero.Mask.EditMask = pRegex;
            }
        }

        /// <summary>
        /// The currency list of the control changed: pRate and pCurrency follow its chosen row, and
        /// true comes back for the control to show the amount again. A value that is not in the list
        /// (or none), or the same currency, leaves them as they are.
        /// </summary>
        public static bool CambiarMoneda(object sender, ref decimal pRate, ref decimal? pCurrency)
        {
            DevExpress.XtraEditors.LookUpEdit l = (DevExpress.XtraEditors.LookUpEdit)sender;
            object factor = l.GetColumnValue("FACTOR");
            object moneda = l.GetColumnValue("MONEDA");
            if (factor == null || factor == DBNull.Value || moneda == null || moneda == DBNull.Value) return false;

            decimal nuevaMoneda = Convert.ToDecimal(moneda);
            if (pCurrency == nuevaMoneda) return false;

            pRate = Convert.ToDecimal(factor);
            pCurrency = nuevaMoneda;
            return true;
        }

        /// <summary>Text of an editor row, trimmed; empty when it holds nothing.</summary>
        public static string Texto(object pValue)
        {
            return Helpers.ObjToStr(pValue).Trim();
        }
    }
}
