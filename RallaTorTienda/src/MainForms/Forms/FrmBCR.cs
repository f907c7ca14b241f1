using System;
using System.Windows.Forms;
using RallaTor.GUI;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms.Forms
{
    /// <summary>
    /// A card sale on the Banco de Costa Rica terminal. The cashier charges the amount on the terminal
    /// and records its outcome here: approved (card, authorization and reference of the voucher),
    /// approved and then reversed on the terminal, or denied (with its reason). The caller logs the
    /// outcome under the card transaction id it gives.
    /// </summary>
    public partial class FrmBCR : Form
    {
        private readonly decimal monto;
        private readonly string idTrTarj;

        /// <summary>The terminal approved the sale (also when it was reversed afterwards).</summary>
        public bool exito;

        /// <summary>The approved sale was reversed on the terminal.</summary>
        public bool reversada;

        public string NumTarj = "";
        public string NumAutoriz = "";
        public string NumRef = "";

        /// <summary>Why the sale was denied.</summary>
        public string Motivo = "";

        public FrmBCR(decimal pMonto, string pIdTrTarj)
        {
            InitializeComponent();
            monto = pMonto;
            idTrTarj = pIdTrTarj;
        }

        private void FrmBCR_Load(object sender, EventArgs e)
        {
            lblTransaccion.Text = "Transacción " + idTrTarj;
            lblMontoValor.Text = monto.ToString("n2");
            txtTarjeta.Focus();
        }

        /// <summary>An approval needs the voucher's card, authorization and reference.</summary>
        private bool LeerComprobante()
        {
            NumTarj = Helpers.ObjToStr(txtTarjeta.EditValue).Trim();
            NumAutoriz = Helpers.ObjToStr(txtAutorizacion.EditValue).Trim();
            NumRef = Helpers.ObjToStr(txtReferencia.EditValue).Trim();
            if (NumTarj == "" || NumAutoriz == "" || NumRef == "")
            {
                CApp.ShowMessage("Ingrese la tarjeta, la autorización y la referencia del comprobante", "Banco de Costa Rica", true);
                return false;
            }
            return true;
        }

        private void btnAprobada_Click(object sender, EventArgs e)
        {
            if (!LeerComprobante()) return;
            exito = true;
            reversada = false;
            DialogResult = DialogResult.OK;
        }

        private void btnReversada_Click(object sender, EventArgs e)
        {
            if (!LeerComprobante()) return;
            exito = true;
            reversada = true;
            DialogResult = DialogResult.OK;
        }

        private void btnDenegada_Click(object sender, EventArgs e)
        {
            exito = false;
            reversada = false;
            NumTarj = Helpers.ObjToStr(txtTarjeta.EditValue).Trim();
            NumAutoriz = Helpers.ObjToStr(txtAutorizacion.EditValue).Trim();
            NumRef = Helpers.ObjToStr(txtReferencia.EditValue).Trim();
            Motivo = Helpers.ObjToStr(txtMotivo.EditValue).Trim();
            if (Motivo == "")
                Motivo = "Transacción denegada/cancelada";
            DialogResult = DialogResult.Cancel;
        }

        private void FrmBCR_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F2: btnAprobada_Click(null, null); break;
                case Keys.F3: btnReversada_Click(null, null); break;
                case Keys.Escape: btnDenegada_Click(null, null); break;
            }
        }
    }
}
