/*
 * Runs Retail on a host session whose transaction has a card tender and a cash tender. It checks
 * that only the card tender is authorized for its own amount and that the approval and card data
 * are written back to that tender.
 */
using QSRules;
using SolveRo;
using Xunit;

namespace Tests.SolveRo
{
    [Collection("SolveRo")]
    public class RetailTests
    {
        [Fact]
        public void CardTenderOfAHostSaleIsAuthorizedAndItsApprovalHandedBack()
        {
            // The host session names the store 900 and register 8; Retail finds the terminal by them.
            using (Terminal terminal = new Terminal("8", "", "900"))
            {
                // The terminal is found through StoreID and Register.Number, which must match the
                // "900" and "8" given to Terminal.
                SessionClass session = new SessionClass();
                session.Configuration.StoreID = 900;
                session.Register.Number = 8;
                session.Transaction.Total = 80.00m;
                TenderClass card = session.Transaction.Tenders.Add(9595, 50.00m);
                // The expected ExpirationDate "1230" is the track's "3012" with year and month
                // swapped.
                card.Track2 = ";4111111111111111=30121010000000000000?";
                TenderClass cash = session.Transaction.Tenders.Add(1, 30.00m);
                // Process takes the session by ref as object, so it is boxed into a local first.
                object host = session;

                Assert.True(Ui.Run(() => new Retail().Process(ref host), terminal.Answer("", "")));

                // Only the 50.00 card tender is journaled, not the 80.00 transaction total.
                ElvotorBriefTransactionClass sale = Assert.Single(terminal.Journal());
                Assert.Equal(50.00, sale.nAmount);
                Assert.Equal("022", sale.sEntry);
                // The approval code on the tender matches the one stored in the journal.
                Assert.Equal(sale.sAUTID, card.ApprovalCode);
                Assert.Equal("4111111111111111", card.AccountNumber);
                Assert.Equal("1230", card.ExpirationDate);
                // The cash tender is left without an approval code.
                Assert.Null(cash.ApprovalCode);
            }
        }
    }
}
