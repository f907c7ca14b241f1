// Stand-in for the outside library LARO.CallWirePos: the bridge to the card payment program in a folder of its
// own (C:\AuthorPos). No program is called: SaleTransaction answers from the request with the terminal's test
// card and an approval code, reference and invoice number of its own, as one line of fields separated by '¶':
// 0 response code ("00" approved; 13 amount not above zero, 51 over the card's limit), 1 approval code (empty
// when declined), 2 card (masked), 3 reference, 4 amount, 5 cardholder, 6 date (yyyyMMdd), 7 time (HHmmss),
// 8 card brand, 9 response text, 10 invoice number.
using System;
using System.Globalization;
using System.Threading;

namespace LARO.CallWirePos
{
    public class CallWirePos
    {
        /// <summary>The card the stand-in terminal reads, and its holder.</summary>
        const string TestCard = "4111111111111111";
        const string TestCardholder = "TARJETA DE PRUEBA";

        /// <summary>A sale above this amount is declined for want of funds ("51").</summary>
        const double CardLimit = 1000000.00;

        /// <summary>Numbers the transactions; started from the time of day so that a new run does not repeat them.</summary>
        static int sequence = (int)(DateTime.Now.TimeOfDay.TotalSeconds * 10) % 1000000;

        readonly string folder;

        /// <summary>folder: where the card payment program lives; kept, not used by the stand-in.</summary>
        public CallWirePos(string folder)
        {
            this.folder = folder;
        }

        /// <summary>A sale of monto on the card. The caller passes the three other values empty; they are not
        /// used here.</summary>
        public string SaleTransaction(double monto, string dato1, string dato2, string dato3)
        {
            int number = Interlocked.Increment(ref sequence) % 1000000;
            DateTime now = DateTime.Now;
            string reference = (now.Year % 10).ToString() + now.DayOfYear.ToString("D3") + now.Hour.ToString("D2")
                               + number.ToString("D6");
            string amount = monto.ToString("F2", CultureInfo.InvariantCulture);

            string code = monto <= 0 ? "13" : monto > CardLimit ? "51" : "00";
            bool approved = code == "00";
            string text = approved ? "APROBADA" : code == "13" ? "MONTO INVALIDO" : "FONDOS INSUFICIENTES";
            string approval = approved ? ApprovalCode(TestCard + "|" + amount + "|" + reference) : "";
            string card = TestCard.Substring(0, 6) + new string('*', TestCard.Length - 10) + TestCard.Substring(TestCard.Length - 4);

            return string.Join("\u00B6", new[]
            {
                code, approval, card, reference, amount, TestCardholder,
                now.ToString("yyyyMMdd"), now.ToString("HHmmss"), "VISA", text, number.ToString("D6"),
            });
        }

        /// <summary>Six digits drawn from the transaction (FNV-1a over card, amount and reference).</summary>
        static string ApprovalCode(string transaction)
        {
            uint hash = 2166136261;
            foreach (char c in transaction)
                hash = (hash ^ c) * 16777619;
            return (hash % 1000000).ToString("D6");
        }
    }
}
