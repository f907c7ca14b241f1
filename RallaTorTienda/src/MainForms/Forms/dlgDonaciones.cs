using System;
using System.Data;
using System.Windows.Forms;
using RallaTor.GUI;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms.Forms
{
    /// <summary>
    /// Asks for the beneficiary the customer donates the change to (BeneficiariosDonacion, the
    /// beneficiaries in force). The payment keeps the chosen Beneficiario when the dialog ends in OK.
    /// </summary>
    public partial class dlgDonaciones : Form
    {
        public dlgDonaciones()
        {
            InitializeComponent();
        }

        /// <summary>The beneficiary chosen.</summary>
        public decimal Beneficiario
        {
            get { return Convert.ToDecimal(Helpers.Nvl(lueBeneficiario.EditValue, 0)); }
        }

        private void dlgDonaciones_Load(object sender, EventArgs e)
        {
            DataSet ds = CApp.bll.getDataSet("PDV", "BeneficiariosDonacion", new QueryParams());
            if (ds.Tables.Count > 0)
            {
                lueBeneficiario.Properties.DataSource = ds.Tables[0];
                // With a single beneficiary there is nothing to choose.
                if (ds.Tables[0].Rows.Count == 1)
                    lueBeneficiario.EditValue = ds.Tables[0].Rows[0]["BENEFICIARIO"];
            }
            lueBeneficiario.Focus();
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            if (lueBeneficiario.EditValue == null || lueBeneficiario.EditValue == DBNull.Value)
            {
                CApp.ShowMessage("Seleccione el beneficiario de la donación", "Donación", true);
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void dlgDonaciones_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F12: btnAceptar_Click(null, null); break;
                case Keys.Escape: btnCancelar_Click(null, null); break;
            }
        }
    }
}
