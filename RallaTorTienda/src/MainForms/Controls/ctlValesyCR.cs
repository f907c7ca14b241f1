/*
 * Lets a cashier pay part or all of a sale with a voucher or gift certificate from inside the host
 * payments form. A voucher number typed in the grid goes to searchVale, which loads it into the
 * form's DsVale, refuses it if already used on this receipt or expired, and fills the amount row.
 * For a certificate tied to a SKU, that amount is the item's price in the current order.
 * AgregarPago then checks the amount, raises the cancellable BeforePayWithNote, and calls Pagar,
 * which may issue a new voucher for the leftover balance and writes the payment line (and, for
 * type "A", a credit note).
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using RallaTor.GUI;
using RallaTor.Model.PDV;
using RallaTor.Tienda.MainForms.Forms;
using RallaTor.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using RallaTor.Tienda.Dialogs.Refunds;
using LBaseGUICtrls_v2;

namespace RallaTor.Tienda.MainForms.Controls {
    public partial class ctlValesyCR : UserControl {
        /// <summary>
        /// Handlers may set Cancel to stop AgregarPago before Pagar is called.
        /// </summary>
        public event CancelEventHandler BeforePayWithNote;
        /// <summary>
        /// Raised once Pagar has returned, with the paid amount (typed amount times Rate) passed as
        /// the sender argument.
        /// </summary>
        public event EventHandler PayWithNote;
        /// <summary>
        /// Amount still due, set by the caller; it caps the amount taken from a voucher. When null,
        /// every comparison against it is false, so nothing is capped.
        /// </summary>
        public decimal? OriginalValue;
        /// <summary>
        /// Factor of the chosen currency; typed amounts are multiplied by it to get base-currency
        /// values, so the default 1 means base currency.
        /// </summary>
        public Decimal Rate = 1;
        /// <summary>
        /// Currency code from the currency lookup; while null, the payment line's MONEDA is left
        /// unset.
        /// </summary>
        public Decimal? Currency;
        /// <summary>
        /// Value usable on the voucher found by searchVale; AgregarPago checks against it and
        /// derives the leftover balance from it.
        /// </summary>
        private decimal? valorOriginalVale;
        /// <summary>
        /// Type of the last found voucher, passed to the gift card dialog; cleared at the start of
        /// each search.
        /// </summary>
        private string tipoVale;

        /// <summary>
        /// Outside design mode, loads the currency table for the lookup and preselects the base
        /// currency read from the "MonedaBase" setting.
        /// </summary>
        public ctlValesyCR() {
            InitializeComponent();
            if (!DesignMode) {
                Helpers.Merge(CApp.bll.getTypedDataSet(dsTienda1.GetType(), dsTienda1.TDA_V_MONEDAS.TableName), dsTienda1);
                rowMoneda.Properties.Value =
                    CApp.bll.GetSingleValue("MonedaBase", "General");
            }
            CApp.TraducirForm(this);
        }

        /// <summary>
        /// Needs the host form to be frmPayments; the caption is the voucher button's text minus
        /// its first 12 characters, so that text must be at least 12 long.
        /// </summary>
        private void ctlValeTercero_Load(object sender, EventArgs e) {
            categoryRow1.Properties.Caption = ((frmPayments)FindForm()).btnVale.Text.Substring(12).Trim();

            Vgc.FocusedRow = rowVALE;
        }

        /// <summary>
        /// Only Enter with a non-blank voucher number starts a lookup.
        /// </summary>
        private void txtVale_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return)
                if (Helpers.ObjToStr(((DevExpress.XtraEditors.TextEdit ) sender).EditValue).Trim() != string.Empty)
                searchVale(((DevExpress.XtraEditors.TextEdit ) sender).EditValue);
        }

        private void searchVale(object pVale) {
            var frm = (frmPayments)FindForm();

            var crit = new QueryParams();
            crit.AddReplaceParam("VALE", pVale.ToString());

            try {
                // Any exception while reading the current order is reported as a credit invoice
                // and stops the search before anything is loaded.
                crit.AddReplaceParam("DOCUMENTO",Program.FrmMainPos.Order.ToString());
            } catch {
                CApp.ShowMessage("No se puede aplicar vales a Facturas de Crédito", "Vales y Certificados de Regalo", true);
                return;
            }
            
            // Cleared first so DOC_VALES[0] is always the voucher just searched.
            frm.DsVale.DOC_VALES.Clear();

            Helpers.Merge(CApp.bll.getTypedDataSet(frm.DsVale.GetType(), frm.DsVale.DOC_VALES.TableName, crit, "FillByValeExceptOrder"), frm.DsVale);

            tipoVale = string.Empty;

            if (frm.DsVale.DOC_VALES.Rows.Count > 0) {
                // A payment line in the current receipt already carrying this voucher number means
                // it was redeemed in this sale.
                if (frm.DsRecibo.WMS_PAGO_DOCUMENTOS.Select("vale = " + pVale).Length != 0)
                    CApp.ShowMessage("El vale ya fue canjeado", "Vales y Certificados de Regalo", true);
                else {
                    DsPDV.DOC_VALESRow toRefund = frm.DsVale.DOC_VALES[0];
                    
                    // A voucher due today is still accepted; only dates before today are refused.
                    if (toRefund.VENCE_EL < DateTime.Today) {
                        CApp.ShowMessage(CApp.TraducirPalabra("La fecha de vencimiento del vale/certificado de regalo fue el ")  + toRefund.VENCE_EL.ToShortDateString(), CApp.TraducirPalabra("Vales y Certificados de Regalo"), false);
                    } else {
                        tipoVale = toRefund.TIPO;
                        decimal monto = toRefund.MONTO;
                        valorOriginalVale = monto;
                        
                        // A SKU-bound certificate is worth the price of that SKU in the current
                        // order, with the amount locked; if the SKU is not in the order, it is
                        // refused.
                        if (toRefund["SKU"] != DBNull.Value) {
                            rowMONTO.Properties.ReadOnly = true;
                            var parameters = new QueryParams();
                            parameters.AddReplaceParam("DOCUMENTO", Program.FrmMainPos.Order.ToString());
                            parameters.AddReplaceParam("SKU", toRefund.SKU.ToString());
                            int existe = Convert.ToInt32(CApp.bll.GetSingleValue("ExisteSkuEnDocumento", parameters, "PDV"));
                            if (existe > 0) {
                                monto = Convert.ToDecimal(CApp.bll.GetSingleValue("PrecioSkuEnDocumento", parameters, "PDV"));
                                valorOriginalVale = monto;
                            } else {
                                CApp.ShowMessage("El producto del certificado de regalo no existe dentro del pedido", "Vales y Certificados de Regalo", true);
                                return;
                            }
                        } else {
                            // Free-amount voucher: the amount is editable and prefilled with the
                            // smaller of voucher value and amount due, e.g. voucher 500 with 320
                            // due gives 320, while valorOriginalVale stays 500.
                            rowMONTO.Properties.ReadOnly = false;
                            if (monto > OriginalValue)
                                monto = OriginalValue.Value;
                            Vgc.FocusedRow = rowMONTO;
                        }
                        rowMONTO.Properties.Value = monto; 
                        rowVALE.Properties.Value = pVale; 
                        // Marked "E" in memory only; Pagar sets "C" once a payment line is
                        // written.
                        frm.DsVale.DOC_VALES[0].ESTADO = "E";
                    }
                }
            } else
                CApp.ShowMessage("El vale no existe o ya fue canjeado", "Vales y Certificados de Regalo", true);
        }

        /// <summary>
        /// Checks run in order: missing amount, amount over the voucher value, BeforePayWithNote,
        /// then zero amount.
        /// </summary>
        public void AgregarPago(object pMonto) {
            if (pMonto == null || pMonto == DBNull.Value || Helpers.ObjToStr(pMonto) == string.Empty) {
                CApp.ShowMessage(CApp.TraducirPalabra("Ingrese número de vale"), categoryRow1.Properties.Caption.ToString(), false);
                Vgc.FocusedRow = rowVALE;
            } else if (Convert.ToDecimal(pMonto) * this.Rate > valorOriginalVale) {
                CApp.ShowMessage(CApp.TraducirPalabra("El monto a canjear no puede ser mayor al monto del vale"), categoryRow1.Properties.Caption.ToString(), false);
                Vgc.FocusedRow = rowMONTO;
            } else {
                var canceler = new CancelEventArgs();
                if (BeforePayWithNote != null) BeforePayWithNote(null, canceler);
                if (canceler.Cancel) return;

                decimal value = Convert.ToDecimal(pMonto);

                // Zero is caught only after BeforePayWithNote handlers have already run.
                if (value == 0) {
                    CApp.ShowMessage(CApp.TraducirPalabra("El monto a abonar debe ser mayor a cero"), categoryRow1.Properties.Caption.ToString(), false);
                    Vgc.FocusedRow = rowVALE;
                } else {
                    // Applied value is the base amount capped at what is due; voucher 500, due
                    // 320, typed 320 at Rate 1 gives 320 applied, 320 paid and a balance of 180.
                    decimal value1 = this.OriginalValue < (value * this.Rate) ? this.OriginalValue.Value : value * this.Rate;
                    decimal pPay = value * this.Rate;
                    // Balance left on the voucher, rounded to two decimals; a positive value makes
                    // Pagar issue a new voucher.
                    decimal num = Math.Round(this.valorOriginalVale.Value - value1, 2);
                    this.Pagar(value1, pPay, this.Rate, this.Currency, value, Helpers.ObjToStr(this.rowVALE.Properties.Value), new decimal?(num));
                    if (this.PayWithNote != null)
                        this.PayWithNote(pPay, null);
                }
            }
        }

        /// <summary>
        /// Needs frmPayments as host; pValue is the base-currency amount applied to the invoice,
        /// pPay the amount tendered, pSaldo the voucher balance left over.
        /// </summary>
        public void Pagar(decimal pValue, decimal pPay, decimal pRate, decimal? pCurrency, decimal pCurrencyValue, string pVale, decimal? pSaldo) {
            var frm = (frmPayments) FindForm();

            // Cancelling the gift card dialog ends the payment with nothing written.
            if (pSaldo > 0) {
                var diag = new dlgGiftCard();
                diag.Init(pSaldo, pVale, tipoVale);
                diag.ShowDialog();

                if (diag.DialogResult != DialogResult.OK) return;

                frm.ValesGenerados.Add((decimal) diag.ValeGenerado);
            }

            // Runs after any new voucher has been issued and added to ValesGenerados. A result of
            // -1 stops before the payment line is written and takes that voucher back.
            if (frm.beforePay(pValue) == -1) {
                // Uses the last entry of ValesGenerados as the voucher just issued, so nothing may
                // be added to that list between issuing and this check.
                if (pSaldo > 0) {
                    decimal generado = frm.ValesGenerados[frm.ValesGenerados.Count - 1];
                    frm.ValesGenerados.Remove(generado);
                    foreach (System.Data.DataRow row in Program.FrmMainPos.DsVale.DOC_VALES.Select("VALE = " + generado))
                        row.Delete();
                }
                return;
            }

            // A payment line needs both a loaded voucher and an invoice; otherwise each missing
            // one is reported.
            if (frm.DsVale.DOC_VALES.Count > 0 && frm.DsFactura.WMS_DOCUMENTOS.Count > 0) {
                // The voucher is marked charged "C" against the invoice and the current user.
                frm.DsVale.DOC_VALES[0].FACTURA_COBRO = frm.DsFactura.WMS_DOCUMENTOS[0].DOCUMENTO;
                frm.DsVale.DOC_VALES[0].MODIFICADO_POR = CApp.usuario;
                frm.DsVale.DOC_VALES[0].ESTADO = "C";
                
                var lpago = frm.DsRecibo.WMS_PAGO_DOCUMENTOS.NewWMS_PAGO_DOCUMENTOSRow();
                lpago.DOCUMENTO = frm.DsRecibo.WMS_DOCUMENTOS[0].DOCUMENTO;

                // Type "A" vouchers become payment type 24 with a credit note when parameter GNCC
                // is unset or "SI"; all others use type 6.
                if (frm.DsVale.DOC_VALES[0].TIPO == "A" && Helpers.Nvl(CApp.GetParam("GNCC"), "SI").ToString() == "SI") {
                    var p = new QueryParams();
                    p.AddReplaceParam("pSKU",CApp.GetParam("SPIC").ToString());
                    lpago.TIPO_PAGO = 24;

                    // The credit note takes a fresh number from the WMS_S_DOCUMENTO sequence and
                    // is linked to the invoice as its parent.
                    decimal ndocumento = Convert.ToDecimal(CApp.GetSecuence("WMS_S_DOCUMENTO"));

                    var nota = frm.dsNotaCredito.WMS_DOCUMENTOS.NewWMS_DOCUMENTOSRow();
                    nota.DOCUMENTO = ndocumento;
                    nota.TIPO_DOCUMENTO = "N";
                    nota.DOCUMENTO_PADRE = frm.DsFactura.WMS_DOCUMENTOS[0].DOCUMENTO;
                    nota.FECHA_EMISION = DateTime.Now;
                    nota.SITUACION = 3;
                    nota.JORNADA = Program.Jornada.Value;
                    nota.CAJA = Program.Caja.Value;
                    nota.SOCIO = frm.DsFactura.WMS_DOCUMENTOS[0].SOCIO;
                    nota.USUARIO1 = frm.DsFactura.WMS_DOCUMENTOS[0].USUARIO1;
                    nota.CREADO_POR = CApp.usuario;
                    nota.TOTAL = pValue;
                    frm.dsNotaCredito.WMS_DOCUMENTOS.AddWMS_DOCUMENTOSRow(nota);

                    var ingreso = frm.dsNotaCredito.WMS_SKUS_X_DOCUMENTO.NewWMS_SKUS_X_DOCUMENTORow();
                    ingreso.DOCUMENTO = ndocumento;
                    ingreso.CANTIDAD = 1;
                    ingreso.LINEA = 1;
                    ingreso.CREADO_POR = CApp.usuario;
                    ingreso.SKU = Convert.ToDecimal(CApp.GetParam("SPIC"));
                    // Price excludes VAT read for the SKU in parameter SPIC; pValue 116 with a
                    // rate of 16 gives 100 and tax 16.
                    ingreso.PRECIO_UNITARIO = pValue / (1 + Convert.ToDecimal((CApp.bll.GetSingleValue("GetIVA", p, "PDV"))) / 100);
                    ingreso.IMPUESTO = pValue - ingreso.PRECIO_UNITARIO;
                    frm.dsNotaCredito.WMS_SKUS_X_DOCUMENTO.AddWMS_SKUS_X_DOCUMENTORow(ingreso);
                } else lpago.TIPO_PAGO = 6;

                var pCri = new QueryParams();
                pCri.AddReplaceParam("DOCUMENTO", frm.DsRecibo.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());

                // Next line from the database plus unsaved rows in the table; next 3 with 2
                // unsaved rows gives 5.
                lpago.LINEA = Convert.ToDecimal(CApp.bll.GetSingleValue("SiguienteLineaPago", pCri, "PDV")) +
                    frm.DsRecibo.WMS_PAGO_DOCUMENTOS.Rows.Count;
                lpago.VALOR = pValue;
                lpago.PAGADO = pPay;
                lpago.TASA_CAMBIO = pRate;
                // The voucher number must convert to a decimal.
                lpago.VALE = Convert.ToDecimal(pVale);
                if (pCurrency.HasValue)
                    lpago.MONEDA = (decimal)pCurrency; 
                lpago.VALOR_MONEDA = pCurrencyValue;
                lpago.FECHA = DateTime.Now;

                frm.DsRecibo.WMS_PAGO_DOCUMENTOS.AddWMS_PAGO_DOCUMENTOSRow(lpago);
            } else {
                if (frm.DsVale.DOC_VALES.Count == 0)
                    CApp.ShowMessage("El vale no fue encontrado", "Cobros y Facturación", true);

                if (frm.DsFactura.WMS_DOCUMENTOS.Count == 0) 
                    CApp.ShowMessage("No se pudo generar la factura", "Cobros y Facturación", true);
            }
        }

        /// <summary>
        /// Reads FACTOR and MONEDA from the selected row and restates the amount due in that
        /// currency, e.g. 200 due at factor 20 shows 10, then returns focus to the voucher row.
        /// </summary>
        private void lueMoneda_EditValueChanged(object sender, EventArgs e) {
            Rate = decimal.Parse(((DevExpress.XtraEditors.LookUpEdit)sender).GetColumnValue("FACTOR").ToString());
            Currency = decimal.Parse(((DevExpress.XtraEditors.LookUpEdit)sender).GetColumnValue("MONEDA").ToString());
            rowMONTO.Properties.Value = OriginalValue / Rate;
            Vgc.FocusedRow = rowVALE;
            Vgc.ShowEditor();
            rowMoneda.Properties.Value = Currency;
        }

        /// <summary>
        /// Enter in the amount row submits whatever is in the editor.
        /// </summary>
        private void txtMonto_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return)
                AgregarPago(((DevExpress.XtraEditors.TextEdit ) sender).EditValue);
        }

        private void txtVale_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) {
        }

        private void txtVale_EditValueChanged(object sender, EventArgs e) {
        }

        /// <summary>
        /// Changing the voucher number clears and locks the amount so a previous voucher's amount
        /// cannot be paid with a new number.
        /// </summary>
        private void Vgc_CellValueChanged(object sender, DevExpress.XtraVerticalGrid.Events.CellValueChangedEventArgs e) {
            if (e.Row.Name == "rowVALE") {
                rowMONTO.Properties.ReadOnly = true;
                rowMONTO.Properties.Value = null;
            }
        }
    }
}
