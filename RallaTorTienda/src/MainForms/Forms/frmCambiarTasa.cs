using System;
using System.Windows.Forms;
using RallaTor.GUI;

namespace RallaTor.Tienda.MainForms.Forms
{
    /// <summary>
    /// Changes the exchange rate of one payment in a foreign currency: Init shows the rate in use and
    /// NuevaTasa holds the rate the payment is recalculated with when the dialog ends in OK.
    /// </summary>
    public partial class frmCambiarTasa : Form
    {
        public frmCambiarTasa()
        {
            InitializeComponent();
        }

        public void Init(decimal pTasa)
        {
            lblTasa.Text = pTasa.ToString("n4");
            NuevaTasa.Value = pTasa;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            if (NuevaTasa.Value <= 0)
            {
                CApp.ShowMessage("La tasa de cambio debe ser mayor a cero", "Tasa de Cambio", true);
                NuevaTasa.Focus();
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void frmCambiarTasa_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F12:
                case Keys.Enter:
                    btnAceptar_Click(null, null);
                    break;
                case Keys.Escape:
                    btnCancelar_Click(null, null);
                    break;
            }
        }
    }
}
