using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using RallaTor.GUI;
using RallaTor.Model.PDV;
using RallaTor.Tienda.MainForms.Forms;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms.Controls
{
    /// <summary>
    /// Payment by SINPE Móvil. The control takes the payer's identification and the amount and
    /// records them as a pending SINPE payment of the order (or of the documents a receipt pays);
    /// when the invoice is made, frmPayments reads it back (ObtCliente), asks the SINPE service for
    /// a token and links the payment with it.
    /// </summary>
    public partial class ctlSinpeMovil : UserControl
    {
        public decimal? OriginalValue;

        public decimal Rate = 1;
        public decimal? Currency;
        public event CancelEventHandler BeforePayWithSINPE;
        public event EventHandler PayWithSINPE;

        public ctlSinpeMovil()
        {
            InitializeComponent();
            CApp.TraducirForm(this);
        }

        private void ctlSinpeMovil_Load(object sender, EventArgs e)
        {
            Vgc.FocusedRow = rowCedula;
        }

        /// <summary>
        /// pCurrencyValue: the amount; pCedula: the payer's identification; p_documentos: the
        /// documents a receipt pays, or null when the screen bills an order.
        /// </summary>
        public void AgregarPago(object sender, decimal pCurrencyValue, string pCedula, string p_documentos)
        {
            string titulo = catSinpe.Properties.Caption.ToString();
            string cedula = Helpers.ObjToStr(pCedula).Trim();

            if (cedula == string.Empty)
            {
                CApp.ShowMessage(CApp.TraducirPalabra("Ingrese la identificación del cliente"), titulo, false);
                Vgc.FocusedRow = rowCedula;
                return;
            }

            CancelEventArgs ae = new CancelEventArgs();
            if (BeforePayWithSINPE != null)
                BeforePayWithSINPE(sender, ae);

            if (ae.Cancel) return;

            decimal monto = pCurrencyValue * Rate;

            if (!LineaPago.MontoValido(monto, OriginalValue, titulo))
            {
                Vgc.FocusedRow = rowMONTO;
                return;
            }

            frmPayments f = LineaPago.Pantalla(this);

            DsPDV.WMS_PAGO_DOCUMENTOSRow rowPagos = LineaPago.Nueva(f, (int)PaymentType.SinpeMovil, monto, monto, Rate, Currency, pCurrencyValue);
            if (rowPagos == null) return;

            // The payment is recorded, pending, under the key the invoicing looks it up by: the
            // order, or the (first) document of those a receipt pays.
            string documento;
            if (Helpers.ObjToStr(p_documentos).Trim() != string.Empty)
                documento = p_documentos.Split(',')[0].Trim();
            else if (f.DsPedido.WMS_DOCUMENTOS.Count > 0)
                documento = f.DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString();
            else
                documento = rowPagos.DOCUMENTO.ToString();

            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("DOCUMENTO", Helpers.StringToLong(documento).ToString());
            qp.AddReplaceParam("CEDULA", cedula.Replace("'", "''"));
            qp.AddReplaceParam("MONTO", monto.ToString(CultureInfo.InvariantCulture));
            CApp.bll.ExecuteSql("RegistrarPagoSinpe", qp, "PDV");

            rowPagos.TARJETA = cedula;

            LineaPago.Agregar(f, rowPagos);

            if (PayWithSINPE != null)
                PayWithSINPE(sender, null);
        }

        private void Vgc_FocusedRecordCellChanged(object sender, DevExpress.XtraVerticalGrid.Events.IndexChangedEventArgs e)
        {
            Vgc.ShowEditor();
        }
    }
}
