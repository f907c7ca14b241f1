/*
 * Shows a modal activation dialog for the given merchant, merchant number and terminal, disposes
 * it, and returns whether it closed with OK.
 */
using System.Windows.Forms;


namespace SolveRo
{
    public static class Activation
    {
        public static bool Activate(string _MERCHANT, string _MERCHANTNUMBER, string _TERMINALNUMBER)
        {
            FormActivation FrmActivation = new FormActivation(_MERCHANT, _MERCHANTNUMBER, _TERMINALNUMBER);

            bool bResult = false; 
            bResult = FrmActivation.ShowDialog() == DialogResult.OK;

            FrmActivation.Dispose();

            return bResult;
        }
    }
}
