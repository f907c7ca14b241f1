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
    /// Prompt-payment discount on a credit sale: frmPayments puts the discount the server grants
    /// (TotalProntoPago) in OriginalValue and in the amount row, and the discount is taken as a
    /// payment of that amount. Once taken, the screen offers no second one.
    /// </summary>
    public partial class ctlProntoPago : UserControl
    {
        public decimal? OriginalValue;

        public decimal Rate = 1;
        public decimal? Currency;
        public event CancelEventHandler BeforePayWithPP;
        public event EventHandler PayWithPP;

        public ctlProntoPago()
        {
            InitializeComponent();
            CApp.TraducirForm(this);
        }

        private void ctlProntoPago_Load(object sender, EventArgs e)
        {
            Vgc.FocusedRow = rowMONTO;
        }

        /// <summary>pMonto: the discount as typed in the amount row.</summary>
        public void AgregarPago(string pMonto)
        {
            string titulo = catProntoPago.Properties.Caption.ToString();

            CancelEventArgs ae = new CancelEventArgs();
            if (BeforePayWithPP != null)
                BeforePayWithPP(this, ae);

            if (ae.Cancel) return;

            decimal monto = LineaPago.Monto(pMonto);

            // The discount may be lowered but not raised above what the server granted.
            if (!LineaPago.MontoValido(monto * Rate, OriginalValue, titulo))
            {
                Vgc.FocusedRow = rowMONTO;
                return;
            }

            frmPayments f = LineaPago.Pantalla(this);

            DsPDV.WMS_PAGO_DOCUMENTOSRow rowPagos = LineaPago.Nueva(f, (int)PaymentType.ProntoPago, monto * Rate, monto * Rate, Rate, Currency, monto);
            if (rowPagos == null) return;

            LineaPago.Agregar(f, rowPagos);
            f.prontoPagoEfectuado = true;

            if (PayWithPP != null)
                PayWithPP(this, null);
        }

        private void txtMonto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Vgc.PostEditor();
                Vgc.UpdateFocusedRecord();
                AgregarPago(Helpers.ObjToStr(rowMONTO.Properties.Value));
            }
        }

        private void Vgc_FocusedRecordCellChanged(object sender, DevExpress.XtraVerticalGrid.Events.IndexChangedEventArgs e)
        {
            Vgc.ShowEditor();
        }
    }
}
