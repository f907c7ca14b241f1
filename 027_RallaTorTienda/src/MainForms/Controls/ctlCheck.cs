using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Mask;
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
                Helpers.Merge(CApp.bll.getTypedDataSet(dsPDV1.GetType(), dsPDV1.TDA_V_MONEDAS.TableName), dsPDV1);
                rowMONEDA.Properties.Value = CApp.bll.GetSingleValue("MonedaBase", "General");

                QueryParams qp = new QueryParams();
                qp.AddReplaceParam("RV_DOMAIN", "BANCOS");
                Helpers.Merge(CApp.bll.getTypedDataSet(cgRefCodes1.GetType(), cgRefCodes1.DOMAINS.TableName, qp), cgRefCodes1);

                // The check number takes the pattern the log-in read from the regular expressions.
                if (!string.IsNullOrEmpty(Program.regexCheque))
                {
                    txtCheque.Mask.MaskType = MaskType.RegEx;
                    txtCheque.Mask.EditMask = Program.regexCheque;
                }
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

            if (Helpers.ObjToStr(pAutorizacion).Trim() == string.Empty)
            {
                CApp.ShowMessage(CApp.TraducirPalabra("Ingrese el número de cheque"), titulo, false);
                Vgc.FocusedRow = rowAUTORIZACION;
                return;
            }

            CancelEventArgs ae = new CancelEventArgs();
            if (BeforePayWithCheck != null)
                BeforePayWithCheck(this, ae);

            if (ae.Cancel) return;

            decimal monto = LineaPago.Monto(rowMONTO.Properties.Value);

            // A check is written for what is owed: no change is given for it.
            if (!LineaPago.MontoValido(monto * Rate, OriginalValue, titulo))
            {
                Vgc.FocusedRow = rowMONTO;
                return;
            }

            frmPayments f = LineaPago.Pantalla(this);

            // A check payment line carries TIPO_PAGO 4 (PaymentType.Check numbers the screen's button).
            DsPDV.WMS_PAGO_DOCUMENTOSRow rowPagos = LineaPago.Nueva(f, 4, monto * Rate, monto * Rate, Rate, Currency, monto);
            if (rowPagos == null) return;

            // The bank goes in EMISOR, the account in TARJETA and the check number in AUTORIZACION,
            // the three places a payment line has for what identifies it.
            string banco = LineaPago.Texto(rowEMISOR.Properties.Value);
            if (banco != string.Empty)
                rowPagos.EMISOR = Convert.ToDecimal(banco);
            rowPagos.TARJETA = LineaPago.Texto(rowCUENTA.Properties.Value);
            rowPagos.AUTORIZACION = pAutorizacion.Trim();

            LineaPago.Agregar(f, rowPagos);

            if (PayWithCheck != null)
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
            // Rate and Currency follow the chosen row of the currency list; a value that is not in
            // the list (or none) leaves them as they are.
            DevExpress.XtraEditors.LookUpEdit l = (DevExpress.XtraEditors.LookUpEdit)sender;
            object factor = l.GetColumnValue("FACTOR");
            object moneda = l.GetColumnValue("MONEDA");
            if (factor == null || factor == DBNull.Value || moneda == null || moneda == DBNull.Value) return;

            decimal nuevaMoneda = Convert.ToDecimal(moneda);
            if (Currency == nuevaMoneda) return;

            Rate = Convert.ToDecimal(factor);
            Currency = nuevaMoneda;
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
