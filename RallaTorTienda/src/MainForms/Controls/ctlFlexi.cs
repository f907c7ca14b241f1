/*
 * Records a Flexi voucher payment. The grid opens on the voucher row, and Enter in the amount
 * editor posts the edit and calls AgregarPago with the amount and the voucher text. AgregarPago
 * trims the voucher and stops when LineaPago.Falta flags it. Otherwise it passes the amount, Rate
 * and Currency to LineaPago.Pagar with a callback that stores the voucher as AUTORIZACION, and
 * raises PayWithFlexi only when Pagar returns true.
 */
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
    /// Payment with a Flexi financing voucher: the cashier enters the number of the voucher the
    /// customer brings, which the payment line keeps as its authorization.
    /// </summary>
    public partial class ctlFlexi : UserControl
    {
        public decimal? OriginalValue;

        public decimal Rate = 1;
        public decimal? Currency;
        public event CancelEventHandler BeforePayWithFlexi;
        public event EventHandler PayWithFlexi;

        public ctlFlexi()
        {
            InitializeComponent();
            CApp.TraducirForm(this);
        }

        private void ctlFlexi_Load(object sender, EventArgs e)
        {
            vGridControl.FocusedRow = rowVoucher;
        }

        /// <summary>pCurrencyValue: the amount; pVoucher: the voucher number.</summary>
        public void AgregarPago(object sender, decimal pCurrencyValue, string pVoucher)
        {
            string titulo = catFlexi.Properties.Caption.ToString();
            // Because of the trim, both the check and the stored authorization see the voucher
            // without surrounding spaces.
            string voucher = Helpers.ObjToStr(pVoucher).Trim();

            if (LineaPago.Falta(voucher, "Ingrese el número de voucher", titulo, vGridControl, rowVoucher)) return;

            if (LineaPago.Pagar(this, sender, BeforePayWithFlexi, titulo, OriginalValue, vGridControl, rowMONTO, (int)PaymentType.Flexi,
                pCurrencyValue, Rate, Currency, rowPagos => rowPagos.AUTORIZACION = voucher)
                && PayWithFlexi != null)
                PayWithFlexi(sender, null);
        }

        private void txtMonto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                vGridControl.PostEditor();
                vGridControl.UpdateFocusedRecord();
                // Here sender is the amount editor, and it becomes the sender for both Pagar and
                // PayWithFlexi.
                AgregarPago(sender, LineaPago.Monto(rowMONTO.Properties.Value), Helpers.ObjToStr(rowVoucher.Properties.Value));
            }
        }

        private void vGridControl_FocusedRecordCellChanged(object sender, DevExpress.XtraVerticalGrid.Events.IndexChangedEventArgs e)
        {
            // Opening the editor whenever the focused cell changes lets the cashier type straight
            // into the next row.
            vGridControl.ShowEditor();
        }
    }
}
