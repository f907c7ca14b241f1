/*
 * Records cash payments, possibly in a foreign currency, into the receipt held by the payments
 * form that hosts this control. The constructors fill the currency lookup and select the base
 * currency. If an order document was given, Load refills the lookup from a club or a regular
 * source, depending on a backend query. Leaving the currency lookup sets Rate and Currency and
 * converts OriginalValue into the amount row. Pressing Enter there runs AgregarPago, which
 * validates the currency for the partner, raises the cancellable BeforePayWithCash, calls Cash to
 * add a payment row and raises PayWithCash.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using RallaTor.GUI; using RallaTor.Utils;
using RallaTor.Model.PDV;

namespace RallaTor.Tienda.MainForms.Controls
{
    public partial class ctlCash : UserControl
    {
        /// <summary>
        /// Amount due in base currency. It caps the recorded VALOR and is divided by Rate to
        /// prefill the amount row; null means no cap.
        /// </summary>
        public decimal? OriginalValue;

        /// <summary>
        /// Factor from the selected currency's FACTOR column, multiplied by the entered amount to
        /// get base currency; 1 leaves amounts unchanged until a currency is chosen.
        /// </summary>
        public decimal Rate = 1;
        /// <summary>
        /// MONEDA key of the selected currency; while null, Cash leaves the payment row's MONEDA
        /// unset.
        /// </summary>
        public decimal? Currency;
        /// <summary>
        /// Order document; when non-empty, Load chooses between the club and the regular currency
        /// list.
        /// </summary>
        public String DOC_PEDIDO;
        /// <summary>
        /// Raised before a payment is recorded; setting Cancel stops AgregarPago with no row added.
        /// </summary>
        public event CancelEventHandler BeforePayWithCash;
        public event EventHandler PayWithCash;

        /// <summary>
        /// Loads the default currency rows into dsPDV1 and preselects the base currency from the
        /// "MonedaBase" setting.
        /// </summary>
        public ctlCash()
        {
            InitializeComponent();

            if (!DesignMode)
            {
                Helpers.Merge(CApp.bll.getTypedDataSet(dsPDV1.GetType(), dsPDV1.TDA_V_MONEDAS.TableName), dsPDV1);
                rowMoneda.Properties.Value = CApp.bll.GetSingleValue("MonedaBase", "General");
            }
            CApp.TraducirForm(this);
        }

        /// <summary>
        /// Same as the parameterless constructor, but keeps p_doc so that Load can refill the
        /// currency list.
        /// </summary>
        public ctlCash(String p_doc)
        {
            InitializeComponent();

            if (!DesignMode)
            {
                DOC_PEDIDO = p_doc;

                Helpers.Merge(CApp.bll.getTypedDataSet(dsPDV1.GetType(), dsPDV1.TDA_V_MONEDAS.TableName), dsPDV1);
                rowMoneda.Properties.Value = CApp.bll.GetSingleValue("MonedaBase", "General");
            }
            CApp.TraducirForm(this);
        }

        private void ctlCash_Load(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(DOC_PEDIDO))
            {
                QueryParams p = new QueryParams();
                p.AddReplaceParam("P_DOCUMENTO", DOC_PEDIDO);
                String _isClub = CApp.bll.GetSingleValue("PLUSCARTPEDIDO", p, "PDV").ToString();
                // Any result other than "0" loads the club currency set; "0" loads the regular
                // set.
                if (_isClub != "0")
                {
                    // Clearing first keeps rows of the earlier list from staying next to the
                    // merged ones.
                    dsPDV1.TDA_V_MONEDAS.Clear();               
                    Helpers.Merge(CApp.bll.getTypedDataSet(dsPDV1.GetType(), dsPDV1.TDA_V_MONEDAS.TableName, "TDA_V_MONEDASCLUB"), dsPDV1);
                    rowMoneda.Properties.Value = CApp.bll.GetSingleValue("MonedaBase", "General");
                }
                else
                {
                    dsPDV1.TDA_V_MONEDAS.Clear();
                    Helpers.Merge(CApp.bll.getTypedDataSet(dsPDV1.GetType(), dsPDV1.TDA_V_MONEDAS.TableName, "DsPDV.TDA_V_MONEDAS"), dsPDV1);
                    rowMoneda.Properties.Value = CApp.bll.GetSingleValue("MonedaBase", "General");
                }
            }

            // Focusing the amount row opens its editor through Vgc_FocusedRecordCellChanged, so
            // the user can type at once.
            Vgc.FocusedRow = rowMONTO;
        }

        /// <summary>
        /// pCurrencyValue is the amount in the selected currency. The partner check runs only when
        /// the main POS form has an order loaded; otherwise the payment is allowed.
        /// </summary>
        public void AgregarPago(object sender, decimal pCurrencyValue)
        {
            Boolean _isValid = false;

            if (Program.FrmMainPos != null && Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS.Count > 0)
            {
                QueryParams p = new QueryParams();
                p.AddReplaceParam("pMONEDA", Currency.ToString());
                p.AddReplaceParam("pSOCIO", Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].SOCIO.ToString());

                String _myRespuesta = CApp.bll.GetSingleValue("POS_F_VALIDA_EFECTIVO", p, "PDV").ToString();

                // A "0" answer rejects the payment: a message is shown and no event fires.
                if (_myRespuesta == "0")
                {
                    //- No es permitido el pago en esa moneda para el socio
                    CApp.ShowMessage("No se permite el pago con esta moneda para este socio", "", true);
                }
                else
                {
                    _isValid = true;
                }
            }
            else
            {
                _isValid = true;
            }

            if (_isValid)
            {

                CancelEventArgs ae = new CancelEventArgs();
                if (BeforePayWithCash != null)
                    BeforePayWithCash(sender, ae);

                if (ae.Cancel) return;

                // A zero amount is refused and focus returns to the amount row.
                if (pCurrencyValue == 0)
                {
                    CApp.ShowMessage(CApp.TraducirPalabra("El monto a abonar debe ser mayor a cero"), catCash.Properties.Caption.ToString(), false);

                    Vgc.FocusedRow = rowMONTO;
                }
                else
                {
                    // Example: Rate 20 and 10 entered give 200; with OriginalValue 150, VALOR is
                    // 150 while PAGADO stays 200. With OriginalValue null the comparison is false,
                    // so VALOR is 200.
                    decimal pValor = OriginalValue < (pCurrencyValue * Rate) && OriginalValue != null ? (decimal)OriginalValue : pCurrencyValue * Rate;

                    Cash(pValor, pCurrencyValue * Rate, Rate, Currency, pCurrencyValue);

                    if (PayWithCash != null)
                        PayWithCash(sender, null);
                }
            }
        }

        private void calcCash_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Valor = Valor final, Pay = Pago recibido en moneda nacional, Currency = Valor del pago en la moneda extranjera
        /// </summary>
        public void Cash(decimal pValue, decimal pPay, decimal pRate, decimal? pCurrency, decimal pCurrencyValue)
        {
            // The control must sit on a frmPayments; a beforePay result of -1 aborts before any
            // row is built.
            RallaTor.Tienda.MainForms.Forms.frmPayments f = ((RallaTor.Tienda.MainForms.Forms.frmPayments)FindForm());

            if (f.beforePay(pValue) == -1) return;

            DsPDV.WMS_PAGO_DOCUMENTOSRow rowPagos = f.DsRecibo.WMS_PAGO_DOCUMENTOS.NewWMS_PAGO_DOCUMENTOSRow();

            rowPagos.DOCUMENTO = f.DsRecibo.WMS_DOCUMENTOS[0].DOCUMENTO;
            rowPagos.TIPO_PAGO = 3;
            QueryParams p = new QueryParams(); p.AddReplaceParam("DOCUMENTO", f.DsRecibo.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
            // The backend's next line plus the rows still pending locally keeps unsaved payments
            // numbered in sequence: a backend 4 with two pending rows gives 6.
            rowPagos.LINEA = Convert.ToDecimal(CApp.bll.GetSingleValue("SiguienteLineaPago", p, "PDV")) + f.DsRecibo.WMS_PAGO_DOCUMENTOS.Rows.Count;
            rowPagos.VALOR = pValue;
            rowPagos.PAGADO = pPay;
            rowPagos.TASA_CAMBIO = pRate;
            if (pCurrency != null)
                rowPagos.MONEDA = (decimal)pCurrency;
            rowPagos.VALOR_MONEDA = pCurrencyValue;
            rowPagos.FECHA = DateTime.Now;

            f.DsRecibo.WMS_PAGO_DOCUMENTOS.AddWMS_PAGO_DOCUMENTOSRow(rowPagos);
        }

        private void Vgc_Click(object sender, EventArgs e)
        {
        }

        private void lueMoneda_EditValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Converts the due amount into the selected currency: OriginalValue 150 at Rate 20 shows
        /// 7.5; a null OriginalValue leaves the amount empty.
        /// </summary>
        public void RecalcularMonto()
        {
            rowMONTO.Properties.Value = OriginalValue / Rate;
            rowMoneda.Properties.Value = Currency;

            Vgc.FocusedRow = rowMONTO;
            Vgc.ShowEditor();
        }

        private void ctlCash_Enter(object sender, EventArgs e)
        {
        }

        private void textEdit1_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void popupContainerControl1_Enter(object sender, EventArgs e)
        {
         
        }

        private void calcCash_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {

        }

        private void lueMoneda_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {

        }

        private void txtMonto_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter submits the typed amount; a null EditValue converts to 0, which AgregarPago
            // then refuses.
            if (e.KeyCode == Keys.Return)
                AgregarPago(sender, Convert.ToDecimal(((DevExpress.XtraEditors.TextEdit)sender).EditValue));
        }

        private void lueMoneda_Popup(object sender, EventArgs e)
        {
        }

        private void Vgc_FocusedRecordCellChanged(object sender, DevExpress.XtraVerticalGrid.Events.IndexChangedEventArgs e)
        {
            // Opening the editor on every cell change lets typing go straight into the focused
            // cell.
            Vgc.ShowEditor();
        }

        private void lueMoneda_Enter(object sender, EventArgs e)
        {
            // Copies the lookup's current value into the currency row on entry.
            DevExpress.XtraEditors.LookUpEdit l = (DevExpress.XtraEditors.LookUpEdit)sender;
            rowMoneda.Properties.Value = l.EditValue;
        }

        private void lueMoneda_Leave(object sender, EventArgs e)
        {
            // Rate and Currency come from the FACTOR and MONEDA columns of the selected row only
            // when the editor loses focus. Until then, or with no row selected, the previous rate applies.
            if (((DevExpress.XtraEditors.LookUpEdit)sender).GetColumnValue("FACTOR") == null || ((DevExpress.XtraEditors.LookUpEdit)sender).GetColumnValue("MONEDA") == null) return;
            Rate = decimal.Parse(((DevExpress.XtraEditors.LookUpEdit)sender).GetColumnValue("FACTOR").ToString());
            Currency = decimal.Parse(((DevExpress.XtraEditors.LookUpEdit)sender).GetColumnValue("MONEDA").ToString());

            // Reconverts the due amount with the new rate and writes Currency back into the
            // currency row.
            RecalcularMonto();
        }
    }
}
