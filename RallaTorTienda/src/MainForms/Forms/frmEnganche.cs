/*
 * Prompts for a down payment and validates it against a total. Init stores the total and clears
 * the editor. Aceptar (the button, F12 or Enter) sets DialogResult to OK, which closes a dialog
 * shown with ShowDialog. Cancelar (the button or Esc) sets it to Cancel.
 */
using System;
using System.Windows.Forms;
using RallaTor.GUI;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms.Forms
{
    /// <summary>
    /// Asks for the down payment of an order (Init gives the order total). txtEnganche holds it when
    /// the dialog ends in OK: more than zero and less than the total.
    /// </summary>
    public partial class frmEnganche : Form
    {
        private decimal total;

        public frmEnganche()
        {
            InitializeComponent();
        }

        public void Init(decimal pTotal)
        {
            total = pTotal;
            lblMontoTotal.Text = pTotal.ToString("n2");
            txtEnganche.EditValue = null;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            decimal enganche;
            // ObjToStr turns the editor value into text for TryParse. A missing or unparsable
            // entry is rejected here, and so is a zero or negative one.
            if (!decimal.TryParse(Helpers.ObjToStr(txtEnganche.EditValue), out enganche) || enganche <= 0)
            {
                CApp.ShowMessage("Ingrese el monto del enganche", "Enganche", true);
                txtEnganche.Focus();
                return;
            }
            // With a total of 1,000.00, an entry of 999.99 passes but 1,000.00 is refused.
            if (enganche >= total)
            {
                CApp.ShowMessage("El enganche debe ser menor al total de la factura", "Enganche", true);
                txtEnganche.Focus();
                return;
            }
            // Writes the parsed decimal back, so the caller reads a number from txtEnganche rather
            // than text.
            txtEnganche.EditValue = enganche;
            DialogResult = DialogResult.OK;
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void frmEnganche_KeyDown(object sender, KeyEventArgs e)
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
