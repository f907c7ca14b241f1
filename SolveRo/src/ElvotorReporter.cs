/*
 * Builds merchant reports from the stored transaction data in Global.ElvotorData. Audit reports
 * read the totals and then walk the journal, keeping records whose AQID matches; an AQID of 99
 * keeps every record. The results go to POSPrinterClass for printing, or, in _PrintAuditReport,
 * into a tab-separated text returned to the caller. The totals and settlement reports pass totals
 * straight to the printer.
 */
using System;
using System.Collections.Generic;

namespace SolveRo
{
    internal enum CardType { MasterCard, BankCard, Visa, AmericanExpress, Discover, DinersClub, JCB };

    class ElvotorReporter
    {
        /// <summary>
        /// FindJournal with empty filters sets up the journal walk, and GetNextJournalRecord fills
        /// item through ref until it returns false. A new item is created only after one is added,
        /// so each kept record owns its object. A rejected record's object is reused for the next
        /// read.
        /// </summary>
        public void AuditReport(string MERCHANT, string MERCHANTNUMBER, string TERMINALNUMBER, ref Configuration Config, ref POSPrinterClass Printer, ref string sError, int AQID)
        {
            ElvotorTotalsClass Totals = new ElvotorTotalsClass();
            Global.ElvotorData.GetTotals(MERCHANT, MERCHANTNUMBER, TERMINALNUMBER, ref Totals, AQID);
            Global.ElvotorData.FindJournal(MERCHANT, MERCHANTNUMBER, TERMINALNUMBER, "", "", "", 0);

            List<ElvotorBriefTransactionClass> JournalRecords = new List<ElvotorBriefTransactionClass>();
            ElvotorBriefTransactionClass item = new ElvotorBriefTransactionClass();
            while (Global.ElvotorData.GetNextJournalRecord(ref item))
            {
                // 99 bypasses the acquirer filter. Example: with AQID 2, records with AQID 1 are
                // skipped, and with AQID 99 both are kept.
                if (item.AQID == AQID || AQID == 99)
                {
                    JournalRecords.Add(item);                    
                    item = new ElvotorBriefTransactionClass();
                }
            }

            Printer.PrintAuditReport(ref Config, ref JournalRecords, ref Totals, ref sError, AQID);
        }

        /// <summary>
        /// Reports the totals in the DB so far
        /// </summary>
        /// <param name="MERCHANT"></param>
        /// <param name="MERCHANTNUMBER"></param>
        /// <param name="TERMINALNUMBER"></param>
        /// <param name="Config"></param>
        /// <param name="sError"></param>
        public void TotalsReport(string MERCHANT, string MERCHANTNUMBER, string TERMINALNUMBER, ref Configuration Config, ref POSPrinterClass Printer, ref string sError, int AQID)
        {
            // The plain totals report passes bSettle false and no additional data, unlike
            // SettleBatchReport.
            ElvotorTotalsClass Totals = new ElvotorTotalsClass();
            Global.ElvotorData.GetTotals(MERCHANT, MERCHANTNUMBER, TERMINALNUMBER, ref Totals, AQID);
            Printer.PrintTotalsReport(ref Config, ref Totals, ref sError, false, "", AQID);
        }
        /// <summary>
        /// Reports setup of the POS. It does not include encrypted fields
        /// </summary>
        /// <param name="Config"></param>
        /// <param name="sError"></param>
        public void ConfigReport(ref Configuration Config, ref POSPrinterClass Printer, ref string sError)
        {
            Printer.PrintConfigReport(ref Config, ref sError);
        }

        /// <summary>
        /// Does not query the database: it prints the Totals the caller supplies, along with the
        /// caller's settle flag and extra data.
        /// </summary>
        public void SettleBatchReport(string MERCHANTNUMBER, string TERMINALNUMBER, ref Configuration Config, ref POSPrinterClass Printer, ref ElvotorTotalsClass Totals, ref string sError, bool bSettle, string sAddData, int AQID)
        {
            Printer.PrintTotalsReport(ref Config, ref Totals, ref sError, bSettle, sAddData, AQID);
        }


