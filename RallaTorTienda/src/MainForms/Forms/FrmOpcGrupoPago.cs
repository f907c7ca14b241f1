using System;
using System.Windows.Forms;

namespace RallaTor.Tienda.MainForms.Forms
{
    /// <summary>
    /// Asks for the payment group of an association sale. The group chosen (Ninguno when the dialog
    /// is left) is read from TipoPago; its name is the GRUPO_PAGO the order is marked with and the one
    /// the payment screen enables its tenders by.
    /// </summary>
    public partial class FrmOpcGrupoPago : Form
    {
        /// <summary>The payment groups of the associations.</summary>
        public enum eTipoPago
        {
            Ninguno,
            Comercial,
            Credomatic,
            CreaEMPRESA,
            Contado
        }

        private eTipoPago tipoPago = eTipoPago.Ninguno;

        /// <summary>The group chosen, or Ninguno when the dialog was left without choosing.</summary>
        public eTipoPago TipoPago
        {
            get { return tipoPago; }
        }

        public FrmOpcGrupoPago()
        {
            InitializeComponent();
        }

        private void Elegir(eTipoPago pTipo)
        {
            tipoPago = pTipo;
            DialogResult = DialogResult.OK;
        }

        private void btnComercial_Click(object sender, EventArgs e)
        {
            Elegir(eTipoPago.Comercial);
        }

        private void btnCredomatic_Click(object sender, EventArgs e)
        {
            Elegir(eTipoPago.Credomatic);
        }

        private void btnCreaEmpresa_Click(object sender, EventArgs e)
        {
            Elegir(eTipoPago.CreaEMPRESA);
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            tipoPago = eTipoPago.Ninguno;
            DialogResult = DialogResult.Cancel;
        }

        private void FrmOpcGrupoPago_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F1: btnComercial_Click(null, null); break;
                case Keys.F2: btnCredomatic_Click(null, null); break;
                case Keys.F3: btnCreaEmpresa_Click(null, null); break;
                case Keys.Escape: btnSalir_Click(null, null); break;
            }
        }
    }
}
