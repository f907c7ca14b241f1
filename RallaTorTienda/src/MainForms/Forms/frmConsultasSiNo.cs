/*
 * Shows pPregunta with Sí and No buttons. Each button sets respuesta and the matching
 * DialogResult, then closes the form. Focus starts on No, and No is also the CancelButton, so
 * Enter or Esc answers No.
 */
using System;
using System.Windows.Forms;
using RallaTor.GUI.FormBases;

namespace RallaTor.Tienda.MainForms.Forms
{
    /// <summary>Asks a yes/no question; Respuesta is true when the answer is yes.</summary>
    public partial class frmConsultasSiNo : frmBase
    {
        /// <summary>
        /// Stays false unless Sí is clicked.
        /// </summary>
        private bool respuesta;

        public frmConsultasSiNo(string pPregunta)
        {
            InitializeComponent();
            lblPregunta.Text = pPregunta;
            ActiveControl = btnNo;
        }

        public bool Respuesta
        {
            get { return respuesta; }
        }

        private void btnSi_Click(object sender, EventArgs e)
        {
            respuesta = true;
            DialogResult = DialogResult.Yes;
            Close();
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
            respuesta = false;
            DialogResult = DialogResult.No;
            Close();
        }
    }
}
