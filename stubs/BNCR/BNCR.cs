// Stand-in for the outside library BNCRGL: the bank's card terminal, BNCR.GenerarTransaccion. No terminal or
// host is reached: the stand-in answers from the request through the ref arguments, with an approval code and a
// reference number of its own. A sale ("S") reads the terminal's test card when the request brings no card; a
// void ("W") takes back the transaction whose card, reference and approval code the request names.
using System;
using System.Globalization;
using System.Threading;

namespace BNCRGL
{
    public class BNCR
    {
        /// <summary>The card the stand-in terminal reads when a sale brings none.</summary>
        const string TestCard = "4111111111111111";

        /// <summary>A sale above this total is declined for want of funds ("51").</summary>
        const double CardLimit = 1000000.00;

        /// <summary>Numbers the references; started from the time of day so that a new run does not repeat them.</summary>
        static int sequence = (int)(DateTime.Now.TimeOfDay.TotalSeconds * 10) % 1000000;

        /// <summary>
        /// One terminal transaction. The first three values name the terminal's connection (address, port and key,
        /// or merchant and terminal ids: the callers read them from the register's row) and are not used here.
        /// tipoTransaccion: "S" sale, "W" void. On return: tarjeta is the card (masked), codigoRespuesta "00" when
        /// approved or the decline code (12 unknown transaction type, 13 amount not above zero, 14 card number that
        /// fails its check digit, 25 void without the original approval, 51 over the card's limit), aprobada tells
        /// whether the terminal approved, referencia and autorizacion are the terminal's own for this transaction
        /// (autorizacion is empty when declined), montoTarjeta is the total taken on the card (amount, tip and cash
        /// back; zero for a void or a decline).
        /// </summary>
        public void GenerarTransaccion(string host, string puerto, string llave, string tipoTransaccion,
            double monto, double propina, double cashBack, double bonificacion, double puntos,
            ref string tarjeta, ref string codigoRespuesta, ref bool aprobada, ref string referencia,
            ref string autorizacion, ref double montoTarjeta)
        {
            int number = Interlocked.Increment(ref sequence) % 1000000;
            DateTime now = DateTime.Now;
            string ownReference = (now.Year % 10).ToString() + now.DayOfYear.ToString("D3") + now.Hour.ToString("D2")
                                  + number.ToString("D6");
            double total = monto + propina + cashBack;
            string card = string.IsNullOrEmpty(tarjeta) && tipoTransaccion == "S" ? TestCard : tarjeta ?? "";

            string code;
            if (tipoTransaccion == "S")
            {
                if (total <= 0)
                    code = "13";
                else if (!card.Contains("*") && !CheckDigitHolds(card))
                    code = "14";
                else if (total > CardLimit)
                    code = "51";
                else
                    code = "00";
            }
            else if (tipoTransaccion == "W")
            {
                code = string.IsNullOrEmpty(referencia) || string.IsNullOrEmpty(autorizacion) ? "25" : "00";
                total = 0;
            }
            else
            {
                code = "12";
            }

            aprobada = code == "00";
            codigoRespuesta = code;
            tarjeta = Mask(card);
            referencia = ownReference;
            autorizacion = aprobada ? ApprovalCode(card + "|" + total.ToString("F2", CultureInfo.InvariantCulture) + "|" + ownReference) : "";
            montoTarjeta = aprobada ? total : 0;
        }

        /// <summary>Six digits drawn from the transaction (FNV-1a over card, total and reference).</summary>
        static string ApprovalCode(string transaction)
        {
            uint hash = 2166136261;
            foreach (char c in transaction)
                hash = (hash ^ c) * 16777619;
            return (hash % 1000000).ToString("D6");
        }

        /// <summary>The Luhn check of a card number.</summary>
        static bool CheckDigitHolds(string card)
        {
            int sum = 0;
            bool twice = false;
            for (int i = card.Length - 1; i >= 0; i--)
            {
                if (!char.IsDigit(card[i]))
                    return false;
                int d = card[i] - '0';
                if (twice && (d *= 2) > 9)
                    d -= 9;
                sum += d;
                twice = !twice;
            }
            return card.Length >= 12 && sum % 10 == 0;
        }

        /// <summary>A card number as a receipt shows it: the first six and last four digits.</summary>
        static string Mask(string card)
        {
            if (card.Contains("*") || card.Length < 12)
                return card;
            return card.Substring(0, 6) + new string('*', card.Length - 10) + card.Substring(card.Length - 4);
        }
    }
}
