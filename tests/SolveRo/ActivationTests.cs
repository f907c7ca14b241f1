/*
 * Drives the activation screen with an activation code and checks that activation fails with
 * exactly one message box.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using SolveRo;
using Xunit;

namespace Tests.SolveRo
{
    [Collection("SolveRo")]
    public class ActivationTests
    {
        [Fact]
        public void ActivationIsRefused()
        {
            List<string> shown = new List<string>();
            int tries = 0;

            // The handler runs for every form that appears. The first FormActivation gets the code
            // and Process; any later one is cancelled, which ends the loop after the failure.
            // Message box texts are collected and each box is confirmed with OK.
            bool activated = Ui.Run(() => Activation.Activate("TEST STORE", "000900", "0005"), form =>
            {
                if (form is FormActivation && tries++ == 0)
                {
                    Ui.Find<TextBox>(form, "TBxActivationCode").Text = "1234-5678-9012";
                    Ui.Click(form, "BTNProcess");
                }
                else if (form is FormActivation)
                    Ui.Click(form, "BTnCancel");
                else if (form.GetType().Name == "MessageBoxForm")
                {
                    shown.Add(Ui.Text(form));
                    Ui.Answer(form, "OK");
                }
            });

            Assert.False(activated);
            // Exactly one message is shown, and it is the server refusal.
            Assert.Equal(new[] { "Terminal not configured in Server. Activation Failed" }, shown);
        }
    }
}
