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
    /// Tax exemption: the taxes of the sale (TotalImpuesto, which frmPayments puts in OriginalValue
    /// and in the amount row) are paid off by the customer's exemption certificate, whose number
    /// the payment line keeps as its authorization. Once applied, the screen offers no second one.
    /// </summary>
    public partial class ctlExencionImpuesto : UserControl
    {
        public decimal? OriginalValue;

        public decimal Rate = 1;
        public decimal? Currency;
        public event CancelEventHandler BeforePayWithExImp;
        public event EventHandler PayWithExImp;

        public ctlExencionImpuesto()
        {
            InitializeComponent();
            CApp.TraducirForm(this);
        }

        private void ctlExencionImpuesto_Load(object sender, EventArgs e)
        {
            Vgc.FocusedRow = rowConstancia;
        }

        /// <summary>pConstancia: the number of the exemption certificate.</summary>
        public void AgregarPago(object pConstancia)
        {
            string titulo = catExencion.Properties.Caption.ToString();
            string constancia = LineaPago.Texto(pConstancia);

            if (constancia == string.Empty)
            {
                CApp.ShowMessage(CApp.TraducirPalabra("Ingrese el número de constancia de exención"), titulo, false);
                Vgc.FocusedRow = rowConstancia;
                return;
            }

            CancelEventArgs ae = new CancelEventArgs();
            if (BeforePayWithExImp != null)
                BeforePayWithExImp(this, ae);

            if (ae.Cancel) return;

            // The amount is the taxes themselves; the row is read-only.
            decimal monto = LineaPago.Monto(rowMONTO.Properties.Value);

            if (!LineaPago.MontoValido(monto * Rate, OriginalValue, titulo))
                return;

            frmPayments f = LineaPago.Pantalla(this);

            DsPDV.WMS_PAGO_DOCUMENTOSRow rowPagos = LineaPago.Nueva(f, (int)PaymentType.ExencionImpuesto, monto * Rate, monto * Rate, Rate, Currency, monto);
            if (rowPagos == null) return;

            rowPagos.AUTORIZACION = constancia;

            LineaPago.Agregar(f, rowPagos);
            f.exencionEfectuada = true;

            if (PayWithExImp != null)
                PayWithExImp(this, null);
        }

        private void txtConstancia_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Vgc.PostEditor();
                Vgc.UpdateFocusedRecord();
                AgregarPago(rowConstancia.Properties.Value);
            }
        }

        private void Vgc_FocusedRecordCellChanged(object sender, DevExpress.XtraVerticalGrid.Events.IndexChangedEventArgs e)
        {
            Vgc.ShowEditor();
        }
    }
}
