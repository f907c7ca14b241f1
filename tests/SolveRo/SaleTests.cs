/*
 * Runs sales and voids through Terminal and checks what lands in the journal, the totals, the
 * screen and the voucher. Each test uses its own terminal number, so the configuration, printer
 * file and journal start fresh.
 */
using System.Linq;
using SolveRo;
using Xunit;

namespace Tests.SolveRo
{
    [Collection("SolveRo")]
    public class SaleTests
    {
        [Fact]
        public void ApprovedSaleIsJournaledAndItsVoucherPrinted()
        {
            using (Terminal terminal = new Terminal("0001"))
            {
                string masked = "", autId = "";
                bool approved = false;

                // A 100.00 sale with a card that is not yet expired.
                Assert.True(terminal.Transaction("S", 100.00, "4111111111111111", "1230", ref masked, ref autId, ref approved));

                Assert.True(approved);
                // The mask keeps the first six and last four digits and replaces the eight in
                // between with X.
                Assert.Equal("411111XXXXXXXX1111", masked);
                // The journal must hold exactly the approved sale, with response code "00" and the
                // same authorization ID that was returned through the ref argument.
                ElvotorBriefTransactionClass sale = Assert.Single(terminal.Journal());
                Assert.Equal('S', sale.sTTYPE);
                Assert.Equal("00", sale.sRCODE);
                Assert.Equal(autId, sale.sAUTID);
                Assert.Equal(100.00, sale.nAmount);
                // The voucher carries the authorization number, the total and the customer copy
                // marker.
                Assert.Contains("Auth#: " + autId, terminal.Printout);
                Assert.Contains("TOTAL  $ 100.00", terminal.Printout);
                Assert.Contains("COPIA CLIENTE", terminal.Printout);
            }
        }

        [Fact]
        public void SaleOverTheCardLimitIsDeclined()
        {
            using (Terminal terminal = new Terminal("0002"))
            {
                string masked = "", autId = "";
                bool approved = false;

                // A 5000.00 sale is declined: the call returns false and approved stays false.
                Assert.False(terminal.Transaction("S", 5000.00, "4111111111111111", "1230", ref masked, ref autId, ref approved));

                Assert.False(approved);
                Assert.Contains("DECLINED", terminal.Shown.Single());
                // A declined sale is still journaled, with response code "51", and a declined
                // voucher is printed.
                ElvotorBriefTransactionClass sale = Assert.Single(terminal.Journal());
                Assert.Equal('S', sale.sTTYPE);
                Assert.Equal("51", sale.sRCODE);
                Assert.Contains("DENEGADA", terminal.Printout);
            }
        }

        [Fact]
        public void VoidOfAJournalSaleIsJournaledOnceAndTakesTheSaleOutOfTheTotals()
        {
            using (Terminal terminal = new Terminal("0003"))
            {
                string masked = "", autId = "";
                bool approved = false;
                // This sale only sets up the void, so its result is not asserted.
                terminal.Transaction("S", 100.00, "4111111111111111", "1230", ref masked, ref autId, ref approved);

                // The void passes no card. It is expected to take the sale from the journal.
                Assert.True(terminal.Transaction("W", 100.00, "", "", ref masked, ref autId, ref approved));

                Assert.True(approved);
                ElvotorBriefTransactionClass[] journal = terminal.Journal().ToArray();
                Assert.Equal(2, journal.Length);
                // The journal is newest first, so index 0 is the void and index 1 the sale.
                Assert.Equal('W', journal[0].sTTYPE);
                Assert.Equal('S', journal[0].sOriTTYPE);
                // The void refers back to the sale through its original sequence number.
                Assert.Equal(journal[1].JournalSequency, journal[0].JournalOriSequency);
                ElvotorTotalsClass totals = new ElvotorTotalsClass();
                Global.ElvotorData.GetTotals(terminal.Merchant, terminal.MerchantNumber, terminal.TerminalNumber, ref totals, 99);
                // Once voided, the sale leaves the sales count, and it is counted among voided
                // sales with its 100.00.
                Assert.Equal(0, totals.CCSALESC);
                Assert.Equal(1, totals.VDSALESC);
                Assert.Equal(100.00, totals.VDSALESA);

                // A second void of the same sale is refused by the journal before the host is asked.
                Assert.False(terminal.Transaction("W", 100.00, "", "", ref masked, ref autId, ref approved));
                // The refusal is the last message shown, and the journal still holds only two
                // records.
                Assert.Contains("YA FUE ANULADA", terminal.Shown.Last());
                Assert.Equal(2, terminal.Journal().Count);
            }
        }
    }
}
