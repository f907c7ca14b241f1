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
    /// Payment charged to the customer's association (a payroll or members' credit): frmPayments
    /// checks the customer's available credit and links the order to the customer before showing
    /// it; the cashier types the number of the slip the customer signed, which the payment line
    /// keeps as its authorization.
    /// </summary>
    public partial class ctlAsociaciones : UserControl
    {
        public decimal? OriginalValue;

        public decimal Rate = 1;
        public decimal? Currency;
        public event CancelEventHandler BeforePayWithAsociaciones;
        public event EventHandler PayWithAsociaciones;

        public ctlAsociaciones()
        {
            InitializeComponent();
            CApp.TraducirForm(this);
        }

        private void ctlAsociaciones_Load(object sender, EventArgs e)
        {
            Vgc.FocusedRow = rowBoleta;
        }

        /// <summary>pBoleta: the number of the signed slip.</summary>
        public void AgregarPago(string pBoleta)
        {
            string titulo = catAsociaciones.Properties.Caption.ToString();

            if (LineaPago.Falta(pBoleta, "Ingrese el número de boleta", titulo, Vgc, rowBoleta)) return;

            if (LineaPago.Pagar(this, this, BeforePayWithAsociaciones, titulo, OriginalValue, Vgc, rowMONTO, (int)PaymentType.Asociacion,
                LineaPago.Monto(rowMONTO.Properties.Value), Rate, Currency, rowPagos => rowPagos.AUTORIZACION = pBoleta.Trim())
                && PayWithAsociaciones != null)
                PayWithAsociaciones(this, null);
        }

        private void txtMonto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Vgc.PostEditor();
                Vgc.UpdateFocusedRecord();
                AgregarPago(Helpers.ObjToStr(rowBoleta.Properties.Value));
            }
        }

        private void Vgc_FocusedRecordCellChanged(object sender, DevExpress.XtraVerticalGrid.Events.IndexChangedEventArgs e)
        {
            Vgc.ShowEditor();
        }
    }
}
