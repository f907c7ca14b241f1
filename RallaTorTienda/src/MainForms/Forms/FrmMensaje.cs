using System;
using System.Windows.Forms;
using RallaTor.GUI;
using RallaTor.GUI.FormBases;

namespace RallaTor.Tienda.MainForms.Forms
{
    /// <summary>
    /// Asks for the authorization PIN before the payment screen opens (parameter PAMP = 1). The PIN is
    /// the password of a user who may bill (module Payments); the dialog closes only with a valid one.
    /// </summary>
    public partial class FrmMensaje : frmBase
    {
        public FrmMensaje()
        {
            InitializeComponent();
            ActiveControl = txtPin;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            if (txtPin.Text != "" && CApp.GetAccessByPassword(CApp.ModulePrefix + "Payments", txtPin.Text))
            {
                DialogResult = DialogResult.OK;
                Close();
                return;
            }
            CApp.ShowMessage("PIN de autorización incorrecto", "PIN de Autorización", true);
            txtPin.Text = "";
            txtPin.Focus();
        }
    }
}
