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
    /// Payment through Zunify. The control holds the amount to charge for the order; frmPayments
    /// hands it to the Zunify screen (frmZunify), which charges the customer at the Zunify service
    /// and, once the charge is approved, adds the payment here with the reference Zunify gave.
    /// </summary>
    public partial class ctlZunify : UserControl
    {
        public decimal? OriginalValue;

        public decimal Rate = 1;
        public decimal? Currency;
        public String DOC_PEDIDO;
        public event CancelEventHandler BeforePayWithZunify;
        public event EventHandler PayWithZunify;

        /// <summary>p_doc: the order being billed, empty when there is none.</summary>
        public ctlZunify(String p_doc)
        {
            InitializeComponent();

            DOC_PEDIDO = p_doc;
            CApp.TraducirForm(this);
        }

        private void ctlZunify_Load(object sender, EventArgs e)
        {
            rowReferencia.Properties.Value = null;
            Vgc.FocusedRow = rowMONTO;
        }

        /// <summary>
        /// pCurrencyValue: the amount charged; pReferencia: the reference of the approved charge.
        /// </summary>
        public void AgregarPago(object sender, decimal pCurrencyValue, string pReferencia)
        {
            string titulo = catZunify.Properties.Caption.ToString();
            string referencia = Helpers.ObjToStr(pReferencia).Trim();

            if (LineaPago.Falta(referencia, "El cobro de Zunify no tiene referencia de aprobación", titulo, Vgc, null)) return;

            if (!LineaPago.Pagar(this, sender, BeforePayWithZunify, titulo, OriginalValue, Vgc, rowMONTO, (int)PaymentType.Zunify,
                pCurrencyValue, Rate, Currency, rowPagos => rowPagos.AUTORIZACION = referencia))
                return;
            rowReferencia.Properties.Value = referencia;

            if (PayWithZunify != null)
                PayWithZunify(sender, null);
        }

        private void Vgc_FocusedRecordCellChanged(object sender, DevExpress.XtraVerticalGrid.Events.IndexChangedEventArgs e)
        {
            Vgc.ShowEditor();
        }
    }
}
