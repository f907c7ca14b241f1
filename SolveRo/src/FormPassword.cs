/*
 * Modal numeric password prompt: the caller passes the expected password and an admin flag, then
 * reads DialogResult. Key presses are filtered at form level, and each text change is checked:
 * once the typed length reaches the password length, the dialog closes with OK on a match or
 * clears and reports an error.
 */
using System;
using System.Windows.Forms;

namespace SolveRo
{
    public partial class FormPassword : Form
    {
        private string sPassword = "";

        public FormPassword()
        {
            InitializeComponent();
        }

        public FormPassword(string _sPassword, bool bAdmin)
        {
            InitializeComponent();

            sPassword = _sPassword;
            // Replaces the designer's placeholder so entry starts empty.
            TBxLast4.Text = "";

            if (bAdmin)
            {
                LBLLast4.Text = "Administrative Password:";
            }
            else
            {
                LBLLast4.Text = "Merchant Password:";
            }
        }

        private void BTnAbort_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void FormPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ("0123456789".IndexOf(e.KeyChar) == -1)
            {   //Only accept numbers, no letters, symbols etc.
                e.Handled = true;
            }
        }

        private void FormPassword_Load(object sender, EventArgs e)
        {
        }

        private void TBxLast4_TextChanged(object sender, EventArgs e)
        {
            // A four-digit password is compared only when the fourth digit arrives.
            if (TBxLast4.Text.Length != sPassword.Length)
            {
                return;
            }

            if (TBxLast4.Text == sPassword)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                // Clearing raises TextChanged again, which returns at the length check above for a
                // nonempty password.
                TBxLast4.Text = "";
                TBxLast4.Focus();
                LBLLast4.Text = "INCORRECT PASSWORD";
            }
        }

        private void FormPassword_Shown(object sender, EventArgs e)
        {
            TBxLast4.Focus();
        }
    }
}
