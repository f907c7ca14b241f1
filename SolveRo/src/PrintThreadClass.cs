/*
 * Holds the inputs for one report and prints it through a new ElvotorReporter when DoWork is
 * called. AssignData must run first, because DoWork reads only the fields it sets plus ErrorMsg.
 * ReportType decides which reporter method runs and which stored values it receives. Errors come
 * back in the public ErrorMsg field, which each reporter call takes by ref. VoucherReport and
 * unrecognised types print nothing.
 */
namespace SolveRo
{
    internal class PrintThreadClass
    {
        private int AQID;
        private string Merchant;
        private string MerchantNumber;
        private string TerminalNumber;
        private POSReportType ReportType;
        private ElvotorBriefTransactionClass Transaction;
        private System.Collections.Generic.List<ElvotorBriefTransactionClass> Transactions;
        private Configuration PWConfig;
        private POSPrinterClass POSPrinter;
        private ElvotorTotalsClass Totals;
        private bool bSettle;

        public volatile string sStatus = "";

        private ElvotorReporter Reporter = new ElvotorReporter();
        private string sAddData = "";

        public string ErrorMsg;
        public int nError;

        public PrintThreadClass()
        {
        }

        /// <summary>
        /// The ref parameters are only read here. DoWork later passes the stored fields by ref, so
        /// a reference a reporter method writes back lands in these fields, not in the caller's
        /// variables.
        /// </summary>
        public void AssignData(string _Merchant, string _MerchantNumber, string _TerminalNumber, POSReportType _ReportType, ElvotorBriefTransactionClass _Transaction, System.Collections.Generic.List<ElvotorBriefTransactionClass> _Transactions, ElvotorTotalsClass _Totals, ref Configuration _PWConfig, ref POSPrinterClass _POSPrinter, bool _bSettle, string _sAddData, int _AQID)
        {
            Merchant = _Merchant;
            MerchantNumber = _MerchantNumber;
            TerminalNumber = _TerminalNumber;
            ReportType = _ReportType;
            Transaction = _Transaction;
            Transactions = _Transactions;
            PWConfig = _PWConfig;
            POSPrinter = _POSPrinter;
            Totals = _Totals;
            bSettle = _bSettle;
            sAddData = _sAddData;
            AQID = _AQID;
        }

        ~PrintThreadClass()
        {
        }

        public void DoWork()
        {
            ElvotorReporter FPR = new ElvotorReporter();
            switch (ReportType)
            {
                case POSReportType.AuditReport:
                    FPR.AuditReport(Merchant, MerchantNumber, TerminalNumber, ref PWConfig, ref POSPrinter, ref ErrorMsg, AQID);
                    break;

                case POSReportType.TotalsReport:
                    FPR.TotalsReport(Merchant, MerchantNumber, TerminalNumber, ref PWConfig, ref POSPrinter, ref ErrorMsg, AQID);
                    break;

                case POSReportType.SettlementReport:
                    // Only the settlement report uses Totals, bSettle and sAddData, and it is the
                    // one report call that does not receive the Merchant name.
                    FPR.SettleBatchReport(MerchantNumber, TerminalNumber, ref PWConfig, ref POSPrinter, ref Totals, ref ErrorMsg, bSettle, sAddData, AQID);
                    break;

                case POSReportType.ConfigReport:
                    // The configuration report takes no merchant, terminal or acquirer identity,
                    // so AQID is ignored for this type.
                    FPR.ConfigReport(ref PWConfig, ref POSPrinter, ref ErrorMsg);
                    break;

                case POSReportType.VoucherReport:
                    break;

                default:
                    break;
            }
        }

    }
}
