/*
 * Sets up one terminal for a test: it starts a fresh authorization host on a free port, clears the
 * shared journal store and this terminal's printer file, and writes an XML configuration with one
 * acquirer pointing at that host. Transaction runs GenericRetail inside Ui.Run with the handler
 * from Answer, which types the card into the card dialog and confirms every result. Answer also
 * records shown texts in Shown, and Journal reads the open journal back through
 * Global.ElvotorData. Because Global.ElvotorData and SOLVERO_Data.xml are shared, only one
 * Terminal can be in use at a time, which the "SolveRo" collection provides.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using ElvotorHost;
using SolveRo;

namespace Tests.SolveRo
{
    /// <summary>
    /// A terminal for one test: its configuration file (one acquirer whose host is a fresh authorization
    /// host stand-in on 127.0.0.1, Visa cards, an OPOS receipt printer), an empty journal store and an empty
    /// printout.
    /// </summary>
    public sealed class Terminal : IDisposable
    {
        public readonly string Merchant;
        public readonly string MerchantNumber;
        public readonly string TerminalNumber;
        /// <summary>
        /// Built when the Terminal is created and started in the constructor before the
        /// configuration is written, because the configuration needs its port.
        /// </summary>
        public readonly AuthorizationHost Host = new AuthorizationHost(0, 1000m);

        public Terminal(string terminalNumber, string merchant = "TEST STORE", string merchantNumber = "000900")
        {
            Merchant = merchant;
            MerchantNumber = merchantNumber;
            TerminalNumber = terminalNumber;
            Host.Start();
            // The store is closed before SOLVERO_Data.xml is deleted, so the next use starts with
            // an empty journal.
            Global.ElvotorData.Close();
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SOLVERO_Data.xml"));
            File.Delete(PrinterFile);
            Configuration config = new Configuration
            {
                EnabledTransaction = "SCPMYQRW", CurrencySymbol = "$", LoyaltyNAME = "POINTS", CashBackNAME = "CASH BACK",
                HEADER1 = "TEST STORE", HEADER2 = "1 MAIN STREET", HEADER3 = "SAN JOSE", SIGNATUREDISC1 = "I AGREE TO PAY",
                PrinterType = "OPOS", PrinterName = "Printer" + TerminalNumber, PrinterEmulation = "ESCPOS",
                MerchantPassword = "1234", AdminPassword = "9876", BatchSecurityLevels = "1", SalesSecurityLevels = "1",
                CashSecurityLevels = "1", LoyaltySecurityLevels = "1", ReportsSecurityLevels = "1", VoidSecurityLevels = "1",
                Acquirers = new[]
                {
                    new AcquirerRecord
                    {
                        // TERID is "T" followed by the terminal number, for example "T0001".
                        AQName = "TEST BANK", AQID = 1, MERID = "000000000900", TERID = "T" + TerminalNumber, NII = "003",
                        IPAddress = "127.0.0.1", Port = Host.Port, TimeOutSecs = 10,
                        CurrencySymbol = "$", LoyaltySymbol = "PTS", CashBackSymbol = "$", EnabledTransaction = "SCPMYQ",
                        Issuers = new[]
                        {
                            new IssuerRecord
                            {
                                // The only card range has BINLow and BINHigh "4", so only numbers
                                // starting with 4 match this issuer.
                                ISID = 1, ISName = "VISA", TAX1 = true, MaxTaxPercentaje = 15, ManualEntry = 1, Cash = true,
                                CashBack = true, ValidateExpDate = true,
                                Cards = new[] { new CardRecord { CRID = 1, CardName = "VISA", BINLow = "4", BINHigh = "4" } }
                            }
                        }
                    }
                }
            };
            // The file name is derived from the merchant number and terminal number, so each
            // terminal reads its own configuration.
            using (FileStream fs = File.Create(ElvotorConfig.FileName(MerchantNumber, TerminalNumber)))
                new XmlSerializer(typeof(Configuration)).Serialize(fs, config);
        }

        public string PrinterFile
        {
            // Matches PrinterName ("Printer" + terminal number), with .txt added.
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Printer" + TerminalNumber + ".txt"); }
        }

        public string Printout
        {
            // Empty when nothing has been printed yet, since the file is deleted in the
            // constructor.
            get { return File.Exists(PrinterFile) ? File.ReadAllText(PrinterFile) : ""; }
        }

        /// <summary>The open journal of this terminal, newest record first.</summary>
        public List<ElvotorBriefTransactionClass> Journal()
        {
            List<ElvotorBriefTransactionClass> records = new List<ElvotorBriefTransactionClass>();
            // Empty filters and 0 select this terminal's open journal. GetNextJournalRecord then
            // returns the records one at a time until it yields false.
            Global.ElvotorData.FindJournal(Merchant, MerchantNumber, TerminalNumber, "", "", "", 0);
            ElvotorBriefTransactionClass record = null;
            while (Global.ElvotorData.GetNextJournalRecord(ref record))
            {
                records.Add(record);
                // Reset to null before the next fetch, the same state the first fetch starts from.
                record = null;
            }
            return records;
        }

        /// <summary>
        /// A card transaction through GenericRetail; the card is typed in by hand into the card dialog, and
        /// every result shown is confirmed with OK (and recorded in Shown).
        /// </summary>
        public bool Transaction(string TransType, double Amount, string Card, string ExpiryMMYY, ref string MaskedCard, ref string AutID, ref bool Approved)
        {
            // C# lambdas cannot capture ref parameters, so the values are copied into locals for
            // the call and copied back afterwards.
            string masked = MaskedCard, autId = AutID, name = "", rrn = "";
            bool approved = false;
            double response = 0;
            bool result = Ui.Run(() => new GenericRetail().ProcessTransaction(Merchant, MerchantNumber, TerminalNumber, TransType, Amount, 0, 0, 0, 0,
                ref masked, ref name, ref approved, ref rrn, ref autId, ref response), Answer(Card, ExpiryMMYY));
            MaskedCard = masked;
            AutID = autId;
            Approved = approved;
            return result;
        }

        /// <summary>
        /// Collects texts over the whole life of the terminal, across transactions. Tests read the
        /// last entry or the only one.
        /// </summary>
        public readonly List<string> Shown = new List<string>();

        public Action<Form> Answer(string Card, string ExpiryMMYY)
        {
            return form =>
            {
                if (form is CaptureCardData)
                {
                    Ui.Find<TextBox>(form, "TBxAccount").Text = Card;
                    Ui.Find<TextBox>(form, "TBxExpDate").Text = ExpiryMMYY;
                    Ui.Click(form, "BTNProcess");
                }
                else if (form is FormShowResult)
                {
                    Shown.Add(Ui.Find<Label>(form, "LBlResult").Text);
                    Ui.Click(form, "BTnOK");
                }
                else if (form is FrmShowTran)
                    Ui.Click(form, "BTnOK");
                else if (form.GetType().Name == "MessageBoxForm")
                {
                    Shown.Add(Ui.Text(form));
                    // A message box with more than one control is answered "No"; one with a single
                    // control is answered "OK".
                    Ui.Answer(form, form.Controls.Count > 1 ? "No" : "OK");
                }
            };
        }

        public void Dispose()
        {
            // Stops the host and closes the shared store. The files stay until the next Terminal
            // deletes them.
            Host.Stop();
            Global.ElvotorData.Close();
        }
    }
}
