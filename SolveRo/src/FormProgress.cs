/*
 * Every host operation follows one path. Request fills a dictionary from the transaction, Exchange
 * joins it into a line and hands the socket work to Run, and Run starts a background thread and
 * shows this window modally until that thread ends. The worker reaches the window only through the
 * volatile sStatus string, which a 100 ms UI timer copies into the status label; the same tick
 * sees the thread stop and closes the dialog, so Exchange and Print return only after their work
 * is done. The public operations then read the answer with Get and update the transaction, journal
 * and batch through Global.ElvotorData, reporting through ShowResult and the printer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using SolveRo.Properties;

namespace SolveRo
{
    /// <summary>
    /// The link to the authorization host of each acquirer, shown as a progress window while a worker
    /// thread talks to the host or prints. A request is one line "KEY=value|KEY=value..." sent over TCP to
    /// the acquirer's host (the secondary one when the primary cannot be reached), answered by one line of
    /// the same form carrying RCODE, and AUTID, RRN and AVAILABLE where they apply. Authorizations are kept
    /// in the journal as reversals until the host answers; approved and declined ones are journaled and their
    /// voucher printed; an accepted settlement closes the batch and prints its report.
    /// </summary>
    public class FormProgress : Form
    {
        private Label LBlTitle;
        private Label LBlStatus;
        /// <summary>
        /// A Windows Forms timer, so its Tick runs on the UI thread, which is the thread that
        /// updates the labels.
        /// </summary>
        private System.Windows.Forms.Timer TmrStatus;

        /// <summary>
        /// The thread of the current Run; the timer polls it to know when to close the window.
        /// </summary>
        private Thread Worker;
        /// <summary>
        /// Written by the worker and read by the timer; volatile so each tick sees the latest text
        /// without a lock.
        /// </summary>
        private volatile string sStatus = "";

        public FormProgress()
        {
            InitializeComponent();
        }

        #region Worker
        /// <summary>Runs the work on a worker thread and shows this window until it ends.</summary>
        private void Run(string Title, ThreadStart Work)
        {
            LBlTitle.Text = Title;
            sStatus = "";
            Worker = new Thread(Work);
            // A background thread, so a worker still blocked on the network cannot keep the
            // process alive when the application exits.
            Worker.IsBackground = true;
            Worker.Start();
            TmrStatus.Start();
            // Blocks until TmrStatus_Tick sets DialogResult; a worker that ends at once still
            // leaves the window up until the first tick, up to 100 ms.
            ShowDialog();
        }

        private void TmrStatus_Tick(object sender, EventArgs e)
        {
            LBlStatus.Text = sStatus;
            if (!Worker.IsAlive)
            {
                // Stopped before closing so no tick runs while the window is hidden; setting
                // DialogResult hides the modal window without disposing it, so the next Run can
                // show it again.
                TmrStatus.Stop();
                DialogResult = DialogResult.OK;
            }
        }

        private void Print(string Title, PrintThreadClass Printer, ref string sError)
        {
            sStatus = Messages.txt_Printing;
            Run(Title, Printer.DoWork);
            // ErrorMsg is read only after the worker has ended; null becomes an empty string for
            // the caller.
            sError = Printer.ErrorMsg ?? "";
        }

        private static void ShowResult(string Title, string Result)
        {
            FormShowResult fResult = new FormShowResult(Title, Result);
            fResult.ShowDialog();
            // The result window is modal and is disposed as soon as it closes.
            fResult.Dispose();
        }
        #endregion

        #region Host link
        private static string Field(string Value)
        {
            // Keeps a value from breaking the line format, since '|' would split a field and '\n'
            // would end the request; both become spaces and null becomes empty, so "A|B" is sent
            // as "A B".
            return (Value ?? "").Replace('|', ' ').Replace('\n', ' ');
        }

        private static string Money(double Amount)
        {
            // Invariant culture keeps '.' as the decimal point whatever the machine's locale: 12.5
            // is sent as "12.50".
            return Amount.ToString("0.00", CultureInfo.InvariantCulture);
        }

        private static Dictionary<string, string> Request(string Message, ElvotorCompleteTransactionClass Transaction)
        {
            // Every message carries the same set of keys, filled from whatever the transaction
            // holds; callers may add keys or overwrite values afterwards, as SettleBatch does with
            // COUNT and TOTAL.
            Dictionary<string, string> request = new Dictionary<string, string>();
            request["MSG"] = Message;
            request["TTYPE"] = Transaction.sTTYPE.ToString();
            request["MERID"] = Field(Transaction.AQPtr.MERID);
            request["TERID"] = Field(Transaction.AQPtr.TERID);
            request["NII"] = Field(Transaction.AQPtr.NII);
            request["PAN"] = Field(Transaction.CardAccount);
            request["EXP"] = Field(Transaction.CardExpDate);
            request["AMOUNT"] = Money(Transaction.nAmount);
            request["TAX"] = Money(Transaction.nTaxAmount);
            request["CASHBACK"] = Money(Transaction.nCashBackAmount);
            request["INVOICE"] = Field(Transaction.sINVOICE);
            request["BATCH"] = Field(Transaction.sBatchNo);
            request["ENTRY"] = Field(Transaction.sEntry);
            request["POSCOND"] = Field(Transaction.POSCONDCODE);
            request["AUTID"] = Field(Transaction.sAUTID);
            request["RRN"] = Field(Transaction.sREFNO);
            request["DATE"] = Field(Transaction.sLDATE);
            request["TIME"] = Field(Transaction.sLTIME);
            return request;
        }

        /// <summary>
        /// Sends the request to the acquirer's host and returns its answer, or null when no host answered.
        /// The secondary host is tried only when the primary cannot be reached, never after a request went
        /// out unanswered.
        /// </summary>
        private Dictionary<string, string> Exchange(string Title, AcquirerRecord AQ, Dictionary<string, string> Request)
        {
            Dictionary<string, string> response = null;
            // TimeOutSecs of 0 or less falls back to 30 s, and 45 gives 45000 ms; the same limit
            // bounds both the connect and the read.
            int timeout = (AQ.TimeOutSecs > 0 ? AQ.TimeOutSecs : 30) * 1000;
            // Built once before the worker starts: "MSG=...|TTYPE=...|...|TIME=..." followed by
            // one line feed.
            string line = string.Join("|", Request.Select(f => f.Key + "=" + f.Value)) + "\n";
            // The delegate runs on the worker thread and writes response, which is read below only
            // after Run has returned and the thread has ended.
            Run(Title, delegate
            {
                string[] names = { Messages.txt_PrimaryServer, Messages.txt_SecServer };
                string[] addresses = { AQ.IPAddress, AQ.SecIPAddress };
                int[] ports = { AQ.Port, AQ.SecPort };
                for (int i = 0; i < 2; i++)
                {
                    // An empty address skips that host, so with no secondary only the primary is
                    // tried.
                    if (string.IsNullOrEmpty(addresses[i]))
                        continue;
                    try
                    {
                        using (TcpClient client = new TcpClient())
                        {
                            sStatus = Messages.authstatus_Connecting + " " + names[i];
                            // A connect that does not finish within the timeout moves on to the
                            // next host; the using block still disposes the client.
                            if (!client.ConnectAsync(addresses[i], ports[i]).Wait(timeout))
                                continue;
                            // Bounds the wait for the answer; when it expires ReadLine throws
                            // IOException, which is logged and leaves answer null.
                            client.ReceiveTimeout = timeout;
                            NetworkStream stream = client.GetStream();
                            byte[] data = Encoding.ASCII.GetBytes(line);
                            stream.Write(data, 0, data.Length);
                            sStatus = Messages.authstatus_WaitingResponse;
                            string answer = null;
                            try
                            {
                                // Reads up to the first line feed; a host that closes the
                                // connection without sending anything gives null.
                                answer = new StreamReader(stream, Encoding.ASCII).ReadLine();
                            }
                            catch (IOException ex)
                            {
                                ElvoTorUtils.LogException(ex);
                            }
                            sStatus = Messages.authstatus_Disconnecting;
                            if (answer != null)
                            {
                                response = new Dictionary<string, string>();
                                // Each piece is split at its first '=': "RCODE=00|AUTID=123456"
                                // gives RCODE 00 and AUTID 123456. A piece with no '=', or one
                                // that starts with '=', is skipped, and a repeated key keeps its
                                // last value.
                                foreach (string pair in answer.Split('|'))
                                    if (pair.IndexOf('=') > 0)
                                        response[pair.Substring(0, pair.IndexOf('='))] = pair.Substring(pair.IndexOf('=') + 1);
                            }
                            // Leaves the delegate whether or not an answer came, which ends the
                            // worker and lets the timer close the window.
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        // An error before the answer is read, such as a refused connection, lands
                        // here and the loop goes on to the next host.
                        ElvoTorUtils.LogException(ex);
                        ElvoTorUtils.LogMessage("Host " + addresses[i] + ":" + ports[i] + " not reached.");
                    }
                }
            });
            // Null when neither host was reached or the answer could not be read.
            return response;
        }

        private static string Get(Dictionary<string, string> Response, string Key)
        {
            string value;
            // A missing key yields an empty string, so a response without RCODE never equals "00".
            return Response.TryGetValue(Key, out value) ? value : "";
        }
        #endregion

        #region Transactions
        /// <summary>
        /// Authorizes a transaction, or sends a reversal left in the journal (type R). The transaction is
        /// journaled as a reversal first and takes its own type back when the host answers.
        /// </summary>
        public void Authorize(string Merchant, string MerchantNumber, string TerminalNumber, ref Configuration PWConfig, ref ElvotorCompleteTransactionClass Transaction, ref POSPrinterClass POSPrinter)
        {
            ElvotorCompleteTransactionClass T = Transaction;
            string sName = ElvoTorUtils.TransactionName(T.sTTYPE, T.sOriTTYPE, ref PWConfig);
            // A type R transaction is a reversal already in the journal; it keeps its batch,
            // invoice, date and time and is only sent again.
            bool bReversal = T.sTTYPE == 'R';
            if (!bReversal)
            {
                // The current batch number is written into T.sBatchNo through ref, and a new
                // invoice number follows.
                Global.ElvotorData.CurrentBatch(Merchant, MerchantNumber, TerminalNumber, T.AQID, ref T.sBatchNo);
                T.sINVOICE = Global.ElvotorData.NextInvoice(Merchant, MerchantNumber, TerminalNumber);
                // Local date as MMdd and local time as HHmmss, four and six digits.
                T.sLDATE = DateTime.Now.ToString("MMdd");
                T.sLTIME = DateTime.Now.ToString("HHmmss");
                // Checked in order: EMVTrans gives "051", otherwise a non-empty track 1 or track 2
                // gives "022", otherwise "012".
                T.sEntry = Global.PinPadData.EMVTrans ? "051" : (T.sTRACK1 != "" || T.sTRACK2 != "" ? "022" : "012");
                char cType = T.sTTYPE;
                char cOriType = T.sOriTTYPE;
                // The journal record is written as type R with the real type in sOriTTYPE, then
                // both fields are restored so the request and the rest of this method see the real
                // type; if no answer comes, that reversal record is what remains.
                T.sTTYPE = 'R';
                T.sOriTTYPE = cType;
                Global.ElvotorData.SaveJournal(Merchant, MerchantNumber, TerminalNumber, T);
                T.sTTYPE = cType;
                T.sOriTTYPE = cOriType;
            }

            // The message is REVERSAL or AUTH, and the fields already set on T, including the new
            // invoice and entry code, go with it.
            Dictionary<string, string> response = Exchange(sName, T.AQPtr, Request(bReversal ? "REVERSAL" : "AUTH", T));
            // Cleared before the answer is read so an unanswered exchange never reads as approved.
            T.bAproved = false;
            T.bNotResp = response == null;
            if (T.bNotResp)
            {
                // The reversal stays in the journal and goes out before the next transaction.
                if (!bReversal)
                    ShowResult(sName, Messages.fe_Timeout);
                return;
            }

            T.sRCODE = Get(response, "RCODE");
            if (bReversal)
            {
                // A reversal counts as accepted only on RCODE 00; it is journaled with the
                // reversal status and shows no message and prints no voucher.
                T.bAproved = T.sRCODE == "00";
                T.sTransStatus = Messages.txt_Reversal;
                Global.ElvotorData.SaveJournal(Merchant, MerchantNumber, TerminalNumber, T);
                return;
            }

            T.sAUTID = Get(response, "AUTID");
            T.sREFNO = Get(response, "RRN");
            // RCodeFriendlyError returns the text to show and sets bAproved through ref.
            T.sTransStatus = ElvoTorUtils.RCodeFriendlyError(T.sRCODE, T.sAUTID, ref T.bAproved);
            if (T.bAproved && (T.sTTYPE == 'Y' || T.sTTYPE == 'B'))
                T.nAmount = double.Parse(Get(response, "AVAILABLE"), CultureInfo.InvariantCulture);
            Global.ElvotorData.SaveJournal(Merchant, MerchantNumber, TerminalNumber, T);

            // Declines are always shown; approvals are shown only when bShowAuthOnApproved is set.
            if (!T.bAproved || T.bShowAuthOnApproved)
                ShowResult(sName, T.sTransStatus);
            // Printed for declines as well as approvals, as long as the host answered.
            PrintVoucher(sName, ref PWConfig, T, ref POSPrinter);
        }

        private static void PrintVoucher(string sName, ref Configuration PWConfig, ElvotorCompleteTransactionClass T, ref POSPrinterClass POSPrinter)
        {
            string sError = "";
            // Prints on the calling thread without the progress window; a failure shows the
            // printer's error text.
            if (!POSPrinter.PrintVoucher(ref PWConfig, ref T, ref sError, true, true, false))
                ShowResult(sName, sError);
        }

        /// <summary>
        /// Voids a journal transaction (loaded as type W over its original type). An approved void is
        /// journaled as a record of its own that points at the original, and its voucher printed.
        /// </summary>
        public void Void(string Merchant, string MerchantNumber, string TerminalNumber, ref Configuration PWConfig, ref ElvotorCompleteTransactionClass Transaction, ref POSPrinterClass POSPrinter)
        {
            ElvotorCompleteTransactionClass T = Transaction;
            string sName = ElvoTorUtils.TransactionName(T.sTTYPE, T.sOriTTYPE, ref PWConfig);
            // Nothing is journaled before sending, so an unanswered void leaves the journal as it
            // was.
            Dictionary<string, string> response = Exchange(sName, T.AQPtr, Request("VOID", T));
            T.bAproved = false;
            T.bNotResp = response == null;
            if (T.bNotResp)
            {
                ShowResult(sName, Messages.fe_Timeout);
                return;
            }

            T.sRCODE = Get(response, "RCODE");
            // The original authorization code is passed along with the response code.
            T.sTransStatus = ElvoTorUtils.RCodeFriendlyError(T.sRCODE, T.sAUTID, ref T.bAproved);
            if (T.bAproved)
            {
                // The original's sequence moves to JournalOriSequency, which SettleBatch reads
                // from approved W records to leave the voided transaction out; the void then gets
                // its own invoice, date and time.
                T.JournalOriSequency = T.JournalSequency;
                T.JournalSequency = 0;
                T.sINVOICE = Global.ElvotorData.NextInvoice(Merchant, MerchantNumber, TerminalNumber);
                T.sLDATE = DateTime.Now.ToString("MMdd");
                T.sLTIME = DateTime.Now.ToString("HHmmss");
                Global.ElvotorData.SaveJournal(Merchant, MerchantNumber, TerminalNumber, T);
            }
            if (!T.bAproved || T.bShowAuthOnApproved)
                ShowResult(sName, T.sTransStatus);
            // Unlike Authorize, a declined void prints nothing.
            if (T.bAproved)
                PrintVoucher(sName, ref PWConfig, T, ref POSPrinter);
        }

        public void Echo(string Merchant, string MerchantNumber, string TerminalNumber, ref Configuration PWConfig, ref ElvotorCompleteTransactionClass Transaction)
        {
            ElvotorCompleteTransactionClass T = Transaction;
            Dictionary<string, string> response = Exchange(Messages.txt_EchoTest, T.AQPtr, Request("ECHO", T));
            T.bAproved = false;
            T.bNotResp = response == null;
            // No answer leaves RCODE empty and the timeout text as status; the echo is neither
            // journaled nor printed.
            T.sRCODE = T.bNotResp ? "" : Get(response, "RCODE");
            T.sTransStatus = T.bNotResp ? Messages.fe_Timeout : ElvoTorUtils.RCodeFriendlyError(T.sRCODE, "", ref T.bAproved);
            ShowResult(Messages.txt_EchoTest, T.AQPtr.AQName + "\n" + T.sTransStatus);
        }
        #endregion

        #region Batch and reports
        /// <summary>
        /// Sends the count and total of the approved transactions that stand in the batch (voids and what
        /// they voided cancel out). When the host agrees, the batch is closed and its settlement report
        /// printed; otherwise it stays pending.
        /// </summary>
        public void SettleBatch(string Merchant, string MerchantNumber, string TerminalNumber, ref Configuration PWConfig, ref POSPrinterClass POSPrinter, ref ElvotorTotalsClass Totals, ref List<ElvotorCompleteTransactionClass> Transactions, int AQID)
        {
            AcquirerRecord AQ = AcquirerUtils.FindAcquirerByID(AQID, ref PWConfig.Acquirers);
            // Journal sequences cancelled by approved voids.
            HashSet<int> voided = new HashSet<int>(Transactions.Where(t => t.sTTYPE == 'W' && t.sRCODE == "00").Select(t => t.JournalOriSequency));
            // Approved transactions of types S, C, P, M, Q or N that no approved void points at;
            // voids themselves, type W, never count. For example, sales 5 for 10.00 and 6 for
            // 20.00 plus an approved void of 5 send COUNT 1 and TOTAL 20.00.
            List<ElvotorCompleteTransactionClass> standing = Transactions.Where(t => t.sRCODE == "00" && "SCPMQN".IndexOf(t.sTTYPE) >= 0 && !voided.Contains(t.JournalSequency)).ToList();

            // Only the acquirer and batch number are set here; the other request fields go out as
            // the new object holds them.
            ElvotorCompleteTransactionClass T = new ElvotorCompleteTransactionClass();
            T.AQPtr = AQ;
            T.sBatchNo = Totals.BATCH;
            Dictionary<string, string> request = Request("SETTLE", T);
            request["COUNT"] = standing.Count.ToString();
            // An empty batch sums to 0 and sends "0.00".
            request["TOTAL"] = Money(standing.Sum(t => t.nAmount));
            Dictionary<string, string> response = Exchange(Messages.txt_TransmitBatch, AQ, request);

            bool bAccepted = false;
            // bAccepted becomes true only through RCodeFriendlyError, so no answer leaves the
            // batch open.
            string sResult = response == null ? Messages.fe_Timeout : ElvoTorUtils.RCodeFriendlyError(Get(response, "RCODE"), "", ref bAccepted);
            if (bAccepted)
            {
                // The batch is closed before the report prints, and the report is built from the
                // Totals passed in.
                Global.ElvotorData.CloseBatch(Merchant, MerchantNumber, TerminalNumber, AQID);
                sResult = Messages.txt_SettleCompleted;
                string sError = "";
                PrintThreadClass Printer = new PrintThreadClass();
                Printer.AssignData(Merchant, MerchantNumber, TerminalNumber, POSReportType.SettlementReport, null, null, Totals, ref PWConfig, ref POSPrinter, true, AQ.AQName, AQID);
                Print(Messages.txt_SettlementReport, Printer, ref sError);
            }
            // Shown for every outcome; on acceptance the host's text is replaced by the completion
            // message.
            ShowResult(Messages.txt_BatchSettlement, AQ.AQName + "\n" + sResult);
        }

        public void PrintReport(POSReportType ReportType, string Merchant, string MerchantNumber, string TerminalNumber, ref Configuration PWConfig, ref POSPrinterClass POSPrinter, ElvotorBriefTransactionClass Transaction, ref string sError, bool bSettle, string sAddData, int AQID)
        {
            PrintThreadClass Printer = new PrintThreadClass();
            Printer.AssignData(Merchant, MerchantNumber, TerminalNumber, ReportType, Transaction, null, null, ref PWConfig, ref POSPrinter, bSettle, sAddData, AQID);
            // Runs the print job behind the progress window and fills sError for the caller.
            Print(Messages.txt_PrintReport, Printer, ref sError);
        }
        #endregion

        /// <summary>
        /// The window has no control box, so only the timer closes it once the worker ends; the
        /// timer is created inside components so Dispose releases it.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            LBlTitle = new Label();
            LBlStatus = new Label();
            TmrStatus = new System.Windows.Forms.Timer(components);
            SuspendLayout();

            LBlTitle.BorderStyle = BorderStyle.FixedSingle;
            LBlTitle.Font = new Font("Tahoma", 15.75F, FontStyle.Bold);
            LBlTitle.ForeColor = Color.Navy;
            LBlTitle.Location = new Point(12, 12);
            LBlTitle.Name = "LBlTitle";
            LBlTitle.Size = new Size(376, 36);
            LBlTitle.TextAlign = ContentAlignment.MiddleCenter;

            LBlStatus.Font = new Font("Tahoma", 11.25F, FontStyle.Bold);
            LBlStatus.Location = new Point(12, 60);
            LBlStatus.Name = "LBlStatus";
            LBlStatus.Size = new Size(376, 48);
            LBlStatus.TextAlign = ContentAlignment.MiddleCenter;

            TmrStatus.Interval = 100;
            TmrStatus.Tick += new EventHandler(TmrStatus_Tick);

            BackColor = Color.LightSteelBlue;
            ClientSize = new Size(400, 120);
            ControlBox = false;
            Controls.Add(LBlTitle);
            Controls.Add(LBlStatus);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "FormProgress";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "ELVOTOR";
            TopMost = true;
            ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