        /// <summary>
        /// Gathers the same records as AuditReport but builds the report as text, using tabs and
        /// "\n" instead of sending it to the printer.
        /// </summary>
        public string _PrintAuditReport(ref Configuration PWConfig, string Merchant, string MerchantNumber, string TerminalNumber,
            AcquirerRecord AQPtr, int AQID)
        {
            ElvotorTotalsClass Totals = new ElvotorTotalsClass();
            Global.ElvotorData.GetTotals(Merchant, MerchantNumber, TerminalNumber, ref Totals, AQID);
            Global.ElvotorData.FindJournal(Merchant, MerchantNumber, TerminalNumber, "", "", "", 0);

            List<ElvotorBriefTransactionClass> JournalRecords = new List<ElvotorBriefTransactionClass>();
            ElvotorBriefTransactionClass item = new ElvotorBriefTransactionClass();
            while (Global.ElvotorData.GetNextJournalRecord(ref item))
            {
                if (item.AQID == AQID || AQID == 99)
                {
                    JournalRecords.Add(item);                    
                    item = new ElvotorBriefTransactionClass();
                }
            }

            string MaskedCardAccount = "";
            string lineToPrint = "";
            lineToPrint = lineToPrint + "\t\t" + PWConfig.HEADER1.Trim() + "\n";
            lineToPrint = lineToPrint + "\t\t" + PWConfig.HEADER2.Trim() + "\n";
            lineToPrint = lineToPrint + "\t\t" + PWConfig.HEADER3.Trim() + "\n";
            lineToPrint = lineToPrint + "\t\t" + "ELVOTOR Virtual POS" + "\n";
            // The merchant and terminal ids come from the AQPtr argument, not from the
            // MerchantNumber and TerminalNumber strings.
            lineToPrint = lineToPrint + "MERCH:" + AQPtr.MERID + "\t\t" + "TERM:" + AQPtr.TERID + "\n";
            // The stamp is the month name, a zero-padded day, the year and a zero-padded hour and
            // minute. Example: day 5 at 9:07 prints "05 ... 09:07".
            lineToPrint = lineToPrint + Properties.Messages.txt_AuditReport + "\t\t" + ElvoTorUtils.MonthName(DateTime.Now.Month) + " " + DateTime.Now.Day.ToString().PadLeft(2, '0') + " " + DateTime.Now.Year.ToString() + " " + DateTime.Now.Hour.ToString().PadLeft(2, '0') + ":" + DateTime.Now.Minute.ToString().PadLeft(2, '0') + "\n\n";
            lineToPrint = lineToPrint + Properties.Messages.txt_AuditReportHeader1 + "\t\t\t" + Properties.Messages.txt_Authorization + "\n";
            lineToPrint = lineToPrint + Properties.Messages.txt_CardNumber + "\t\t\t" + Properties.Messages.txt_CardType + "\n";
            lineToPrint = lineToPrint + Properties.Messages.txt_AuditReportHeader2 + "\t\t\tTOTAL" + "\n\n";

            string symbol = "";
            int DecimalPlaces = -1;

            foreach (ElvotorBriefTransactionClass item1 in JournalRecords)
            {
                if (item1.sRCODE == "00" || item1.sRCODE == "10") // Si es aprobada o fue procesada offline
                {
                    if (item1.sTTYPE != 'R') // Se filtran --> Refunds (el refund de una venta)
                    {
                        // The current type is checked first, then the original type. Type M or an
                        // original of M uses the loyalty symbol and decimals, N uses cash back,
                        // and anything else uses the currency settings.
                        if (item1.sTTYPE == 'M' || item1.sOriTTYPE == 'M')
                        {
                            symbol = item1.AQPtr.LoyaltySymbol + ' ';
                            DecimalPlaces = PWConfig.LoyaltyDPP;
                        }
                        else
                            if (item1.sTTYPE == 'N' || item1.sOriTTYPE == 'N')
                            {
                                symbol = item1.AQPtr.CashBackSymbol + ' ';
                                DecimalPlaces = PWConfig.CashBackDPP;

                            }
                            else
                            {
                                symbol = item1.AQPtr.CurrencySymbol + ' ';
                                DecimalPlaces = PWConfig.DPP;
                            }

                        MaskedCardAccount = item1.MaskedCardAccount;
                        lineToPrint = lineToPrint + item1.sINVOICE + "\t\t" + ElvoTorUtils.TransactionName(item1.sTTYPE, item1.sOriTTYPE, ref PWConfig) + "\t\t" + item1.sAUTID + "\n";
                        // "**" marks records whose entry code starts with "01". sEntry needs at
                        // least two characters, or Substring throws.
                        lineToPrint = lineToPrint + MaskedCardAccount + ((item1.sEntry.Substring(0, 2) == "01") ? "**" : "") + "\t\t" + item1.ISPtr.ISName + "\n";
                        // Type W prints both the tax amount and the total with a leading '-'.
                        // Amounts use the decimal places chosen above.
                        lineToPrint = lineToPrint + ((item1.sTTYPE == 'W') ? "-" : "") + symbol + ElvoTorUtils.FormatAmount(item1.nTaxAmount, DecimalPlaces) + "\t\t" + ((item1.sTTYPE == 'W') ? "-" : "") + symbol + ElvoTorUtils.FormatAmount(item1.nAmount, DecimalPlaces) + "\n";
                        lineToPrint = lineToPrint + "\n";
                    }
                }
            }
            // A row of 38 '=' characters closes the report.
            lineToPrint = lineToPrint + "".PadRight(38, '=') + "\n";

            return lineToPrint;

        }
    }
}
