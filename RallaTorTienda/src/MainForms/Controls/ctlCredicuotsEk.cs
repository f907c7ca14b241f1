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
    /// Payment on CrediCuotas EK instalments. The control takes the customer's identification and
    /// the amount and records the purchase under the receipt's reference (ref_sec); when the
    /// invoice is made, frmPayments reads the purchases of that reference (CCREDCUOTSEK) and has
    /// the CrediCuotas service charge each one (Crear_Pago_CREDICUOTSEK).
    /// </summary>
    public partial class ctlCredicuotsEk : UserControl
    {
        public decimal? OriginalValue;

        public decimal Rate = 1;
        public decimal? Currency;
        public event CancelEventHandler BeforePayWithCredCuotsEk;
        public event EventHandler PayWithCredCuotsEk;

        /// <summary>
        /// The reference shared by the CrediCuotas purchases of the current receipt, the key of
        /// CCREDCUOTSEK. Empty until the first one.
        /// </summary>
        public string ref_sec = string.Empty;

        public ctlCredicuotsEk()
        {
            InitializeComponent();
            CApp.TraducirForm(this);
        }

        private void ctlCredicuotsEk_Load(object sender, EventArgs e)
        {
            Vgc.FocusedRow = rowCedula;
        }

        public void AgregarPago(object sender, decimal pCurrencyValue)
        {
            string titulo = catCredicuots.Properties.Caption.ToString();
            string cedula = LineaPago.Texto(rowCedula.Properties.Value);

            if (cedula == string.Empty)
            {
                CApp.ShowMessage(CApp.TraducirPalabra("Ingrese la identificación del cliente"), titulo, false);
                Vgc.FocusedRow = rowCedula;
                return;
            }

            CancelEventArgs ae = new CancelEventArgs();
            if (BeforePayWithCredCuotsEk != null)
                BeforePayWithCredCuotsEk(sender, ae);

            if (ae.Cancel) return;

            decimal monto = pCurrencyValue * Rate;

            if (!LineaPago.MontoValido(monto, OriginalValue, titulo))
            {
                Vgc.FocusedRow = rowMONTO;
                return;
            }

            frmPayments f = LineaPago.Pantalla(this);

            // A receipt without CrediCuotas payments yet starts a new reference; later ones of the
            // same receipt join it, so that the invoicing charges them all.
            if (ref_sec == string.Empty || f.DsRecibo.WMS_PAGO_DOCUMENTOS.Select("TIPO_PAGO = " + (int)PaymentType.CredicuotsEk).Length == 0)
                ref_sec = Helpers.ObjToStr(CApp.GetSecuence("TDA_S_CREDICUOTSEK"));

            DsPDV.WMS_PAGO_DOCUMENTOSRow rowPagos = LineaPago.Nueva(f, (int)PaymentType.CredicuotsEk, monto, monto, Rate, Currency, pCurrencyValue);
            if (rowPagos == null) return;

            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("REFERENCIA", ref_sec);
            qp.AddReplaceParam("IDENTIFICACION", cedula.Replace("'", "''"));
            qp.AddReplaceParam("MONTO", monto.ToString(CultureInfo.InvariantCulture));
            qp.AddReplaceParam("DOCUMENTO", rowPagos.DOCUMENTO.ToString());
            qp.AddReplaceParam("USUARIO", CApp.usuario);
            CApp.bll.ExecuteSql("RegistrarCompraCrediCuotsEk", qp, "PDV");

            rowPagos.TARJETA = cedula;
            rowPagos.AUTORIZACION = ref_sec;

            LineaPago.Agregar(f, rowPagos);

            if (PayWithCredCuotsEk != null)
                PayWithCredCuotsEk(sender, null);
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
