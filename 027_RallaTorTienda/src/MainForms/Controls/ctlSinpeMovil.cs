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
    /// records them for the order (or for the documents a receipt pays); when the invoice is made,
    /// frmPayments reads that record (ObtCliente), asks the SINPE service for a token and links the
    /// payment to it.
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

            DsPDV.WMS_PAGO_DOCUMENTOSRow rowPagos = LineaPago.Nueva(f, 37, monto, monto, Rate, Currency, pCurrencyValue);
            if (rowPagos == null) return;

            // The record is kept under the key the invoicing looks it up by: the order, or the
            // documents of the receipt.
            string documento = p_documentos;
            if (documento == null)
                documento = f.DsPedido.WMS_DOCUMENTOS.Count > 0 ? f.DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString() : rowPagos.DOCUMENTO.ToString();

            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("DOCUMENTO", documento.Replace("'", "''"));
            qp.AddReplaceParam("CEDULA", cedula.Replace("'", "''"));
            qp.AddReplaceParam("MONTO", monto.ToString(CultureInfo.InvariantCulture));
            qp.AddReplaceParam("USUARIO", CApp.usuario);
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
