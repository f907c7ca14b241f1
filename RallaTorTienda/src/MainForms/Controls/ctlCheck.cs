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
    /// Check payment: the bank, the account and the check number, for customers whose
    /// ACEPTAR_CHEQUE flag lets frmPayments show the check button. The check may be in another
    /// currency; frmPayments can change its rate (F9).
    /// </summary>
    public partial class ctlCheck : UserControl
    {
        public decimal? OriginalValue;

        public decimal Rate = 1;
        public decimal? Currency;
        public event CancelEventHandler BeforePayWithCheck;
        public event EventHandler PayWithCheck;

        public ctlCheck()
        {
            InitializeComponent();

            if (!DesignMode)
            {
                // The check number takes the pattern the log-in read from the regular expressions.
                LineaPago.Catalogos(dsPDV1, cgRefCodes1, rowMONEDA, "BANCOS", txtCheque, Program.regexCheque);
            }
            CApp.TraducirForm(this);
        }

        private void ctlCheck_Load(object sender, EventArgs e)
        {
            Vgc.FocusedRow = rowEMISOR;
        }

        public void AgregarPago(string pAutorizacion)
        {
            string titulo = catCheck.Properties.Caption.ToString();

            if (LineaPago.Falta(pAutorizacion, "Ingrese el número de cheque", titulo, Vgc, rowAUTORIZACION)) return;

            // A check is written for what is owed: no change is given for it. A check payment line
            // carries TIPO_PAGO 4 (PaymentType.Check numbers the screen's button).
            if (LineaPago.Pagar(this, this, BeforePayWithCheck, titulo, OriginalValue, Vgc, rowMONTO, 4,
                LineaPago.Monto(rowMONTO.Properties.Value), Rate, Currency, rowPagos =>
                {
                    // The bank goes in EMISOR, the account in TARJETA and the check number in AUTORIZACION,
                    // the three places a payment line has for what identifies it.
                    string banco = LineaPago.Texto(rowEMISOR.Properties.Value);
                    if (banco != string.Empty)
                        rowPagos.EMISOR = Convert.ToDecimal(banco);
                    rowPagos.TARJETA = LineaPago.Texto(rowCUENTA.Properties.Value);
                    rowPagos.AUTORIZACION = pAutorizacion.Trim();
                }) && PayWithCheck != null)
                PayWithCheck(this, null);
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
