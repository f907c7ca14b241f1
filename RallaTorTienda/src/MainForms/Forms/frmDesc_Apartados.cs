using System;
using System.Windows.Forms;

namespace RallaTor.Tienda.MainForms.Forms
{
    /// <summary>
    /// Asks which discount a layaway gets: the customer's (the dialog ends in OK), the employee's
    /// (empleado) or none (cancelar). Closing it any other way chooses nothing.
    /// </summary>
    public partial class frmDesc_Apartados : Form
    {
        public bool empleado;
        public bool cancelar;

        public frmDesc_Apartados()
        {
            InitializeComponent();
        }

        private void frmDesc_Apartados_Shown(object sender, EventArgs e)
        {
            // The dialog is shown again until a choice is made, so each showing starts with none.
            empleado = false;
            cancelar = false;
        }

        private void btnCliente_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void btnEmpleado_Click(object sender, EventArgs e)
        {
            empleado = true;
            DialogResult = DialogResult.Yes;
        }

        private void btnSinDescuento_Click(object sender, EventArgs e)
        {
            cancelar = true;
            DialogResult = DialogResult.Cancel;
        }

        private void frmDesc_Apartados_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F2: btnCliente_Click(null, null); break;
                case Keys.F3: btnEmpleado_Click(null, null); break;
                case Keys.Escape: btnSinDescuento_Click(null, null); break;
            }
        }
    }
}
