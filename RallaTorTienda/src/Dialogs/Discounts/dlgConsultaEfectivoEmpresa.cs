using System;
using System.Windows.Forms;
using RallaTor.GUI.FormBases;

namespace RallaTor.Tienda.Dialogs.Discounts
{
    /// <summary>
    /// Shows the company cash received for the current order; the caller writes the caption and the
    /// amount (query EfectivoEmpresa) into lblCaption and lblEfectivo.
    /// </summary>
    public partial class dlgConsultaEfectivoEmpresa : frmBase
    {
        public dlgConsultaEfectivoEmpresa()
        {
            InitializeComponent();
        }

        /// <summary>Takes the caption the caller set as the window title and clears the old amount.</summary>
        public void Init()
        {
            Text = lblCaption.Text;
            lblEfectivo.Text = "";
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
