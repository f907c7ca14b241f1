/*
 * Collects an activation code from the user, shows this machine's fingerprint, and sends both,
 * with the merchant and terminal identifiers given to the constructor, to
 * Global.ElvotorData.Activation. The call's boolean return and the numeric code it writes back by
 * reference together choose the message shown and the DialogResult the caller receives.
 */
using System;


using System.Windows.Forms;

namespace SolveRo
{
    public partial class FormActivation : Form
    {
        private string MachineID = "";
        /// <summary>
        /// Starts at -1 and is overwritten by reference on each activation call; as a field it
        /// keeps its last value between clicks.
        /// </summary>
        int ACTIVATIONRESULT = -1;

        private string MERCHANT;
        private string MERCHANTNUMBER;
        private string TERMINALNUMBER;

        /// <summary>
        /// The three identifiers are stored unchanged and only used as arguments to the activation
        /// call.
        /// </summary>
        public FormActivation(string _MERCHANT, string _MERCHANTNUMBER, string _TERMINALNUMBER)
        {
            InitializeComponent();
            MERCHANT = _MERCHANT;
            MERCHANTNUMBER = _MERCHANTNUMBER;
            TERMINALNUMBER = _TERMINALNUMBER;
        }

        private void FormActivation_Load(object sender, EventArgs e)
        {
            // The fingerprint is read once at load, so the value shown in the read-only box is the
            // same one later sent for activation.
            MachineID = SOLVERO.Security.FingerPrintClass.Value();                        
            TBxMachineID.Text = MachineID;                        
        }

        private void BTNProcess_Click(object sender, EventArgs e)
        {            
            // Input of only spaces trims to empty, so it gets the blank-code message and no
            // activation call is made.
            if (TBxActivationCode.Text.Trim() != "")            
            {
                if (Global.ElvotorData.Activation(MERCHANT, MERCHANTNUMBER, TERMINALNUMBER, MachineID, TBxActivationCode.Text.Trim(), ref ACTIVATIONRESULT))
                {
                    if (ACTIVATIONRESULT == 1)
                    {
                        MessageBox.Show("Activation Successful");
                    }
                    else
                    {
                        MessageBox.Show("There was an Error on the Activation Procedure");
                        // A true return with any code other than 1 ends with Abort instead of OK.
                        this.DialogResult = DialogResult.Abort;
                        return;
                    }

                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    // After a false return, only code 1 sets OK; every other code just shows its
                    // message, leaving the form open for another attempt.
                    switch (ACTIVATIONRESULT)
                    {
                        case 1:
                            MessageBox.Show("Activation Successful");
                            this.DialogResult = DialogResult.OK;
                            break;
                        case 2:
                            MessageBox.Show("Terminal not configured in Server. Activation Failed");
                            break;
                        case 3:
                            MessageBox.Show("Incorrect ACTIVATION CODE. Activation Failed");
                            break;
                        case 4:
                            MessageBox.Show("Terminal on Invalid Activation Status. Activation Failed");
                            break;
                        case 5:
                            MessageBox.Show("Terminal Already Activated. ACTIVATION DONE");
                            break;
                        case 6:
                            MessageBox.Show("Terminal Already Activated on OTHER MACHINE. ACTIVATION FAILED");
                            break;
                        case 7:
                            MessageBox.Show("MACHINE Already Activated with other Terminal. ACTIVATION FAILED");
                            break;
                        default:
                            MessageBox.Show("There was an Error on the Activation Procedure");
                            break;
                    }
                }
            }
            else
                MessageBox.Show("Activation Code Cannot be Blank");
        }

        private void BTnCancel_Click(object sender, EventArgs e)
        {
            // Cancel gives the caller Abort, the same result as a failed activation above.
            this.DialogResult = DialogResult.Abort;
            this.Close();
        }
    }
}
