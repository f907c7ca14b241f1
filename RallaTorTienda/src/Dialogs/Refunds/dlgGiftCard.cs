using System;
using System.Windows.Forms;
using RallaTor.GUI;
using RallaTor.GUI.FormBases;
using RallaTor.Model.PDV;
using RallaTor.Utils;

namespace RallaTor.Tienda.Dialogs.Refunds
{
    /// <summary>
    /// Issues a new voucher for what is left of a voucher or gift certificate that pays only part
    /// of its amount (ctlValesyCR). The new voucher has the type and the expiry of the one it comes
    /// from; it goes with the sale's vouchers (frmMainPOS.DsVale), so that the invoicing saves and
    /// prints it, and cancelling the payment screen voids it again. ValeGenerado is its number.
    /// </summary>
    public partial class dlgGiftCard : frmBase
    {
        /// <summary>The number of the voucher issued, once accepted.</summary>
        public decimal? ValeGenerado;

        private decimal? saldo;
        private string valeOriginal;
        private string tipoVale;

        public dlgGiftCard()
        {
            InitializeComponent();
            CApp.TraducirForm(this);
        }

        /// <summary>
        /// pSaldo: the balance left on the voucher; pVale: the voucher it is left on; pTipo: that
        /// voucher's type.
        /// </summary>
        public void Init(decimal? pSaldo, string pVale, string pTipo)
        {
            saldo = pSaldo;
            valeOriginal = Helpers.ObjToStr(pVale);
            tipoVale = Helpers.ObjToStr(pTipo);
            ValeGenerado = null;

            lblValeOriginal.Text = valeOriginal;
            lblSaldo.Text = saldo.HasValue ? saldo.Value.ToString("n2") : string.Empty;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            if (!saldo.HasValue || saldo.Value <= 0)
            {
                DialogResult = DialogResult.Cancel;
                return;
            }

            // The new voucher keeps the expiry of the original one; a voucher without one expires
            // today.
            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("VALE", Helpers.StringToLong(valeOriginal).ToString());
            object vence = CApp.bll.GetSingleValue("VenceVale", qp, "PDV");

            decimal vale = Convert.ToDecimal(CApp.GetSecuence("WMS_S_VALE"));

            DsPDV.DOC_VALESRow nuevo = Program.FrmMainPos.DsVale.DOC_VALES.NewDOC_VALESRow();
            nuevo.VALE = vale;
            nuevo.VENCE_EL = vence == null || vence == DBNull.Value ? DateTime.Today : Convert.ToDateTime(vence);
            nuevo.TIPO = tipoVale;
            nuevo.MONTO = saldo.Value;
            nuevo.ESTADO = "E";
            nuevo.MODIFICADO_POR = CApp.usuario;
            Program.FrmMainPos.DsVale.DOC_VALES.AddDOC_VALESRow(nuevo);

            ValeGenerado = vale;
            DialogResult = DialogResult.OK;
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
