/*
 * Settles a terminal's batch through the terminal screen and checks totals, the printout, the
 * journal and the batch number. SettleOnScreen returns a form handler that clicks one step of a
 * fixed button sequence each time POSMain appears, and passes any other form to the terminal's
 * dialog answerer. Sale runs one approved card sale. A second test stops the host first, so
 * settlement gets no answer and further sales are blocked. A third opens the stand-alone screen
 * and reads its header display.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SolveRo;
using Xunit;

namespace Tests.SolveRo
{
    [Collection("SolveRo")]
    public class BatchTests
    {
        /// <summary>On the terminal screen: batch page, totals, batch close, settle, then close the screen.</summary>
        private static Action<Form> SettleOnScreen(Terminal terminal, Action<string> totalsShown)
        {
            // Each appearance of POSMain advances one entry, so the screen is expected to come up
            // once per step in this order.
            string[] steps = { "BTnBatch", "BTnBatchTotals", "BTnBatchClose", "BTnSettle", "BTNClose" };
            int step = 0;
            // Answer with an empty card and expiry only confirms result dialogs and message boxes,
            // since no card dialog is expected here.
            Action<Form> dialogs = terminal.Answer("", "");
            return form =>
            {
                if (!(form is POSMain))
                {
                    dialogs(form);
                    return;
                }
                // At step 2 the totals button was clicked on the previous appearance, so the
                // display holds the batch totals just before batch close is clicked.
                if (step == 2)
                    totalsShown(Ui.Find<Label>(form, "LBlDisplay").Text);
                Ui.Click(form, steps[step++]);
            };
        }

        private static void Sale(Terminal terminal, double amount)
        {
            string masked = "", autId = "";
            bool approved = false;
            // The card is a Visa number expiring 12/30. The sale has to return true or the setup
            // fails.
            Assert.True(terminal.Transaction("S", amount, "4111111111111111", "1230", ref masked, ref autId, ref approved));
        }

        [Fact]
        public void BatchTotalsAndSettlementCloseTheBatch()
        {
            using (Terminal terminal = new Terminal("0006"))
            {
                Sale(terminal, 100.00);
                Sale(terminal, 25.50);
                string totals = "";

                Assert.True(Ui.Run(() => new GenericRetail().ProcessSettlement(terminal.Merchant, terminal.MerchantNumber, terminal.TerminalNumber, 1),
                    SettleOnScreen(terminal, text => totals = text)));

                // Two sales, 100.00 + 25.50 = 125.50, appear as a count of 002 on the totals
                // display.
                Assert.Contains("(002) SALES           125.50", totals);
                Assert.Contains("TEST BANK\nSETTLEMENT COMPLETED", terminal.Shown.Last());
                Assert.Contains("SETTLEMENT REPORT", terminal.Printout);
                Assert.Contains("SALES            2  $ 125.50", terminal.Printout);
                // After settlement, the batch is no longer pending, the journal is empty and the
                // batch number has moved on to 000002.
                Assert.False(Global.ElvotorData.BatchPending(terminal.Merchant, terminal.MerchantNumber, terminal.TerminalNumber));
                Assert.Empty(terminal.Journal());
                string batch = "";
                Global.ElvotorData.CurrentBatch(terminal.Merchant, terminal.MerchantNumber, terminal.TerminalNumber, 1, ref batch);
                Assert.Equal("000002", batch);
            }
        }

        [Fact]
        public void UnansweredSettlementLeavesTheBatchPendingAndStopsSales()
        {
            using (Terminal terminal = new Terminal("0007"))
            {
                Sale(terminal, 100.00);
                // Stopping the host before settlement means the settlement request gets no reply.
                terminal.Host.Stop();

                Ui.Run(() => new GenericRetail().ProcessSettlement(terminal.Merchant, terminal.MerchantNumber, terminal.TerminalNumber, 1),
                    SettleOnScreen(terminal, text => { }));

                Assert.Contains("NO RESPONSE FROM HOST", terminal.Shown.Last());
                Assert.True(Global.ElvotorData.BatchPending(terminal.Merchant, terminal.MerchantNumber, terminal.TerminalNumber));
                string masked = "", autId = "";
                bool approved = false;
                // While the batch is pending, a new sale is refused and the screen asks for
                // settlement to be retried.
                Assert.False(terminal.Transaction("S", 10.00, "4111111111111111", "1230", ref masked, ref autId, ref approved));
                Assert.Equal("BATCH PENDING\nRETRY SETTLEMENT", terminal.Shown.Last());
            }
        }

        [Fact]
        public void StandAloneHostOpensTheTerminalScreen()
        {
            using (Terminal terminal = new Terminal("0008"))
            {
                string display = "";

                // The handler reads the display the first time the screen appears and then closes
                // it.
                Assert.True(Ui.Run(() => new StandAlonePOSMain().Process(terminal.Merchant, terminal.MerchantNumber, terminal.TerminalNumber), form =>
                {
                    display = Ui.Find<Label>(form, "LBlDisplay").Text;
                    Ui.Click(form, "BTNClose");
                }));

                // The first three lines are HEADER1 to HEADER3 from the configuration that
                // Terminal writes.
                Assert.Equal("TEST STORE\n1 MAIN STREET\nSAN JOSE\nElvoTor(R) POS Virtual\n", display);
            }
        }
    }
}
