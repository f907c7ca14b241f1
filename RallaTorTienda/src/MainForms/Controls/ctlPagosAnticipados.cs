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
    /// Pays with what the customer paid in advance: the receipts taken as advances (receipts with an
    /// open balance). The control shows the balance still available, and each payment goes into the
    /// receipt's PAGO_ANTICIPADO row, which the billing (PDV.PostData, CobrarPagoAnticipado) takes
    /// off the customer's advances when the invoice is saved.
    /// </summary>
    public partial class ctlPagosAnticipados : UserControl
    {
        public decimal? OriginalValue;

        public decimal Rate = 1;
        public decimal? Currency;
        public event CancelEventHandler BeforePayWithPrepaid;
        public event EventHandler PayWithPrepaid;

        /// <summary>The customer's advance balance when Init read it.</summary>
        private decimal saldoAnticipos;

        public ctlPagosAnticipados()
        {
            InitializeComponent();
            CApp.TraducirForm(this);
        }

        private void ctlPagosAnticipados_Load(object sender, EventArgs e)
        {
            Vgc.FocusedRow = rowMONTO;
        }

        /// <summary>
        /// Reads the advance balance of the customer (SOCIO) and proposes to pay with it the
        /// amount due, or the whole balance when it is less.
        /// </summary>
        public void Init(object pSocio)
        {
            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("SOCIO", Helpers.ObjToStr(pSocio));
            saldoAnticipos = LineaPago.Monto(CApp.bll.GetSingleValue("SaldoAnticiposSocio", qp, "PDV"));

            decimal disponible = Disponible();
            rowSALDO.Properties.Value = disponible;

            if (LineaPago.Monto(rowMONTO.Properties.Value) > disponible)
                rowMONTO.Properties.Value = disponible;

            Vgc.FocusedRow = rowMONTO;
        }

        /// <summary>The advance balance less what this receipt already takes from it.</summary>
        private decimal Disponible()
        {
            frmPayments f = LineaPago.Pantalla(this);
            decimal usado = 0;
            if (f != null && f.DsRecibo.PAGO_ANTICIPADO.Count > 0 && !f.DsRecibo.PAGO_ANTICIPADO[0].IsMONTONull())
                usado = f.DsRecibo.PAGO_ANTICIPADO[0].MONTO;
            return Math.Max(saldoAnticipos - usado, 0);
        }

        public void AgregarPago(object sender, decimal pCurrencyValue)
        {
            string titulo = catAnticipos.Properties.Caption.ToString();

            CancelEventArgs ae = new CancelEventArgs();
            if (BeforePayWithPrepaid != null)
                BeforePayWithPrepaid(sender, ae);

            if (ae.Cancel) return;

            decimal monto = pCurrencyValue * Rate;

            if (!LineaPago.MontoValido(monto, OriginalValue, titulo))
            {
                Vgc.FocusedRow = rowMONTO;
                return;
            }

            if (monto > Disponible())
            {
                CApp.ShowMessage(CApp.TraducirPalabra("El monto a abonar no puede ser mayor al saldo de pagos anticipados del cliente"), titulo, false);
                Vgc.FocusedRow = rowMONTO;
                return;
            }

            frmPayments f = LineaPago.Pantalla(this);

            DsPDV.WMS_PAGO_DOCUMENTOSRow rowPagos = LineaPago.Nueva(f, (int)PaymentType.Prepayments, monto, monto, Rate, Currency, pCurrencyValue);
            if (rowPagos == null) return;

            // The advance is taken from the customer against the invoice. The billing reads only
            // the first PAGO_ANTICIPADO row, so every advance payment of the receipt adds to it.
            if (f.DsRecibo.PAGO_ANTICIPADO.Count == 0)
            {
                DsPDV.PAGO_ANTICIPADORow anticipo = f.DsRecibo.PAGO_ANTICIPADO.NewPAGO_ANTICIPADORow();
                if (f.DsFactura.WMS_DOCUMENTOS.Count > 0)
                    anticipo.FACTURA = f.DsFactura.WMS_DOCUMENTOS[0].DOCUMENTO;
                anticipo.MONTO = monto;
                f.DsRecibo.PAGO_ANTICIPADO.AddPAGO_ANTICIPADORow(anticipo);
            }
            else
            {
                DsPDV.PAGO_ANTICIPADORow anticipo = f.DsRecibo.PAGO_ANTICIPADO[0];
                anticipo.MONTO = (anticipo.IsMONTONull() ? 0 : anticipo.MONTO) + monto;
            }

            LineaPago.Agregar(f, rowPagos);

            if (PayWithPrepaid != null)
                PayWithPrepaid(sender, null);
        }

        private void txtMonto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Vgc.PostEditor();
                Vgc.UpdateFocusedRecord();
                AgregarPago(sender, LineaPago.Monto(rowMONTO.Properties.Value));
            }
        }

        private void Vgc_FocusedRecordCellChanged(object sender, DevExpress.XtraVerticalGrid.Events.IndexChangedEventArgs e)
        {
            Vgc.ShowEditor();
        }
    }
}
