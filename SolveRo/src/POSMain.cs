/*
 * Runs the main point-of-sale form, which uses a tab control with hidden headers as six pages
 * (main, reports, batch, review, settle, functions). Only code can switch pages, by setting
 * CanChangePage right before it changes SelectedIndex. Card swipes arrive as keystrokes:
 * POSMain_KeyPress maps them and splits them into track 1 and track 2, and then a timer starts a
 * sale. Transaction buttons hide the form, call TransactProcessorClass.ProcessTransaction with a
 * type letter and the shared card fields, and clear the tracks afterwards. Batch pages read the
 * journal through Global.ElvotorData, whose record cursor is shared by review, reprint, void and
 * view-last, while the operator's security level and the EnabledTransaction letters decide which
 * buttons appear.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using SolveRo.Properties;

namespace SolveRo
{
    /// <summary>
    /// Esta es la pagina principal del POS
    /// </summary>
    public class POSMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Container for components created with it, such as TmrProcessSale; Dispose releases it
        /// together with the form.
        /// </summary>
        private IContainer components;
        private Panel panel1;
        private Panel panel2;
        /// <summary>
        /// Shared display for every page, in monospaced Courier New, so DispTrans and DispTotals
        /// can lay out fixed 39-column rows; headers, notices and errors also go here.
        /// </summary>
        private Label LBlDisplay;
        /// <summary>
        /// Page indexes used by the handlers follow the order the pages are added: 0 main, 1
        /// reports, 2 batch, 3 review, 4 settle, 5 functions.
        /// </summary>
        private TabControl TClTab;
        private TabPage TPgMain;
        private TabPage TPgReports;
        private Label LBlReportes;
        private TabPage TPgBatch;
        private Label LBlBatch;
        private TabPage TPgBatchReview;
        private Label LBlReviewTrans;
        /// <summary>
        /// Holds reprint, adjust and void; it is visible only while a review record is selected
        /// through BTnBatchSelect_Click.
        /// </summary>
        private Panel PNlTranSelect;
        private TabPage TPgSettle;
        private TabPage TPgFunctions;
        private Label LBlFunctions;
        private PictureBox PBxLogo;
        private Button BTnSale;
        private Button BTnCash;
        private Button BTnPayment;
        private Button BTnLoyalty;
        private Button BtnFunctions;
        private Button BTNReports;
        private Button BTnBatch;
        private Button BTnCheckOut;
        private Button BTnCheckIN;
        private Button BTnReprintLast;
        private Button BTNClose;
        private Button BTNReportsBack;
        private Button BTNBatchBack;
        private Button BTNReviewBack;
        private Button BTnFunctionBack;
        private Button BTnAuditReport;
        private Button BTnTotalReport;
        private Button BTNReportConfig;
        private Button BTnBatchClose;
        private Button BTnBatchFind;
        private Button BTnBatchReview;
        private Button BTnBatchReviewReprint;
        private Button BTnBatchReviewVoid;
        private Button BTnBatchReviewAdjust;
        private Button BTnEchoTEst;
        /// <summary>
        /// Current journal record, shared by review navigation, select, reprint, void and
        /// view-last; GetNextJournalRecord and GetPrevJournalRecord write into it by ref.
        /// </summary>
        private ElvotorBriefTransactionClass TransactionBriefRec = new ElvotorBriefTransactionClass();
        /// <summary>
        /// Full journal entry loaded by GetDetailedJournal for reprint, reprint-last and void; void
        /// changes its type to W before the confirmation dialog.
        /// </summary>
        private ElvotorCompleteTransactionClass TransactionCompleteRec = new ElvotorCompleteTransactionClass();
        /// <summary>
        /// Batch number from the last ElvotorData.CurrentBatch call; DispTrans copies it into every
        /// record it shows, whatever that record's own batch field held.
        /// </summary>
        private string CurrentBatch = "";
        /// <summary>
        /// Configuration received by ref from the caller; it supplies security level lists, enabled
        /// letters, decimal places, names, passwords and the acquirer list.
        /// </summary>
        private Configuration PWConfig;
        /// <summary>
        /// Printer received by ref from the caller and passed on by ref to every report, voucher
        /// and transaction call.
        /// </summary>
        private POSPrinterClass POSPrinter;
        /// <summary>
        /// Started by POSMain_KeyPress once a track is complete; its Tick handler starts the sale
        /// with whatever tracks were captured.
        /// </summary>
        private Timer TmrProcessSale;
        /// <summary>
        /// Keystroke buffer for swipes, emptied when keys arrive half a second or more apart and
        /// trimmed after track 2 is taken out of it.
        /// </summary>
        public string RawData = "";
        /// <summary>
        /// An empty string means not yet captured. KeyPress stops buffering once both tracks are
        /// non-empty, and the transaction handlers reset them to empty.
        /// </summary>
        public string Track1Data = "";
        public string Track2Data = "";
        public string Track3Data = "";
        /// <summary>
        /// Card fields passed by ref to ProcessTransaction; every non-sale transaction handler
        /// empties them before its call.
        /// </summary>
        private string CardAccount = "";
        private string CardName = "";
        private string CardExpDate = "";
        private Button BTnSettle;
        private Button BTnSettleBack;
        private Label LBlSettle;
        private Button BTnLoyaltyAvail;
        private Button BTnCashBack;
        private Panel PNlTranNav;
        private Button BTnBatchSelect;
        private Button BTnBatchNext;
        private Button BTnBatchPrev;
        private Button BTnBatchTotals;
        private Button button1;
        /// <summary>
        /// Authorization ID written by ProcessTransaction through ref; MakeAuth hands it back to
        /// its caller after a sale.
        /// </summary>
        private string sAuthID = "";
        /// <summary>
        /// Reference number written by ProcessTransaction through ref on each transaction call.
        /// </summary>
        private string RRN = "";
        /// <summary>
        /// Builds only the controls; the full constructor chains to it before touching any control.
        /// </summary>
        public POSMain() { InitializeComponent(); }
        /// <summary>
        /// SecurityLevel -1 means no operator level: level checks are skipped, and batch and void
        /// ask for the merchant password.
        /// </summary>
        public POSMain(string _Merchant, string _MerchantNumber, string _TerminalNumber, ref Configuration _PWConfig, ref POSPrinterClass _POSPrinter, Int32 _SecurityLevel) : this()
        {
            // Identity values are stored first because every journal, transaction and report call
            // later in the form passes them.
            Merchant = _Merchant;
            MerchantNumber = _MerchantNumber;
            TerminalNumber = _TerminalNumber;
            SecurityLevel = _SecurityLevel;
            // Both objects come from ref parameters and are passed on by ref to printing and
            // transaction calls.
            PWConfig = _PWConfig;
            POSPrinter = _POSPrinter;

            //Elimino encabezado de los TAB
            TClTab.ItemSize = new System.Drawing.Size(1, 1);
            // Empty page texts, together with the 1 by 1 item size set above, keep the tab strip
            // from showing, so pages change only through the buttons.
            TPgBatchReview.Text = "";
            TPgMain.Text = "";
            TPgReports.Text = "";
            TPgSettle.Text = "";
            TPgFunctions.Text = "";
            TPgBatch.Text = "";

            // Button captions come from Messages resources and replace the designer text; loyalty
            // and cashback captions use the names from the configuration instead.
            BTnSale.Text = Messages.txt_BtnSale;
            BTnPayment.Text = Messages.txt_BtnPayment;
            BTnCash.Text = Messages.txt_BtnCash;
            BTnViewLast.Text = Messages.txt_BtnViewLast;
            BTnBatchReviewVoid.Text = Messages.txt_BtnVoid;
            // The loyalty name is used both alone and after the Available text, so both loyalty
            // buttons follow the configured name.
            BTnLoyalty.Text = PWConfig.LoyaltyNAME;
            BTnLoyaltyAvail.Text = Messages.txt_Available + ' ' + PWConfig.LoyaltyNAME;
            // The leading & turns the first letter of the cashback name into an Alt access key, as
            // the designer caption does.
            BTnCashBack.Text = "&" + PWConfig.CashBackNAME;
            BTnCheckIN.Text = Messages.txt_CheckIN;
            BTnCheckOut.Text = Messages.txt_CheckOut;
            BTNReports.Text = Messages.txt_BtnReports;
            BtnFunctions.Text = Messages.txt_Function;
            BTnBatch.Text = Messages.txt_BtnBatch;
            BTNClose.Text = Messages.txt_Close;
            BTnAuditReport.Text = Messages.txt_Audit;
            BTnTotalReport.Text = Messages.txt_Totals;
            BTNReportConfig.Text = Messages.txt_Config;
            BTNReportsBack.Text = Messages.txt_Main;
            BTnBatchClose.Text = Messages.txt_Settle;
            BTnBatchTotals.Text = Messages.txt_Totals;
            BTnBatchFind.Text = Messages.txt_Search;
            BTnBatchReview.Text = Messages.txt_Review;
            BTNBatchBack.Text = Messages.txt_Main;
            BTnBatchNext.Text = Messages.txt_BtnNext;
            BTnBatchPrev.Text = Messages.txt_BtnPrevious;
            BTnBatchSelect.Text = Messages.txt_Select;
            BTnBatchReviewVoid.Text = Messages.txt_BtnVoid;
            BTnBatchReviewAdjust.Text = Messages.txt_BtnAdjust;
            BTnBatchReviewReprint.Text = Messages.txt_BtnReprint;
            BTnReprintLast.Text = Messages.txt_BtnReprintLast;
            BTNReviewBack.Text = Messages.txt_Main;
            BTnEchoTEst.Text = Messages.txt_EchoTest;
            BTnFunctionBack.Text = Messages.txt_Main;
            LBlReportes.Text = Messages.txt_Reports;
            LBlBatch.Text = Messages.txt_Batch;
            LBlReviewTrans.Text = Messages.txt_BatchReview;
            LBlFunctions.Text = Messages.txt_Function;
            BTnSettle.Text = Messages.txt_RunSettle;
            BTnSettleBack.Text = Messages.txt_Main;
            LBlSettle.Text = Messages.txt_BatchSettlement;
            // Starts centered, matching the header that TPgMain_Enter draws for the main page.
            LBlDisplay.TextAlign = ContentAlignment.TopCenter;

            // Tag holds the review state: 0 browsing, 1 a record selected. BTnBatchSelect_Click
            // casts it to int, so it must stay an int.
            BTnBatchSelect.Tag = 0;  // 0 select / 1 deselect

            // Show/hide operations based on Security Level
            if (_SecurityLevel != -1)
            {
                // Batch
                if (("," + PWConfig.BatchSecurityLevels + ",").IndexOf("," + _SecurityLevel.ToString() + ",") == -1)
                    BTnBatch.Visible = false;

                // Sales
                if (("," + PWConfig.SalesSecurityLevels + ",").IndexOf("," + _SecurityLevel.ToString() + ",") == -1)
                {
                    // A sales level hides both sale and cashback. The list test wraps the
                    // configured list and the level in commas so only whole entries match: with
                    // "1,10", level 1 finds ",1," while level 0 finds nothing in ",1,10,".
                    BTnSale.Visible = false;
                    BTnCashBack.Visible = false;
                }
                // Cash
                if (("," + PWConfig.CashSecurityLevels + ",").IndexOf("," + _SecurityLevel.ToString() + ",") == -1)
                {
                    // Cash rights cover both cash advance and payment buttons.
                    BTnCash.Visible = false;
                    BTnPayment.Visible = false;
                }
                // Loyalty
                if (("," + PWConfig.LoyaltySecurityLevels + ",").IndexOf("," + _SecurityLevel.ToString() + ",") == -1)
                {
                    // Loyalty rights cover redemption and balance inquiry together.
                    BTnLoyalty.Visible = false;
                    BTnLoyaltyAvail.Visible = false;
                }
                // Reports
                if (("," + PWConfig.ReportsSecurityLevels + ",").IndexOf("," + _SecurityLevel.ToString() + ",") == -1)
                {
                    // Reports rights also gate the functions page, which holds the echo test and
                    // initialization.
                    BTNReports.Visible = false;
                    BtnFunctions.Visible = false;
                }
            }

            

            // Show/hide operations base on business rules
            if (PWConfig.EnabledTransaction.IndexOf('S') == -1)  // S-Sale
                BTnSale.Visible = false;

            // Both sets of rules apply: a button stays only if the level allows it and its letter
            // is enabled, because neither block ever sets Visible back to true.
            if (PWConfig.EnabledTransaction.IndexOf('C') == -1)  // C-Cash
                BTnCash.Visible = false;

            // M and Y are checked separately, so redemption can show without the balance inquiry
            // and the other way round.
            if (PWConfig.EnabledTransaction.IndexOf('M') == -1)  // M-LoyaltyRedention
                BTnLoyalty.Visible = false;

            if (PWConfig.EnabledTransaction.IndexOf('Y') == -1) // Y-LoyaltyAwailable
                BTnLoyaltyAvail.Visible = false;

            // Payment has its own letter even though it shares security rights with cash.
            if (PWConfig.EnabledTransaction.IndexOf('P') == -1)  // P-Payment
                BTnPayment.Visible = false;

            // Cashback depends on the Q letter here and on sales rights above.
            if (PWConfig.EnabledTransaction.IndexOf('Q') == -1)  // Q-CashBack
                BTnCashBack.Visible = false;

            // R controls batch review reprint. BTnBatchSelect_Click sets that button's visibility
            // itself, so it checks R again.
            if (PWConfig.EnabledTransaction.IndexOf('R')==-1)
                BTnBatchReviewReprint.Visible = false;
        }

        /// <summary>
        /// Every page handler sets CanChangePage immediately before SelectedIndex; TClTab_Selecting
        /// cancels a change made without it.
        /// </summary>
        private void BTNReports_Click(object sender, System.EventArgs e)
        {
            CanChangePage = true;
            TClTab.SelectedIndex = 1;
        }

        /// <summary>
        /// Reports page returns to main, index 0.
        /// </summary>
        private void BTNReportsBack_Click(object sender, System.EventArgs e)
        {
            CanChangePage = true;
            TClTab.SelectedIndex = 0;
        }

        /// <summary>
        /// The batch page is reached from main, so its back button normally returns to index 0.
        /// </summary>
        private void BTNBatchBack_Click(object sender, System.EventArgs e)
        {
            // In settlement-only mode, leaving the batch page closes the form.
            if (bOnlySettlement)
            {
                Close();
                return;
            }
            // Normal mode returns to the main page.
            CanChangePage = true;
            TClTab.SelectedIndex = 0;
        }

        /// <summary>
        /// Back from review returns to the batch page (2), not to main.
        /// </summary>
        private void BTNReviewBack_Click(object sender, System.EventArgs e)
        {
            
            CanChangePage = true;
            TClTab.SelectedIndex = 2;
        }

        /// <summary>
        /// Any page change is cancelled unless code has just set CanChangePage. The flag is used up
        /// here, so it must be set again right before each SelectedIndex assignment.
        /// </summary>
        private void TClTab_Selecting(object sender, System.Windows.Forms.TabControlCancelEventArgs e)
        {
            if (!CanChangePage)
            {
                e.Cancel = true;
                return;
            }

            CanChangePage = false;
        }

        /// <summary>
        /// Opens the batch page, index 2, which leads on to review, totals and settlement.
        /// </summary>
        private void BTnBatch_Click(object sender, System.EventArgs e)
        {
            // With no operator level the merchant password is asked; cancelling leaves the page
            // unchanged.
            if (this.SecurityLevel == -1)
            {
                // FormPassword receives the merchant password from the configuration; any dialog
                // result other than OK ends the handler.
                FormPassword _Password = new FormPassword(this.PWConfig.MerchantPassword, false);
                if (_Password.ShowDialog() != DialogResult.OK)
                    return;
            }

            CanChangePage = true;
            TClTab.SelectedIndex = 2;
        }
        public void settlementFunctions()
        {

        }
        /// <summary>
        /// The functions page is index 5, the last page added to TClTab.
        /// </summary>
        private void BtnFunctions_Click(object sender, System.EventArgs e)
        {
            CanChangePage = true;
            TClTab.SelectedIndex = 5;
        }

        /// <summary>
        /// Functions page returns to main, index 0.
        /// </summary>
        private void BTnFunctionBack_Click(object sender, System.EventArgs e)
        {
            CanChangePage = true;
            TClTab.SelectedIndex = 0;
        }

        /// <summary>
        /// Fills the 39-column display with one journal record. It overwrites Trans.sBatchNo with
        /// CurrentBatch, so callers must load CurrentBatch first.
        /// </summary>
        private void DispTrans(ref ElvotorBriefTransactionClass Trans)
        {
            // _Description holds the left part of each row and _RTD the right part; both are
            // reused row after row.
            string _Description = "";
            string _RTD = "";
            // Starts at -1, and every branch of the switch below assigns it, so FormatAmount
            // always gets a configured value.
            int _DPP = -1;

            // Only approved records ("00") can be selected for void or reprint.
            BTnBatchSelect.Enabled = true;
            // Rechecked for every record shown, because next, previous and void all redraw through
            // this method.
            if (Trans.sRCODE != "00")
                BTnBatchSelect.Enabled = false;

            // Decimal places follow the amount's kind: loyalty (M) and cashback (N) have their
            // own, and a W record uses those of its original type.
            switch (Trans.sTTYPE)
            {
                case 'M':
                    _DPP = PWConfig.LoyaltyDPP;
                    break;
                case 'N':
                    _DPP = PWConfig.CashBackDPP;
                    break;
                case 'W':
                    // sOriTTYPE, the type before voiding, is read only for W records.
                    switch (Trans.sOriTTYPE)
                    {
                        case 'M':
                            _DPP = PWConfig.LoyaltyDPP;
                            break;
                        case 'N':
                            _DPP = PWConfig.CashBackDPP;
                            break;
                        default:
                            _DPP = PWConfig.DPP;
                            break;
                    }
                    break;
                default:
                    _DPP = PWConfig.DPP;
                    break;
            }


            //Row1
            Trans.sBatchNo = CurrentBatch;
            //Row1Detail
            _Description = ElvoTorUtils.TransactionName(Trans.sTTYPE, Trans.sOriTTYPE, ref PWConfig);
            // Status is right-aligned to column 39: an 8-character status pads the description to
            // 31. A status of 39 or more characters is cut to 20 after a 19-column description.
            if (Trans.sTransStatus.Length < 39)
                LBlDisplay.Text = _Description.PadRight(39 - Trans.sTransStatus.Length) + Trans.sTransStatus + "\n";
            else
                LBlDisplay.Text = _Description.PadRight(19) + Trans.sTransStatus.Substring(0, 20) + "\n";



            //Row2 + Row5 
            _Description = "INV: " + Trans.sINVOICE;
            // Masked account on the left, invoice right-aligned so the row ends at column 39.
            _Description = Trans.MaskedCardAccount + _Description.PadLeft(39 - Trans.MaskedCardAccount.Length) + "\n";
            // _Description now holds the whole row: with a 16-character masked account,
            // PadLeft(23) right-aligns "INV: ..." so the row ends at column 39.
            LBlDisplay.Text += _Description;

            //Row2 + Row5 Detail
            _Description = "AUTH: " + Trans.sAUTID;
            // Symbol and formatted amount go on the right. With "AUTH: 123456", 12 characters, the
            // amount is padded to 27, so the row also ends at column 39.
            _RTD = Trans.AQPtr.CurrencySymbol + ElvoTorUtils.FormatAmount(Trans.nAmount, _DPP);
            LBlDisplay.Text += _Description + _RTD.PadLeft(39 - _Description.Length) + "\n";

            //Row6
            _Description = "BATCH: " + CurrentBatch;
            // The "." is a right-hand value so the batch row uses the same layout as the others.
            _RTD = ".";
            // If date or time is missing, _Description and _RTD keep the batch label and the dot,
            // but the date row is skipped anyway. Time is read as three digit pairs, so "143005"
            // shows as "TIME:14:30:05" and needs at least six characters.
            LBlDisplay.Text += _Description + _RTD.PadLeft(39 - _Description.Length) + "\n";

            //Row6Detail
            if (Trans.sLDATE != null && Trans.sLDATE.Length > 0)
                _Description = "DATE:" + Trans.sLDATE;

            //Row6DetailBis
            if (Trans.sLTIME != null && Trans.sLTIME.Length > 0)
                _RTD = "TIME:" + Trans.sLTIME.Substring(0, 2) + ":" + Trans.sLTIME.Substring(2, 2) + ":" + Trans.sLTIME.Substring(4, 2);

            // The date row is added only when both date and time are present.
            if (Trans.sLDATE != null && Trans.sLTIME != null && Trans.sLDATE.Length > 0 && Trans.sLTIME.Length > 0)
                LBlDisplay.Text += _Description + _RTD.PadLeft(39 - _Description.Length) + "\n";
        }

        /// <summary>
        /// Opens the journal and shows its first record, with the batch number taken from that
        /// record's acquirer. With no records the navigation panel is hidden.
        /// </summary>
        private void BTnBatchReview_Click(object sender, System.EventArgs e)
        {
            // The page is switched before reading, so a read error still leaves the review page
            // open behind the message box.
            CanChangePage = true;
            TClTab.SelectedIndex = 3;
            try
            {
                // Shown again here because an earlier empty journal, or view-last, may have hidden
                // it.
                PNlTranNav.Visible = true;
                // Empty filters and 0 start the journal cursor that GetNextJournalRecord here, and
                // the next and previous buttons later, read from.
                Global.ElvotorData.FindJournal(Merchant, MerchantNumber, TerminalNumber, "", "", "", 0);
                if (Global.ElvotorData.GetNextJournalRecord(ref TransactionBriefRec))
                {
                    // The batch looked up for this first record's acquirer is the one DispTrans
                    // stamps on every record browsed afterwards.
                    Global.ElvotorData.CurrentBatch(Merchant, MerchantNumber, TerminalNumber, TransactionBriefRec.AQID, ref CurrentBatch);
                    TransactionBriefRec.sBatchNo = CurrentBatch;
                    this.DispTrans(ref TransactionBriefRec);
                }
                else
                {
                    LBlDisplay.TextAlign = ContentAlignment.TopCenter;
                    // The no-transactions text is shown twice, separated by a blank line.
                    LBlDisplay.Text = "\n" + Messages.txt_NoTransactions + "\n" + "\n" + Messages.txt_NoTransactions;
                    Microsoft.VisualBasic.Interaction.Beep();
                    PNlTranNav.Visible = false;
                }
            }
            catch (Exception ex)
            {
                // The message goes to the user first, then the exception is logged; the review
                // page stays selected.
                MessageBox.Show(ex.Message);
                ElvoTorUtils.LogException(ex);
            }
        }

        /// <summary>
        /// Returns false when the eleven counters summed here are all zero; BTnBatchClose_Click then
        /// stays off the settle page. Counts are zero-padded to three digits, so 7 shows as
        /// "(007)", and amounts use their kind's decimal places.
        /// </summary>
        private bool DispTotals()
        {
            // _RTE holds the left entry of a row and _RTD the right one, or the row below it.
            string _RTE = "";
            string _RTD = "";
            // Left alignment for the totals rows; the empty case switches back to centered.
            LBlDisplay.TextAlign = ContentAlignment.TopLeft;
            //@Credito
            if ((Totals.CCSALESC + Totals.CCCASHC + Totals.DCLOYALTYC + Totals.DCCASHBACKC + Totals.DCPAYMENTC + Totals.DCREFUNDC + Totals.VDSALESC + Totals.VDREFUNDC + Totals.VDPAYMENTC + Totals.VDLOYALTYC + Totals.VDCASHBACKC) != 0)
            {
                // The loyalty label falls back to "PUNTOS" when no LoyaltyNAME is configured.
                _RTE = "(" + Totals.DCLOYALTYC.ToString().PadLeft(3, '0') + ") " + (PWConfig.LoyaltyNAME == null ? "PUNTOS".PadRight(15) : PWConfig.LoyaltyNAME.PadRight(15)) + " " + ElvoTorUtils.FormatAmount(Totals.DCLOYALTYA, PWConfig.LoyaltyDPP);
                // Each entry reads "(count) label amount": a cashback count of 7 gives "(007) ",
                // then the label padded to 15, a space and the amount with CashBackDPP decimals.
                _RTD = "(" + Totals.DCCASHBACKC.ToString().PadLeft(3, '0') + ") " + Messages.txt_CashBack.PadRight(15) + " " + ElvoTorUtils.FormatAmount(Totals.DCCASHBACKA, PWConfig.CashBackDPP);
                LBlDisplay.Text = _RTE.PadRight(39 - _RTD.Length) + "\n" + _RTD.PadRight(39 - _RTD.Length) + "\n";
                // Sales and cash advance amounts use the general DPP, unlike loyalty and cashback
                // above.
                _RTE = "(" + Totals.CCSALESC.ToString().PadLeft(3, '0') + ") " + Messages.txt_Sales.PadRight(15) + " " + ElvoTorUtils.FormatAmount(Totals.CCSALESA, PWConfig.DPP);
                _RTD = "(" + Totals.CCCASHC.ToString().PadLeft(3, '0') + ") " + Messages.txt_CashAdvanceShort.PadRight(15) + " " + ElvoTorUtils.FormatAmount(Totals.CCCASHA, PWConfig.DPP);
                LBlDisplay.Text = LBlDisplay.Text + _RTE.PadRight(39 - _RTD.Length) + "\n" + _RTD.PadRight(39 - _RTD.Length) + "\n";
                _RTE = "(" + Totals.DCPAYMENTC.ToString().PadLeft(3, '0') + ") " + Messages.txt_Payment.PadRight(15) + " " + ElvoTorUtils.FormatAmount(Totals.DCPAYMENTA, PWConfig.DPP);
                // _RTD is emptied so the last row carries payment alone.
                _RTD = "";
                LBlDisplay.Text = LBlDisplay.Text + _RTE.PadRight(39 - _RTD.Length) + "\n";
                return true;
            }
            else
            {
                // Centered notice framed in stars, shown when every summed counter is zero.
                _RTE = "*** " + Messages.txt_NoTransactions + " ***";
                LBlDisplay.TextAlign = ContentAlignment.TopCenter;
                LBlDisplay.Text = "\n\n" + _RTE;
                Microsoft.VisualBasic.Interaction.Beep();
                return false;
            }
        }

        /// <summary>
        /// When no next record is returned, the record in TransactionBriefRec is shown again with
        /// an end-of-batch note.
        /// </summary>
        private void BTnBatchNext_Click(object sender, System.EventArgs e)
        {
            // On success the shared record is overwritten in place, and DispTrans redraws it with
            // CurrentBatch.
            if (Global.ElvotorData.GetNextJournalRecord(ref TransactionBriefRec))
            {
                this.DispTrans(ref TransactionBriefRec);
            }
            else
            {
                this.DispTrans(ref TransactionBriefRec);
                LBlDisplay.Text = LBlDisplay.Text + "\n** " + Messages.txt_EndOfBatch + " **";
                Microsoft.VisualBasic.Interaction.Beep();
            }
        }

        private void BTnBatchPrev_Click(object sender, System.EventArgs e)
        {

            // When no previous record is returned, the record in TransactionBriefRec is shown
            // again with a start-of-batch note.
            if (Global.ElvotorData.GetPrevJournalRecord(ref TransactionBriefRec))
            {
                this.DispTrans(ref TransactionBriefRec);
            }
            else
            {
                this.DispTrans(ref TransactionBriefRec);
                LBlDisplay.Text = LBlDisplay.Text + "\n** " + Messages.txt_StartOfBatch + " **";
                    Microsoft.VisualBasic.Interaction.Beep();
            }
        }

        /// <summary>
        /// Toggles between browsing with next and previous and acting on the shown record.
        /// </summary>
        private void BTnBatchSelect_Click(object sender, System.EventArgs e)
        {
            // Tag 1 means a record is selected: this branch releases it, brings back next and
            // previous, and hides the action panel.
            if ((int)(BTnBatchSelect.Tag) == 1)
            {
                BTnBatchNext.Visible = true;
                BTnBatchPrev.Visible = true;
                PNlTranSelect.Visible = false;
                BTnBatchSelect.Text = Messages.txt_Select;
                BTnBatchSelect.Tag = 0;
                return;
            }

            // Tag 0 means browsing: navigation is hidden so the selected record cannot change
            // while an action is chosen for it.
            BTnBatchNext.Visible = false;
            BTnBatchPrev.Visible = false;
            PNlTranSelect.Visible = true;
            // Records of type W, which a void writes, and of type R cannot be voided.
            BTnBatchReviewVoid.Enabled = (TransactionBriefRec.sTTYPE != 'W' && TransactionBriefRec.sTTYPE != 'R');

            // With an operator level, void rights come from VoidSecurityLevels, and a level
            // without them also loses adjust.
            if (SecurityLevel != -1)
            {
                // With VoidSecurityLevels "2,3", level 3 keeps the W and R rule from above, while
                // level 1 loses both void and adjust.
                if (("," + PWConfig.VoidSecurityLevels + ",").IndexOf("," + SecurityLevel.ToString() + ",") != -1)
                    BTnBatchReviewVoid.Enabled = (TransactionBriefRec.sTTYPE != 'W' && TransactionBriefRec.sTTYPE != 'R');
                else
                {
                    BTnBatchReviewVoid.Enabled = false;
                    BTnBatchReviewAdjust.Enabled = false;
                }
            }
            // Reprint is hidden for R records, and the R letter check below can hide it for every
            // record.
            BTnBatchReviewReprint.Visible = (TransactionBriefRec.sTTYPE != 'R');


            if (PWConfig.EnabledTransaction.IndexOf('R') == -1)
            {
                BTnBatchReviewReprint.Visible = false;
            }
            
            

            // The caption becomes the release text, and Tag becomes 1 so the next click takes the
            // release branch.
            BTnBatchSelect.Text = Messages.txt_Release;
            BTnBatchSelect.Tag = 1;
        }

        /// <summary>
        /// Runs a sale as if the button were pressed, then hands back sAuthID as the sale left it.
        /// </summary>
        public void MakeAuth(ref string sAuthId)
        {
            // Calls the click handler directly, so any captured tracks are used and then cleared,
            // and the form hides and reappears as on a button press.
            BTnSale_Click(this, new System.EventArgs());
            sAuthId = sAuthID;
        }

        /// <summary>
        /// Unlike the other transaction buttons, this does not clear the tracks first, so a swipe
        /// captured by POSMain_KeyPress reaches ProcessTransaction. The finally clears them so the
        /// next swipe starts empty.
        /// </summary>
        private void BTnSale_Click(object sender, System.EventArgs e)
        {
            // Local flag: it carries only this call's pending-batch result, not the form's
            // bBatchPending field used by settlement.
            bool bBatchPending = false;

            // The form is hidden while the transaction runs and always shown again in finally.
            this.Visible = false;
            // Approved is local, so a sale does not update the form's bApproved field.
            bool Approved = false;
            try
            {
                
                // Type 'S' with sub-type ' ', three true flags, a fixed 2 decimal places and zero
                // amounts; sAuthID and RRN come back by ref.
                if (!TransactProcessorClass.ProcessTransaction(Merchant, MerchantNumber, TerminalNumber, 'S', ' ',
                    ref Track1Data,
                    ref Track2Data,
                    ref CardAccount,
                    ref CardExpDate,
                    ref CardName,
                    ref PWConfig,
                    ref POSPrinter,
                    ref bBatchPending,
                    true, true, true, 2 /*DPP*/, true, 0, 0, 0, 0, ref sAuthID, ref RRN, ref Approved))
                {
                    // Only a failed transaction that reports a pending batch changes the display;
                    // any other failure leaves it as it was.
                    if (bBatchPending)
                    {
                        //Batch is pending /Retry Settlement
                        LBlDisplay.TextAlign = ContentAlignment.TopCenter;
                        LBlDisplay.Text = "\n" + Messages.txt_PendingBatch + "\n" + Messages.txt_RetrySettle;
                        Microsoft.VisualBasic.Interaction.Beep();
                    }
                }
            }
            finally
            {
                // Runs whether ProcessTransaction returns or throws.
                this.Track1Data = "";
                this.Track2Data = "";
                this.Visible = true;
            }
        }

        private void BTNClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void BTnTotalReport_Click(object sender, EventArgs e)
        {
            string _ChangeNotice = "";
            int _Acquirer = -1;
            // A negative result skips the report; 99 prints one totals report per configured
            // acquirer.
            _Acquirer = AcquirerUtils.SelectAcquirer(ref PWConfig.Acquirers, true);
            if (_Acquirer >= 0)
            {
                // One progress window serves every acquirer and is disposed once after the loop.
                FormProgress ProgressWin = new FormProgress();
                if (_Acquirer == 99) //All Acquirers
                {
                    foreach (AcquirerRecord rec in PWConfig.Acquirers)
                    {
                        // _Acquirer is overwritten with each ID in turn, so after the loop it no
                        // longer holds 99.
                        _Acquirer = rec.AQID;
                        ProgressWin.PrintReport(POSReportType.TotalsReport, Merchant, MerchantNumber, TerminalNumber, ref PWConfig,
                           ref POSPrinter, null, ref _ChangeNotice, false, "", _Acquirer);
                    }
                }
                else
                {
                    ProgressWin.PrintReport(POSReportType.TotalsReport, Merchant, MerchantNumber, TerminalNumber, ref PWConfig,
                   ref POSPrinter, null, ref _ChangeNotice, false, "", _Acquirer);
                }
                // Disposed only when an acquirer was selected, since that is the only path that
                // creates it.
                ProgressWin.Dispose();
            }
        }

        private void BTNReportConfig_Click(object sender, EventArgs e)
        {

        }

        private void BTnBatchTotals_Click(object sender, EventArgs e)
        {
            try
            {
                // A negative selection skips the query and leaves the display unchanged.
                int _Acquirer = -1;
                _Acquirer = AcquirerUtils.SelectAcquirer(ref PWConfig.Acquirers, true);
                if (_Acquirer >= 0)
                {
                    // A new totals object each time, so counts from an earlier query never add up
                    // with this one.
                    Totals = new ElvotorTotalsClass();
                    // CurrentBatch for the chosen acquirer is read first so Totals carries the
                    // batch number.
                    Global.ElvotorData.CurrentBatch(Merchant, MerchantNumber, TerminalNumber, _Acquirer, ref CurrentBatch);
                    Totals.sBatchNo = CurrentBatch;
                    Global.ElvotorData.GetTotals(Merchant, MerchantNumber, TerminalNumber, ref Totals, _Acquirer);
                    // The selected ID, including 99, goes to GetTotals as it is. The boolean from
                    // DispTotals is not used here: the display updates either way and the page
                    // does not change.
                    DispTotals();
                }
            }
            catch (Exception ex)
            {
                // After a read error the data connection is closed and reopened so later calls
                // start fresh.
                MessageBox.Show(Messages.txt_ErrorReadingJournalTotals + "\n" + ex.Message);
                ElvoTorUtils.LogException(ex);
                // Recovery closes and reopens the shared data connection, and the open result code
                // in _RC is not examined.
                Global.ElvotorData.DisConnect();
                string _RC = "";
                Global.ElvotorData.Open(ref _RC);
            }
        }    

        private void BTnVoid_Click(object sender, System.EventArgs e)
        {

        }

        private void POSMain_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // _I marks the track 1 start and _I1 its end in RawData; _I2 marks the track 2 start,
            // and _I3 its end within _RTE.
            int _I = -1;
            int _I1 = -1;
            int _I2 = -1;
            int _I3 = -1;
            // Handled stays false, so the key also reaches the focused control after this
            // form-level preview.
            e.Handled = false;
            string _RTE = "";
            // Keys more than half a second apart start a new capture, so a swipe must arrive as
            // one burst and stray typing does not join the buffer of a later swipe.
            if ((DateTime.Now - LastCharTime).TotalSeconds >= 0.5)
            {
                // A new burst starts from an empty buffer, while any tracks already captured are
                // kept.
                this.RawData = "";
            }
            // The time is recorded after the gap check, so each key measures the gap from the
            // previous key.
            LastCharTime = DateTime.Now;
            // Maps incoming characters onto the track markers the parser below looks for: ^
            // separator, ? end sentinel, ; track 2 start, = separator, and /. Escape is never
            // buffered: it closes the form from the main page and otherwise returns to it.
            switch (e.KeyChar)
            {
                case '&':
                    // KeyChar is changed in place, so the mapped character is both buffered below
                    // and passed on to the control.
                    e.KeyChar = '^';
                    break;
                case '_':
                    e.KeyChar = '?';
                    break;
                case 'Ñ':
                    e.KeyChar = ';';
                    break;
                case '¿':
                    e.KeyChar = '=';
                    break;
                case '-':
                    e.KeyChar = '/';
                    break;
                case (char)27:
                    switch (this.TClTab.SelectedIndex)
                    {
                        case 0:
                            this.Close();
                            break;
                        default:
                            CanChangePage = true;
                            this.TClTab.SelectedIndex = 0;
                            break;
                    }
                    return;
            }
            // Capture runs only while a track is still empty; once both are filled, keys are
            // ignored until a transaction clears Track1Data and Track2Data. Every key stops the
            // timer, so a sale starts only after input pauses.
            if (Track1Data == "" || Track2Data == "")
            {
                TmrProcessSale.Enabled = false;
                // Each key is added after mapping, so the parsers below see only the marker
                // characters they search for.
                this.RawData += e.KeyChar;
                if (Track1Data == "")
                {
                    // Track 1 starts at "%B" and ends at the first "?\r\n", else "?;", else any
                    // "?", the "?" included. Example: "%B4111^DOE/J^2512?;4111=2512?" gives
                    // Track1Data "%B4111^DOE/J^2512?".
                    _I = RawData.IndexOf("%B");
                    // Track 1 needs its start marker; any text before it stays in RawData but is
                    // not copied into the track.
                    if (_I != -1)
                    {
                        // In the example, _I is 0 and "?;" is found at 17, so Substring(0, 18)
                        // takes the 18 characters through the "?".
                        _I1 = this.RawData.IndexOf("?\r\n");
                        if (_I1 == -1)
                        {
                            _I1 = this.RawData.IndexOf("?;");
                            if (_I1 == -1)
                                _I1 = this.RawData.IndexOf("?");
                        }
                        if (_I1 != -1)
                        {
                            // Once set, Track1Data is never recomputed, because this block runs
                            // only while the track is empty.
                            Track1Data = this.RawData.Substring(_I, _I1 - _I + 1);
                            // While track 2 is still missing the timer waits 1000 ms for it; with
                            // both tracks in hand it fires after 10 ms.
                            if (Track2Data == "")
                                TmrProcessSale.Interval = 1000;
                            else
                                TmrProcessSale.Interval = 10;
                            TmrProcessSale.Enabled = true;
                        }
                    }
                }
                if (Track2Data == "")
                {
                    // Track 2 runs from the first ";" to the next "?", both included. In the
                    // example above, ";4111=2512?" is taken whole.
                    _I2 = this.RawData.IndexOf(";");
                    if (_I2 != -1)
                    {
                        // _RTE is everything from the ";" onward. In the example, _I2 is 18 and
                        // _RTE becomes ";4111=2512?".
                        _RTE = this.RawData.Substring(_I2, this.RawData.Length - _I2);
                        _I3 = _RTE.IndexOf("?");
                        if (_I3 != -1)
                        {
                            // In the example, _I3 is 10, so Substring(0, 11) keeps the sentinel,
                            // and Track2Data is 11 characters long.
                            Track2Data = _RTE.Substring(0, _I3 + 1);
                            // The consumed track 2 text is cut from RawData, which keeps only what
                            // followed it.
                            RawData = RawData.Substring(_I2 + Track2Data.Length, RawData.Length - (_I2 + Track2Data.Length));
                            // In the example, _I2 of 18 plus 11 reaches 29, the whole buffer, so
                            // RawData is left empty.
                            if (Track1Data == "")
                                TmrProcessSale.Interval = 1000;
                            else
                                TmrProcessSale.Interval = 10;
                            // If the other track never arrives, the tick after 1000 ms still
                            // starts a sale with the one track captured.
                            TmrProcessSale.Enabled = true;
                        }
                    }
                }
            }
        }

        private void TmrProcessSale_Tick(object sender, System.EventArgs e)
        {
            // Stopped first so each timer run starts at most one sale; with neither track captured
            // nothing happens.
            TmrProcessSale.Enabled = false;
            // Repeats the constructor's button rules for swipes: S must be enabled and, with an
            // operator level, that level must appear in SalesSecurityLevels.
            bool _SaleAllowed = PWConfig.EnabledTransaction.IndexOf('S') != -1
                && (SecurityLevel == -1 || ("," + PWConfig.SalesSecurityLevels + ",").IndexOf("," + SecurityLevel.ToString() + ",") != -1);
            if (!_SaleAllowed)
            {
                // Refused swipes are dropped so KeyPress can capture the next card from scratch.
                Track1Data = "";
                Track2Data = "";
                return;
            }
            // BTnSale_Click receives null sender and args, which it never reads.
            if (Track1Data != "" || Track2Data != "")
                BTnSale_Click(null, null);
        }

        private void TPgMain_Enter(object sender, System.EventArgs e)
        {
            // Runs whenever the main page becomes active, so returning from any page redraws the
            // three configured header lines and the product line over what the display showed.
            LBlDisplay.TextAlign = ContentAlignment.TopCenter;
            LBlDisplay.Text = PWConfig.HEADER1 + "\n" + PWConfig.HEADER2 + "\n" + PWConfig.HEADER3 + "\n" + "ElvoTor(R) POS Virtual" + "\n";
        }

        /// <summary>
        /// Reprints the selected record from its full journal entry, carrying over the batch number
        /// shown on screen.
        /// </summary>
        private void BTnBatchReviewReprint_Click(object sender, EventArgs e)
        {
            string _ChangeNotice = "";
            // JournalSequency of the selected brief record locates its full entry.
            Global.ElvotorData.GetDetailedJournal(TransactionBriefRec.JournalSequency, ref TransactionCompleteRec);
            TransactionCompleteRec.sBatchNo = TransactionBriefRec.sBatchNo;
            // The flags are the same as in BTnReprintLast_Click except the second, which that
            // handler sets true only for approved records.
            this.POSPrinter.PrintVoucher(ref PWConfig, ref TransactionCompleteRec, ref _ChangeNotice, true, true, true);
        }

        /// <summary>
        /// A reversal left in the journal is sent before the void, then the data connection is
        /// reconnected.
        /// </summary>
        private void BTnBatchReviewVoid_Click(object sender, System.EventArgs e)
        {
            // Without an operator level the merchant password is required, as on the batch page.
            if (SecurityLevel == -1)
            {
                FormPassword _Password = new FormPassword(this.PWConfig.MerchantPassword, false);
                if (_Password.ShowDialog() != DialogResult.OK)
                    return;
            }

            // A result of 1 leads to reading one reversal record with GetNextJournalRecord and
            // sending it through Authorize.
            if (Global.ElvotorData.FindReversal(Merchant, MerchantNumber, TerminalNumber) == 1)
            {
                // Starts null and is filled through ref.
                ElvotorBriefTransactionClass Reversal = null;
                if (Global.ElvotorData.GetNextJournalRecord(ref Reversal))
                {
                    ElvotorCompleteTransactionClass tmpReversal = null;
                    Global.ElvotorData.GetDetailedJournal(Reversal.JournalSequency, ref tmpReversal);
                    FormProgress ProgressWin = new FormProgress();
                    ProgressWin.Authorize(Merchant, MerchantNumber, TerminalNumber, ref PWConfig, ref tmpReversal, ref POSPrinter);
                    // bApproved takes the flag of the brief reversal record, which was read before
                    // Authorize ran.
                    bApproved = Reversal.bAproved;
                    ProgressWin.Dispose();
                    Reversal = null;
                    Global.ElvotorData.Reconnect();
                }
            }
            // The selected record is reloaded by its sequence number, so the reversal lookup above
            // does not change which record is voided.
            Global.ElvotorData.GetDetailedJournal(this.TransactionBriefRec.JournalSequency, ref this.TransactionCompleteRec);
            // Created before the try so the finally block can always dispose it.
            FrmShowTran _Form = new FrmShowTran();
            try
            {
                int _DPP;
                string _Symbol;
                switch (TransactionCompleteRec.sTTYPE)
                {
                    case 'M':
                        _DPP = PWConfig.LoyaltyDPP;
                        _Symbol = TransactionCompleteRec.AQPtr.LoyaltySymbol;
                        break;
                    case 'N':
                        _DPP = PWConfig.CashBackDPP;
                        _Symbol = TransactionCompleteRec.AQPtr.CashBackSymbol;
                        break;
                    default:
                        _DPP = PWConfig.DPP;
                        _Symbol = TransactionCompleteRec.AQPtr.CurrencySymbol;
                        break;
                }

                // Hidden during the dialogs; finally shows the form again.
                this.Visible = false;
                // The original type is kept in sOriTTYPE before the record becomes W, so the
                // display can still name what was voided. Decimal places and symbol were already
                // chosen from the original type.
                TransactionCompleteRec.sOriTTYPE = TransactionCompleteRec.sTTYPE;
                TransactionCompleteRec.sTTYPE = 'W';
                _Form.SetData(ref TransactionCompleteRec, _DPP, ref PWConfig, _Symbol);
                // OK sends the void; any other result only restarts the review.
                if (_Form.ShowDialog() == DialogResult.OK)
                {
                    FormProgress ProgressWin = new FormProgress();
                    // Void updates TransactionCompleteRec, and its bAproved decides what follows.
                    ProgressWin.Void(Merchant, MerchantNumber, TerminalNumber, ref PWConfig, ref TransactionCompleteRec, ref POSPrinter);
                    // A declined void leaves the review on the selected record with the action
                    // panel still open.
                    if (TransactionCompleteRec.bAproved)
                    {
                        // After an approved void the review restarts from the first journal
                        // record, and BTnBatchSelect_Click, called with Tag 1, returns to
                        // browsing. An empty journal goes back to main.
                        Global.ElvotorData.FindJournal(Merchant, MerchantNumber, TerminalNumber, "", "", "", 0);
                        if (Global.ElvotorData.GetNextJournalRecord(ref TransactionBriefRec))
                        {
                            this.DispTrans(ref TransactionBriefRec);
                            BTnBatchSelect_Click(null, null);
                        }
                        else
                        {
                            CanChangePage = true;
                            TClTab.SelectedIndex = 0;
                        }
                    }
                }
                else
                {

                    // A cancelled dialog also restarts the review from the first record and
                    // releases the selection.
                    Global.ElvotorData.FindJournal(Merchant, MerchantNumber, TerminalNumber, "", "", "", 0);
                    if (Global.ElvotorData.GetNextJournalRecord(ref TransactionBriefRec))
                    {
                        this.DispTrans(ref TransactionBriefRec);
                        BTnBatchSelect_Click(null, null);
                    }
                    else
                    {
                        CanChangePage = true;
                        TClTab.SelectedIndex = 0;
                    }
                }
            }
            finally
            {
                // Tracks are cleared so keys typed during the dialogs do not start a sale later.
                Track1Data = "";
                Track2Data = "";
                _Form.Dispose();
                this.Visible = true;
            }
        }

        private void TPgSettle_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// A pending batch always opens the settle page, showing totals for all acquirers (99).
        /// Otherwise the page opens only when DispTotals finds transactions.
        /// </summary>
        private void BTnBatchClose_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Stored in the form field; BTnSettle_Click sets it again for each acquirer.
                bBatchPending = Global.ElvotorData.BatchPending(Merchant, MerchantNumber, TerminalNumber);
                if (bBatchPending)
                {
                    Totals = new ElvotorTotalsClass();
                    Transactions = new List<ElvotorCompleteTransactionClass>();
                    // For a pending batch, GetSettleBatch fills both Totals and the transaction
                    // list, using 99 for all acquirers.
                    Global.ElvotorData.GetSettleBatch(Merchant, MerchantNumber, TerminalNumber, ref Totals, ref Transactions, 99);
                    DispTotals();
                    CanChangePage = true;
                    TClTab.SelectedIndex = 4;
                }
                else
                {
                    // New objects each time so figures from an earlier query do not mix in.
                    Totals = new ElvotorTotalsClass();
                    Global.ElvotorData.GetTotals(Merchant, MerchantNumber, TerminalNumber, ref Totals, 99);
                    if (DispTotals())
                    {
                        CanChangePage = true;
                        TClTab.SelectedIndex = 4;
                    }
                }
            }
            catch (Exception ex)
            {
                // Same recovery as for the totals: close and reopen the data connection.
                MessageBox.Show(Messages.txt_ErrorReadingSettleDetail + "\n" + ex.Message);
                ElvoTorUtils.LogException(ex);
                Global.ElvotorData.DisConnect();
                string _RC = "";
                Global.ElvotorData.Open(ref _RC);
            }
        }

        private void BTnSettle_Click(object sender, System.EventArgs e)
        {
            try
            {
                // A reversal left in the journal goes out before settlement, then the connection
                // is reconnected.
                if (Global.ElvotorData.FindReversal(Merchant, MerchantNumber, TerminalNumber) == 1)
                {
                    ElvotorBriefTransactionClass Reversal = null;
                    if (Global.ElvotorData.GetNextJournalRecord(ref Reversal))
                    {
                        ElvotorCompleteTransactionClass tmpReversal = null;
                        Global.ElvotorData.GetDetailedJournal(Reversal.JournalSequency, ref tmpReversal);
                        FormProgress ProgressWin = new FormProgress();
                        ProgressWin.Authorize(Merchant, MerchantNumber, TerminalNumber, ref PWConfig, ref tmpReversal, ref POSPrinter);
                        bApproved = Reversal.bAproved;
                        ProgressWin.Dispose();
                        Reversal = null;
                        Global.ElvotorData.Reconnect();
                    }
                }

                int _Acquirer = -1;
                // The acquirer is chosen only after any waiting reversal has been sent.
                _Acquirer = AcquirerUtils.SelectAcquirer(ref PWConfig.Acquirers, true);
                if (_Acquirer >= 0)
                {
                    int _Index = 0;
                    bool _AllAcquirers = false;
                    // 99 means all acquirers: they are walked by index from the first, and an ID
                    // of 0 ends the loop.
                    if (_Acquirer == 99) //All Acquirers
                    {
                        _AllAcquirers = true;
                        _Index = 0;
                        _Acquirer = PWConfig.Acquirers[_Index].AQID;
                    }

                    while (_Acquirer != 0)
                    {
                        // _AcquirerRec supplies the acquirer name for both prompts below.
                        AcquirerRecord _AcquirerRec = AcquirerUtils.FindAcquirerByID(_Acquirer, ref PWConfig.Acquirers);
                        // Fresh objects for each acquirer so one acquirer's figures never carry
                        // into the next.
                        Totals = new ElvotorTotalsClass();
                        Transactions = new List<ElvotorCompleteTransactionClass>();
                        // A non-zero result means a settlement batch already exists for this
                        // acquirer and is used as it is. Otherwise totals come from the open
                        // journal.
                        if (Global.ElvotorData.GetSettleBatch(Merchant, MerchantNumber, TerminalNumber, ref Totals, ref Transactions, _Acquirer) != 0)
                        {
                            bBatchPending = true;
                        }
                        else
                        {
                            Global.ElvotorData.GetTotals(Merchant, MerchantNumber, TerminalNumber, ref Totals, _Acquirer);
                            bBatchPending = false;
                        }

                        // Acquirers with no transactions get a notice and are not settled.
                        if (Totals.TranCount != 0)
                        {
                            // Printing the audit report is optional and asked separately for each
                            // acquirer before it is settled.
                            if (MessageBox.Show(_AcquirerRec.AQName + " " + Messages.txt_PrintAuditReport, "AUDIT REPORT", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                string _ChangeNotice = "";
                                FormProgress ReportWin = new FormProgress();
                                ReportWin.PrintReport(POSReportType.AuditReport, Merchant, MerchantNumber, TerminalNumber, ref PWConfig,
                                   ref POSPrinter, null, ref _ChangeNotice, false, "", _Acquirer);
                                ReportWin.Dispose();
                            }

                            // Only without a pending batch is the journal settled and the batch
                            // read again, so SettleBatch gets the newly built Totals and
                            // Transactions.
                            if (!bBatchPending)
                            {
                                // The list is renewed after SettleJournal so GetSettleBatch fills
                                // an empty one; Totals is passed again by ref.
                                Transactions = new List<ElvotorCompleteTransactionClass>();
                                Global.ElvotorData.SettleJournal(Merchant, MerchantNumber, TerminalNumber, _Acquirer);
                                Global.ElvotorData.GetSettleBatch(Merchant, MerchantNumber, TerminalNumber, ref Totals, ref Transactions, _Acquirer);
                            }

                            FormProgress SettleWin = new FormProgress();
                            try
                            {
                                // The form is disabled while SettleBatch runs so no other action
                                // starts meanwhile.
                                this.Enabled = false;
                                SettleWin.SettleBatch(Merchant, MerchantNumber, TerminalNumber, ref PWConfig, ref POSPrinter, ref Totals, ref Transactions, _Acquirer);
                                // Re-enabled here and again in finally, so an exception from
                                // SettleBatch cannot leave the form disabled.
                                this.Enabled = true;
                                CanChangePage = true;
                                // Returns to main after each settled acquirer, while the loop
                                // carries on with any remaining ones.
                                TClTab.SelectedIndex = 0;
                            }
                            finally
                            {
                                Track1Data = "";
                                Track2Data = "";
                                this.Enabled = true;
                                SettleWin.Dispose();
                                // In settlement-only mode the form closes after a settlement.
                                if (bOnlySettlement)
                                    Close();
                            }
                        }
                        else
                        {
                            // The notice names the acquirer, and the loop still moves on to the
                            // next one.
                            MessageBox.Show(Messages.txt_Acquirer + " " + _AcquirerRec.AQName + "\n*** " + Messages.txt_NoTransactions + " ***", "SETTLEMENT", MessageBoxButtons.OK);
                        }

                        if (_AllAcquirers)
                        {
                            // With acquirers 3 and 5, the loop settles 3, then 5, then _Index 2
                            // passes the last index and _Acquirer becomes 0.
                            _Index++;
                            if (_Index <= PWConfig.Acquirers.Length - 1)
                                _Acquirer = PWConfig.Acquirers[_Index].AQID;
                            else
                                _Acquirer = 0;
                        }
                        else
                        {
                            // A single selected acquirer ends the loop after one pass.
                            _Acquirer = 0;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // After any settlement error the data connection is closed and reopened so later
                // calls start fresh.
                MessageBox.Show(Messages.fe_SettlementError + "\n" + ex.Message);
                ElvoTorUtils.LogException(ex);
                Global.ElvotorData.DisConnect();
                string _RC = "";
                Global.ElvotorData.Open(ref _RC);
            }
        }

        /// <summary>
        /// Asks first whether to print. If not, the text of each acquirer's report is gathered and
        /// shown in AuditReportScreen.
        /// </summary>
        private void BTnAuditReport_Click(object sender, System.EventArgs e)
        {
            bool _Print = false;
            // The print choice is asked once, before the acquirer, and applies to every acquirer
            // when 99 is chosen.
            if (MessageBox.Show(Messages.txt_PrintReport, "Audit Report", MessageBoxButtons.YesNo) == DialogResult.Yes)
                _Print = true;

            string _Report = "";
            string _ChangeNotice = "";
            int _Acquirer = -1;
            _Acquirer = AcquirerUtils.SelectAcquirer(ref PWConfig.Acquirers, true);
            if (_Acquirer >= 0)
            {
                FormProgress ProgressWin = new FormProgress();
                // Reporter returns the report text instead of printing; it is used only when
                // _Print is false.
                ElvotorReporter Reporter = new ElvotorReporter();
                if (_Acquirer == 99) //All Acquirers
                {
                    foreach (AcquirerRecord rec in PWConfig.Acquirers)
                    {
                        _Acquirer = rec.AQID;
                        if (_Print)
                            ProgressWin.PrintReport(POSReportType.AuditReport, Merchant, MerchantNumber, TerminalNumber, ref PWConfig,
                               ref POSPrinter, null, ref _ChangeNotice, false, "", _Acquirer);
                        else
                            _Report += Reporter._PrintAuditReport(ref PWConfig, Merchant, MerchantNumber, TerminalNumber, rec, _Acquirer);
                    }
                }
                else if (_Print)
                {
                    ProgressWin.PrintReport(POSReportType.AuditReport, Merchant, MerchantNumber, TerminalNumber, ref PWConfig,
                       ref POSPrinter, null, ref _ChangeNotice, false, "", _Acquirer);
                }
                else
                {
                    // FindAcquirerByID supplies the acquirer record that _PrintAuditReport takes
                    // along with the ID.
                    _Report += Reporter._PrintAuditReport(ref PWConfig, Merchant, MerchantNumber, TerminalNumber, AcquirerUtils.FindAcquirerByID(_Acquirer, ref PWConfig.Acquirers), _Acquirer);
                }
                // The progress window is disposed even when nothing was printed.
                ProgressWin.Dispose();

                if (!_Print)
                {
                    AuditReportScreen _Screen = new AuditReportScreen();
                    // Holds the texts of every acquirer concatenated, in list order when 99 was
                    // chosen.
                    _Screen.textReport = _Report;
                    _Screen.ShowDialog();
                }
            }
        }

        private void BTnSettleBack_Click(object sender, System.EventArgs e)
        {
            // Settle page returns to the batch page, index 2, not to main.
            CanChangePage = true;
            TClTab.SelectedIndex = 2;
        }

        #region POSMain Generated Code

        protected override void Dispose(bool disposing)
        {
            // The container is released only on managed disposal; base.Dispose runs in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.LBlDisplay = new System.Windows.Forms.Label();
            this.TClTab = new System.Windows.Forms.TabControl();
            this.TPgMain = new System.Windows.Forms.TabPage();
            this.BTnViewLast = new System.Windows.Forms.Button();
            this.BTnCashBack = new System.Windows.Forms.Button();
            this.BTnLoyaltyAvail = new System.Windows.Forms.Button();
            this.BTNClose = new System.Windows.Forms.Button();
            this.BTnReprintLast = new System.Windows.Forms.Button();
            this.BtnFunctions = new System.Windows.Forms.Button();
            this.BTNReports = new System.Windows.Forms.Button();
            this.BTnBatch = new System.Windows.Forms.Button();
            this.BTnCheckOut = new System.Windows.Forms.Button();
            this.BTnCheckIN = new System.Windows.Forms.Button();
            this.BTnCash = new System.Windows.Forms.Button();
            this.BTnPayment = new System.Windows.Forms.Button();
            this.BTnLoyalty = new System.Windows.Forms.Button();
            this.BTnSale = new System.Windows.Forms.Button();
            this.PBxLogo = new System.Windows.Forms.PictureBox();
            this.TPgReports = new System.Windows.Forms.TabPage();
            this.BTNReportConfig = new System.Windows.Forms.Button();
            this.BTnTotalReport = new System.Windows.Forms.Button();
            this.BTnAuditReport = new System.Windows.Forms.Button();
            this.BTNReportsBack = new System.Windows.Forms.Button();
            this.LBlReportes = new System.Windows.Forms.Label();
            this.TPgBatch = new System.Windows.Forms.TabPage();
            this.BTnBatchFind = new System.Windows.Forms.Button();
            this.BTnBatchReview = new System.Windows.Forms.Button();
            this.BTnBatchTotals = new System.Windows.Forms.Button();
            this.BTnBatchClose = new System.Windows.Forms.Button();
            this.BTNBatchBack = new System.Windows.Forms.Button();
            this.LBlBatch = new System.Windows.Forms.Label();
            this.TPgBatchReview = new System.Windows.Forms.TabPage();
            this.PNlTranNav = new System.Windows.Forms.Panel();
            this.BTnBatchSelect = new System.Windows.Forms.Button();
            this.BTnBatchNext = new System.Windows.Forms.Button();
            this.BTnBatchPrev = new System.Windows.Forms.Button();
            this.BTNReviewBack = new System.Windows.Forms.Button();
            this.PNlTranSelect = new System.Windows.Forms.Panel();
            this.BTnBatchReviewAdjust = new System.Windows.Forms.Button();
            this.BTnBatchReviewReprint = new System.Windows.Forms.Button();
            this.BTnBatchReviewVoid = new System.Windows.Forms.Button();
            this.LBlReviewTrans = new System.Windows.Forms.Label();
            this.TPgSettle = new System.Windows.Forms.TabPage();
            this.BTnSettle = new System.Windows.Forms.Button();
            this.BTnSettleBack = new System.Windows.Forms.Button();
            this.LBlSettle = new System.Windows.Forms.Label();
            this.TPgFunctions = new System.Windows.Forms.TabPage();
            this.button1 = new System.Windows.Forms.Button();
            this.BTnEchoTEst = new System.Windows.Forms.Button();
            this.BTnFunctionBack = new System.Windows.Forms.Button();
            this.LBlFunctions = new System.Windows.Forms.Label();
            this.TmrProcessSale = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.TClTab.SuspendLayout();
            this.TPgMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PBxLogo)).BeginInit();
            this.TPgReports.SuspendLayout();
            this.TPgBatch.SuspendLayout();
            this.TPgBatchReview.SuspendLayout();
            this.PNlTranNav.SuspendLayout();
            this.PNlTranSelect.SuspendLayout();
            this.TPgSettle.SuspendLayout();
            this.TPgFunctions.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(662, 208);
            this.panel1.TabIndex = 12;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.LBlDisplay);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(5);
            this.panel2.Size = new System.Drawing.Size(662, 208);
            this.panel2.TabIndex = 0;
            // 
            // LBlDisplay
            // 
            this.LBlDisplay.BackColor = System.Drawing.Color.LightBlue;
            this.LBlDisplay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LBlDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LBlDisplay.Font = new System.Drawing.Font("Courier New", 18.75F, System.Drawing.FontStyle.Bold);
            this.LBlDisplay.ForeColor = System.Drawing.Color.Navy;
            this.LBlDisplay.Location = new System.Drawing.Point(5, 5);
            this.LBlDisplay.Margin = new System.Windows.Forms.Padding(30);
            this.LBlDisplay.Name = "LBlDisplay";
            this.LBlDisplay.Size = new System.Drawing.Size(652, 198);
            this.LBlDisplay.TabIndex = 99;
            this.LBlDisplay.Text = "1234567891123456789212345678931234567894";
            // 
            // TClTab
            // 
            this.TClTab.Controls.Add(this.TPgMain);
            this.TClTab.Controls.Add(this.TPgReports);
            this.TClTab.Controls.Add(this.TPgBatch);
            this.TClTab.Controls.Add(this.TPgBatchReview);
            this.TClTab.Controls.Add(this.TPgSettle);
            this.TClTab.Controls.Add(this.TPgFunctions);
            this.TClTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TClTab.ItemSize = new System.Drawing.Size(88, 15);
            this.TClTab.Location = new System.Drawing.Point(0, 208);
            this.TClTab.Name = "TClTab";
            this.TClTab.SelectedIndex = 0;
            this.TClTab.Size = new System.Drawing.Size(662, 368);
            this.TClTab.TabIndex = 1;
            this.TClTab.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.TClTab_Selecting);
            // 
            // TPgMain
            // 
            this.TPgMain.BackColor = System.Drawing.Color.LightSteelBlue;
            this.TPgMain.BackgroundImage = ((System.Drawing.Image)(Properties.Resources.Fondo));
            this.TPgMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TPgMain.Controls.Add(this.BTnViewLast);
            this.TPgMain.Controls.Add(this.BTnCashBack);
            this.TPgMain.Controls.Add(this.BTnLoyaltyAvail);
            this.TPgMain.Controls.Add(this.BTNClose);
            this.TPgMain.Controls.Add(this.BTnReprintLast);
            this.TPgMain.Controls.Add(this.BtnFunctions);
            this.TPgMain.Controls.Add(this.BTNReports);
            this.TPgMain.Controls.Add(this.BTnBatch);
            this.TPgMain.Controls.Add(this.BTnCheckOut);
            this.TPgMain.Controls.Add(this.BTnCheckIN);
            this.TPgMain.Controls.Add(this.BTnCash);
            this.TPgMain.Controls.Add(this.BTnPayment);
            this.TPgMain.Controls.Add(this.BTnLoyalty);
            this.TPgMain.Controls.Add(this.BTnSale);
            this.TPgMain.Controls.Add(this.PBxLogo);
            this.TPgMain.Location = new System.Drawing.Point(4, 19);
            this.TPgMain.Name = "TPgMain";
            this.TPgMain.Padding = new System.Windows.Forms.Padding(3);
            this.TPgMain.Size = new System.Drawing.Size(654, 345);
            this.TPgMain.TabIndex = 0;
            this.TPgMain.Text = "TPgMain";
            this.TPgMain.Click += new System.EventHandler(this.TPgMain_Click);
            this.TPgMain.Enter += new System.EventHandler(this.TPgMain_Enter);
            // 
            // BTnViewLast
            // 
            this.BTnViewLast.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTnViewLast.Location = new System.Drawing.Point(491, 208);
            this.BTnViewLast.Name = "BTnViewLast";
            this.BTnViewLast.Size = new System.Drawing.Size(154, 60);
            this.BTnViewLast.TabIndex = 14;
            this.BTnViewLast.Text = "VER ULTIMA";
            this.BTnViewLast.Click += new System.EventHandler(this.BTnViewLast_Click);
            this.BTnViewLast.Enter += new System.EventHandler(this.BTnCash_Enter);
            this.BTnViewLast.Leave += new System.EventHandler(this.BTnCash_Leave);
            // 
            // BTnCashBack
            // 
            this.BTnCashBack.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTnCashBack.Location = new System.Drawing.Point(246, 9);
            this.BTnCashBack.Name = "BTnCashBack";
            this.BTnCashBack.Size = new System.Drawing.Size(154, 60);
            this.BTnCashBack.TabIndex = 7;
            this.BTnCashBack.Text = "&CASHBACK";
            this.BTnCashBack.Click += new System.EventHandler(this.BTnCashBack_Click);
            this.BTnCashBack.Enter += new System.EventHandler(this.BTnCash_Enter);
            this.BTnCashBack.Leave += new System.EventHandler(this.BTnCash_Leave);
            // 
            // BTnLoyaltyAvail
            // 
            this.BTnLoyaltyAvail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTnLoyaltyAvail.Location = new System.Drawing.Point(5, 274);
            this.BTnLoyaltyAvail.Name = "BTnLoyaltyAvail";
            this.BTnLoyaltyAvail.Size = new System.Drawing.Size(154, 60);
            this.BTnLoyaltyAvail.TabIndex = 6;
            this.BTnLoyaltyAvail.Text = "DISP LEALTAD";
            this.BTnLoyaltyAvail.Click += new System.EventHandler(this.BTnLoyaltyAvail_Click);
            this.BTnLoyaltyAvail.Enter += new System.EventHandler(this.BTnCash_Enter);
            this.BTnLoyaltyAvail.Leave += new System.EventHandler(this.BTnCash_Leave);
            // 
            // BTNClose
            // 
            this.BTNClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTNClose.Location = new System.Drawing.Point(491, 274);
            this.BTNClose.Name = "BTNClose";
            this.BTNClose.Size = new System.Drawing.Size(154, 60);
            this.BTNClose.TabIndex = 15;
            this.BTNClose.Text = "CERRAR";
            this.BTNClose.Click += new System.EventHandler(this.BTNClose_Click);
            this.BTNClose.Enter += new System.EventHandler(this.BTnCash_Enter);
            this.BTNClose.Leave += new System.EventHandler(this.BTnCash_Leave);
            // 
            // BTnReprintLast
            // 
            this.BTnReprintLast.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTnReprintLast.Location = new System.Drawing.Point(491, 142);
            this.BTnReprintLast.Name = "BTnReprintLast";
            this.BTnReprintLast.Size = new System.Drawing.Size(154, 60);
            this.BTnReprintLast.TabIndex = 13;
            this.BTnReprintLast.Text = "REIMP ULTIMA";
            this.BTnReprintLast.Click += new System.EventHandler(this.BTnReprintLast_Click);
            this.BTnReprintLast.Enter += new System.EventHandler(this.BTnCash_Enter);
            this.BTnReprintLast.Leave += new System.EventHandler(this.BTnCash_Leave);
            // 
            // BtnFunctions
            // 
            this.BtnFunctions.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnFunctions.Location = new System.Drawing.Point(246, 274);
            this.BtnFunctions.Name = "BtnFunctions";
            this.BtnFunctions.Size = new System.Drawing.Size(154, 60);
            this.BtnFunctions.TabIndex = 10;
            this.BtnFunctions.Text = "FUNCION";
            this.BtnFunctions.Click += new System.EventHandler(this.BtnFunctions_Click);
            this.BtnFunctions.Enter += new System.EventHandler(this.BTnCash_Enter);
            this.BtnFunctions.Leave += new System.EventHandler(this.BTnCash_Leave);
            // 
            // BTNReports
            // 
            this.BTNReports.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTNReports.Location = new System.Drawing.Point(491, 74);
            this.BTNReports.Name = "BTNReports";
            this.BTNReports.Size = new System.Drawing.Size(154, 60);
            this.BTNReports.TabIndex = 12;
            this.BTNReports.Text = "REPORTES";
            this.BTNReports.Click += new System.EventHandler(this.BTNReports_Click);
            this.BTNReports.Enter += new System.EventHandler(this.BTnCash_Enter);
            this.BTNReports.Leave += new System.EventHandler(this.BTnCash_Leave);
            // 
            // BTnBatch
            // 
            this.BTnBatch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTnBatch.Location = new System.Drawing.Point(491, 6);
            this.BTnBatch.Name = "BTnBatch";
            this.BTnBatch.Size = new System.Drawing.Size(154, 60);
            this.BTnBatch.TabIndex = 11;
            this.BTnBatch.Text = "LOTE";
            this.BTnBatch.Click += new System.EventHandler(this.BTnBatch_Click);
            this.BTnBatch.Enter += new System.EventHandler(this.BTnCash_Enter);
            this.BTnBatch.Leave += new System.EventHandler(this.BTnCash_Leave);
            // 
            // BTnCheckOut
            // 
            this.BTnCheckOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTnCheckOut.Location = new System.Drawing.Point(246, 208);
            this.BTnCheckOut.Name = "BTnCheckOut";
            this.BTnCheckOut.Size = new System.Drawing.Size(154, 60);
            this.BTnCheckOut.TabIndex = 9;
            this.BTnCheckOut.Text = "CHECK-OUT";
            this.BTnCheckOut.Visible = false;
            this.BTnCheckOut.Click += new System.EventHandler(this.BTnCheckOut_Click);
            this.BTnCheckOut.Enter += new System.EventHandler(this.BTnCash_Enter);
            this.BTnCheckOut.Leave += new System.EventHandler(this.BTnCash_Leave);
            // 
            // BTnCheckIN
            // 
            this.BTnCheckIN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTnCheckIN.Location = new System.Drawing.Point(246, 74);
            this.BTnCheckIN.Name = "BTnCheckIN";
            this.BTnCheckIN.Size = new System.Drawing.Size(154, 60);
            this.BTnCheckIN.TabIndex = 8;
            this.BTnCheckIN.Text = "CHECK-IN";
            this.BTnCheckIN.Visible = false;
            this.BTnCheckIN.Click += new System.EventHandler(this.BTnCheckIN_Click);
            this.BTnCheckIN.Enter += new System.EventHandler(this.BTnCash_Enter);
            this.BTnCheckIN.Leave += new System.EventHandler(this.BTnCash_Leave);
            // 
            // BTnCash
            // 
            this.BTnCash.BackColor = System.Drawing.Color.LightSteelBlue;
            this.BTnCash.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTnCash.Location = new System.Drawing.Point(5, 74);
            this.BTnCash.Name = "BTnCash";
            this.BTnCash.Size = new System.Drawing.Size(154, 60);
            this.BTnCash.TabIndex = 2;
            this.BTnCash.Text = "ADELANTO EFECTIVO";
            this.BTnCash.UseVisualStyleBackColor = false;
            this.BTnCash.Click += new System.EventHandler(this.BTnCash_Click);
            this.BTnCash.Enter += new System.EventHandler(this.BTnCash_Enter);
            this.BTnCash.Leave += new System.EventHandler(this.BTnCash_Leave);
            // 
            // BTnPayment
            // 
            this.BTnPayment.BackColor = System.Drawing.Color.LightSteelBlue;
            this.BTnPayment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTnPayment.Location = new System.Drawing.Point(5, 141);
            this.BTnPayment.Name = "BTnPayment";
            this.BTnPayment.Size = new System.Drawing.Size(154, 60);
            this.BTnPayment.TabIndex = 4;
            this.BTnPayment.Text = "PAGO";
            this.BTnPayment.UseVisualStyleBackColor = false;
            this.BTnPayment.Click += new System.EventHandler(this.BTnPayment_Click);
            this.BTnPayment.Enter += new System.EventHandler(this.BTnCash_Enter);
            this.BTnPayment.Leave += new System.EventHandler(this.BTnCash_Leave);
            // 
            // BTnLoyalty
            // 
            this.BTnLoyalty.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTnLoyalty.Location = new System.Drawing.Point(5, 208);
            this.BTnLoyalty.Name = "BTnLoyalty";
            this.BTnLoyalty.Size = new System.Drawing.Size(154, 60);
            this.BTnLoyalty.TabIndex = 5;
            this.BTnLoyalty.Text = "LEALTAD";
            this.BTnLoyalty.Click += new System.EventHandler(this.BTnLoyalty_Click);
            this.BTnLoyalty.Enter += new System.EventHandler(this.BTnCash_Enter);
            this.BTnLoyalty.Leave += new System.EventHandler(this.BTnCash_Leave);
            // 
            // BTnSale
            // 
            this.BTnSale.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTnSale.Location = new System.Drawing.Point(5, 9);
            this.BTnSale.Name = "BTnSale";
            this.BTnSale.Size = new System.Drawing.Size(154, 60);
            this.BTnSale.TabIndex = 1;
            this.BTnSale.Text = "&VENTA";
            this.BTnSale.Click += new System.EventHandler(this.BTnSale_Click);
            this.BTnSale.Enter += new System.EventHandler(this.BTnCash_Enter);
            this.BTnSale.Leave += new System.EventHandler(this.BTnCash_Leave);
            // 
            // PBxLogo
            // 
            this.PBxLogo.BackColor = System.Drawing.Color.Transparent;
            this.PBxLogo.Image = ((System.Drawing.Image)(Properties.Resources.Elvotor));
            this.PBxLogo.InitialImage = null;
            this.PBxLogo.Location = new System.Drawing.Point(249, 140);
            this.PBxLogo.Name = "PBxLogo";
            this.PBxLogo.Size = new System.Drawing.Size(151, 60);
            this.PBxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PBxLogo.TabIndex = 41;
            this.PBxLogo.TabStop = false;
            // 
            // TPgReports
            // 
            this.TPgReports.BackColor = System.Drawing.Color.LightSteelBlue;
            this.TPgReports.BackgroundImage = ((System.Drawing.Image)(Properties.Resources.Fondo));
            this.TPgReports.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TPgReports.Controls.Add(this.BTNReportConfig);
            this.TPgReports.Controls.Add(this.BTnTotalReport);
            this.TPgReports.Controls.Add(this.BTnAuditReport);
            this.TPgReports.Controls.Add(this.BTNReportsBack);
            this.TPgReports.Controls.Add(this.LBlReportes);
            this.TPgReports.Location = new System.Drawing.Point(4, 19);
            this.TPgReports.Name = "TPgReports";
            this.TPgReports.Padding = new System.Windows.Forms.Padding(3);
            this.TPgReports.Size = new System.Drawing.Size(654, 345);
            this.TPgReports.TabIndex = 1;
            this.TPgReports.Text = "TPgReports";
            // 
            // BTNReportConfig
            // 
            this.BTNReportConfig.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTNReportConfig.Location = new System.Drawing.Point(345, 61);
            this.BTNReportConfig.Name = "BTNReportConfig";
            this.BTNReportConfig.Size = new System.Drawing.Size(178, 67);
            this.BTNReportConfig.TabIndex = 25;
            this.BTNReportConfig.Text = "CONFIG";
            this.BTNReportConfig.Click += new System.EventHandler(this.BTNReportConfig_Click_1);
            this.BTNReportConfig.Enter += new System.EventHandler(this.BTnCash_Enter);
            this.BTNReportConfig.Leave += new System.EventHandler(this.BTnCash_Leave);
            // 
            // BTnTotalReport
            // 
            this.BTnTotalReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTnTotalReport.Location = new System.Drawing.Point(107, 180);
            this.BTnTotalReport.Name = "BTnTotalReport";
            this.BTnTotalReport.Size = new System.Drawing.Size(178, 67);
            this.BTnTotalReport.TabIndex = 24;
            this.BTnTotalReport.Text = "TOTALES";
            this.BTnTotalReport.Click += new System.EventHandler(this.BTnTotalReport_Click);
            this.BTnTotalReport.Enter += new System.EventHandler(this.BTnCash_Enter);
            this.BTnTotalReport.Leave += new System.EventHandler(this.BTnCash_Leave);
            // 
            // BTnAuditReport
            // 
            this.BTnAuditReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTnAuditReport.Location = new System.Drawing.Point(107, 61);
            this.BTnAuditReport.Name = "BTnAuditReport";
            this.BTnAuditReport.Size = new System.Drawing.Size(178, 67);
            this.BTnAuditReport.TabIndex = 23;
            this.BTnAuditReport.Text = "AUDITORIA";
            this.BTnAuditReport.Click += new System.EventHandler(this.BTnAuditReport_Click);
            this.BTnAuditReport.Enter += new System.EventHandler(this.BTnCash_Enter);
            this.BTnAuditReport.Leave += new System.EventHandler(this.BTnCash_Leave);
            // 
            // BTNReportsBack
            // 
            this.BTNReportsBack.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTNReportsBack.Location = new System.Drawing.Point(510, 280);
            this.BTNReportsBack.Name = "BTNReportsBack";
            this.BTNReportsBack.Size = new System.Drawing.Size(128, 51);
            this.BTNReportsBack.TabIndex = 27;
            this.BTNReportsBack.Text = "PRINCIPAL";
            this.BTNReportsBack.Click += new System.EventHandler(this.BTNReportsBack_Click);
            this.BTNReportsBack.Enter += new System.EventHandler(this.BTnCash_Enter);
            this.BTNReportsBack.Leave += new System.EventHandler(this.BTnCash_Leave);
            // 
            // LBlReportes
            // 
            this.LBlReportes.BackColor = System.Drawing.Color.Transparent;
            this.LBlReportes.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.LBlReportes.Dock = System.Windows.Forms.DockStyle.Top;
            this.LBlReportes.Font = new System.Drawing.Font("Microsoft Sans Serif", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBlReportes.ForeColor = System.Drawing.Color.Blue;
            this.LBlReportes.Location = new System.Drawing.Point(3, 3);
            this.LBlReportes.Name = "LBlReportes";
            this.LBlReportes.Size = new System.Drawing.Size(648, 39);
            this.LBlReportes.TabIndex = 16;
            this.LBlReportes.Text = "REPORTES";
            this.LBlReportes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TPgBatch
            // 
            this.TPgBatch.BackColor = System.Drawing.Color.LightSteelBlue;
            this.TPgBatch.BackgroundImage = ((System.Drawing.Image)(Properties.Resources.Fondo));
            this.TPgBatch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TPgBatch.Controls.Add(this.BTnBatchFind);
            this.TPgBatch.Controls.Add(this.BTnBatchReview);
            this.TPgBatch.Controls.Add(this.BTnBatchTotals);
            this.TPgBatch.Controls.Add(this.BTnBatchClose);
            this.TPgBatch.Controls.Add(this.BTNBatchBack);
            this.TPgBatch.Controls.Add(this.LBlBatch);
            this.TPgBatch.Location = new System.Drawing.Point(4, 19);
            this.TPgBatch.Name = "TPgBatch";
            this.TPgBatch.Padding = new System.Windows.Forms.Padding(3);
            this.TPgBatch.Size = new System.Drawing.Size(654, 345);
            this.TPgBatch.TabIndex = 2;
            this.TPgBatch.Text = "TPgBatch";
            // 
            // BTnBatchFind
            // 
            this.BTnBatchFind.Enabled = false;
            this.BTnBatchFind.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTnBatchFind.Location = new System.Drawing.Point(348, 181);
            this.BTnBatchFind.Name = "BTnBatchFind";
            this.BTnBatchFind.Size = new System.Drawing.Size(178, 67);
            this.BTnBatchFind.TabIndex = 34;
            this.BTnBatchFind.Text = "BUSCAR";
            this.BTnBatchFind.Click += new System.EventHandler(this.BTnBatchFind_Click);
            this.BTnBatchFind.Enter += new System.EventHandler(this.BTnCash_Enter);
            this.BTnBatchFind.Leave += new System.EventHandler(this.BTnCash_Leave);
            // 
            // BTnBatchReview
            // 
            this.BTnBatchReview.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTnBatchReview.Location = new System.Drawing.Point(348, 58);
            this.BTnBatchReview.Name = "BTnBatchReview";
            this.BTnBatchReview.Size = new System.Drawing.Size(178, 67);
            this.BTnBatchReview.TabIndex = 30;
            this.BTnBatchReview.Text = "REVISAR";
            this.BTnBatchReview.Click += new System.EventHandler(this.BTnBatchReview_Click);
            this.BTnBatchReview.Enter += new System.EventHandler(this.BTnCash_Enter);
            this.BTnBatchReview.Leave += new System.EventHandler(this.BTnCash_Leave);
            // 
            // BTnBatchTotals
            // 
            this.BTnBatchTotals.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTnBatchTotals.Location = new System.Drawing.Point(108, 181);
            this.BTnBatchTotals.Name = "BTnBatchTotals";
            this.BTnBatchTotals.Size = new System.Drawing.Size(178, 67);
            this.BTnBatchTotals.TabIndex = 32;
            this.BTnBatchTotals.Text = "TOTALES";
            this.BTnBatchTotals.Click += new System.EventHandler(this.BTnBatchTotals_Click);
            this.BTnBatchTotals.Enter += new System.EventHandler(this.BTnCash_Enter);
            this.BTnBatchTotals.Leave += new System.EventHandler(this.BTnCash_Leave);
            // 
            // BTnBatchClose
            // 
            this.BTnBatchClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTnBatchClose.Location = new System.Drawing.Point(108, 58);
            this.BTnBatchClose.Name = "BTnBatchClose";
            this.BTnBatchClose.Size = new System.Drawing.Size(178, 67);
            this.BTnBatchClose.TabIndex = 31;
            this.BTnBatchClose.Text = "CIERRE";
            this.BTnBatchClose.Click += new System.EventHandler(this.BTnBatchClose_Click);
            this.BTnBatchClose.Enter += new System.EventHandler(this.BTnCash_Enter);
            this.BTnBatchClose.Leave += new System.EventHandler(this.BTnCash_Leave);
            // 
            // BTNBatchBack
            // 
            this.BTNBatchBack.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTNBatchBack.Location = new System.Drawing.Point(510, 280);
            this.BTNBatchBack.Name = "BTNBatchBack";
            this.BTNBatchBack.Size = new System.Drawing.Size(128, 51);
            this.BTNBatchBack.TabIndex = 35;
            this.BTNBatchBack.Text = "PRINCIPAL";
            this.BTNBatchBack.Click += new System.EventHandler(this.BTNBatchBack_Click);
            this.BTNBatchBack.Enter += new System.EventHandler(this.BTnCash_Enter);
            this.BTNBatchBack.Leave += new System.EventHandler(this.BTnCash_Leave);
            // 
            // LBlBatch
            // 
            this.LBlBatch.BackColor = System.Drawing.Color.Transparent;
            this.LBlBatch.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.LBlBatch.Dock = System.Windows.Forms.DockStyle.Top;
            this.LBlBatch.Font = new System.Drawing.Font("Microsoft Sans Serif", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBlBatch.ForeColor = System.Drawing.Color.Blue;
            this.LBlBatch.Location = new System.Drawing.Point(3, 3);
            this.LBlBatch.Name = "LBlBatch";
            this.LBlBatch.Size = new System.Drawing.Size(648, 39);
            this.LBlBatch.TabIndex = 28;
            this.LBlBatch.Text = "LOTE";
            this.LBlBatch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TPgBatchReview
            // 
            this.TPgBatchReview.BackColor = System.Drawing.Color.LightSteelBlue;
            this.TPgBatchReview.BackgroundImage = ((System.Drawing.Image)(Properties.Resources.Fondo));
            this.TPgBatchReview.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TPgBatchReview.Controls.Add(this.PNlTranNav);
            this.TPgBatchReview.Controls.Add(this.BTNReviewBack);
            this.TPgBatchReview.Controls.Add(this.PNlTranSelect);
            this.TPgBatchReview.Controls.Add(this.LBlReviewTrans);
            this.TPgBatchReview.Location = new System.Drawing.Point(4, 19);
            this.TPgBatchReview.Name = "TPgBatchReview";
            this.TPgBatchReview.Padding = new System.Windows.Forms.Padding(3);
            this.TPgBatchReview.Size = new System.Drawing.Size(654, 345);
            this.TPgBatchReview.TabIndex = 3;
            this.TPgBatchReview.Text = "TPgBatchReview";
            // 
            // PNlTranNav
            // 
            this.PNlTranNav.BackColor = System.Drawing.Color.Transparent;
            this.PNlTranNav.Controls.Add(this.BTnBatchSelect);
            this.PNlTranNav.Controls.Add(this.BTnBatchNext);
            this.PNlTranNav.Controls.Add(this.BTnBatchPrev);
            this.PNlTranNav.Location = new System.Drawing.Point(28, 45);
            this.PNlTranNav.Name = "PNlTranNav";
            this.PNlTranNav.Size = new System.Drawing.Size(618, 82);
            this.PNlTranNav.TabIndex = 57;
            // 
            // BTnBatchSelect
            // 
            this.BTnBatchSelect.BackColor = System.Drawing.Color.LightSteelBlue;
            this.BTnBatchSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTnBatchSelect.Location = new System.Drawing.Point(199, 3);
            this.BTnBatchSelect.Name = "BTnBatchSelect";
            this.BTnBatchSelect.Size = new System.Drawing.Size(210, 67);
            this.BTnBatchSelect.TabIndex = 46;
            this.BTnBatchSelect.Text = "SELECCIONAR";
            this.BTnBatchSelect.UseVisualStyleBackColor = false;
            this.BTnBatchSelect.Click += new System.EventHandler(this.BTnBatchSelect_Click);
            this.BTnBatchSelect.Enter += new System.EventHandler(this.BTnCash_Enter);
            this.BTnBatchSelect.Leave += new System.EventHandler(this.BTnCash_Leave);
            // 
            // BTnBatchNext
            // 
            this.BTnBatchNext.BackColor = System.Drawing.Color.LightSteelBlue;
            this.BTnBatchNext.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTnBatchNext.Location = new System.Drawing.Point(424, 3);
            this.BTnBatchNext.Name = "BTnBatchNext";
            this.BTnBatchNext.Size = new System.Drawing.Size(178, 67);
            this.BTnBatchNext.TabIndex = 44;
            this.BTnBatchNext.Text = "SIG -->>";
            this.BTnBatchNext.UseVisualStyleBackColor = false;
            this.BTnBatchNext.Click += new System.EventHandler(this.BTnBatchNext_Click);
            this.BTnBatchNext.Enter += new System.EventHandler(this.BTnCash_Enter);
            this.BTnBatchNext.Leave += new System.EventHandler(this.BTnCash_Leave);
            // 
            // BTnBatchPrev
            // 
            this.BTnBatchPrev.BackColor = System.Drawing.Color.LightSteelBlue;
            this.BTnBatchPrev.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTnBatchPrev.Location = new System.Drawing.Point(3, 3);
            this.BTnBatchPrev.Name = "BTnBatchPrev";
            this.BTnBatchPrev.Size = new System.Drawing.Size(178, 67);
            this.BTnBatchPrev.TabIndex = 45;
            this.BTnBatchPrev.Text = "<<-- ANT";
            this.BTnBatchPrev.UseVisualStyleBackColor = false;
            this.BTnBatchPrev.Click += new System.EventHandler(this.BTnBatchPrev_Click);
            this.BTnBatchPrev.Enter += new System.EventHandler(this.BTnCash_Enter);
            this.BTnBatchPrev.Leave += new System.EventHandler(this.BTnCash_Leave);
            // 
            // BTNReviewBack
            // 
            this.BTNReviewBack.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTNReviewBack.Location = new System.Drawing.Point(510, 280);
            this.BTNReviewBack.Name = "BTNReviewBack";
            this.BTNReviewBack.Size = new System.Drawing.Size(128, 51);
            this.BTNReviewBack.TabIndex = 56;
            this.BTNReviewBack.Text = "&PRINCIPAL";
            this.BTNReviewBack.Click += new System.EventHandler(this.BTNReviewBack_Click);
            this.BTNReviewBack.Enter += new System.EventHandler(this.BTnCash_Enter);
            this.BTNReviewBack.Leave += new System.EventHandler(this.BTnCash_Leave);
            // 
            // PNlTranSelect
            // 
            this.PNlTranSelect.BackColor = System.Drawing.Color.Transparent;
            this.PNlTranSelect.Controls.Add(this.BTnBatchReviewAdjust);
            this.PNlTranSelect.Controls.Add(this.BTnBatchReviewReprint);
            this.PNlTranSelect.Controls.Add(this.BTnBatchReviewVoid);
            this.PNlTranSelect.Location = new System.Drawing.Point(8, 133);
            this.PNlTranSelect.Name = "PNlTranSelect";
            this.PNlTranSelect.Size = new System.Drawing.Size(638, 107);
            this.PNlTranSelect.TabIndex = 39;
            this.PNlTranSelect.Visible = false;
            // 
            // BTnBatchReviewAdjust
            // 
            this.BTnBatchReviewAdjust.BackColor = System.Drawing.Color.LightSteelBlue;
            this.BTnBatchReviewAdjust.Enabled = false;
            this.BTnBatchReviewAdjust.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTnBatchReviewAdjust.Location = new System.Drawing.Point(243, 21);
            this.BTnBatchReviewAdjust.Name = "BTnBatchReviewAdjust";
            this.BTnBatchReviewAdjust.Size = new System.Drawing.Size(154, 67);
            this.BTnBatchReviewAdjust.TabIndex = 46;
            this.BTnBatchReviewAdjust.Text = "AJUSTAR";
            this.BTnBatchReviewAdjust.UseVisualStyleBackColor = false;
            this.BTnBatchReviewAdjust.Click += new System.EventHandler(this.BTnBatchReviewAdjust_Click);
            this.BTnBatchReviewAdjust.Enter += new System.EventHandler(this.BTnCash_Enter);
            this.BTnBatchReviewAdjust.Leave += new System.EventHandler(this.BTnCash_Leave);
            // 
            // BTnBatchReviewReprint
            // 
            this.BTnBatchReviewReprint.BackColor = System.Drawing.Color.LightSteelBlue;
            this.BTnBatchReviewReprint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTnBatchReviewReprint.Location = new System.Drawing.Point(22, 21);
            this.BTnBatchReviewReprint.Name = "BTnBatchReviewReprint";
            this.BTnBatchReviewReprint.Size = new System.Drawing.Size(154, 67);
            this.BTnBatchReviewReprint.TabIndex = 47;
            this.BTnBatchReviewReprint.Text = "REIMP";
            this.BTnBatchReviewReprint.UseVisualStyleBackColor = false;
            this.BTnBatchReviewReprint.Click += new System.EventHandler(this.BTnBatchReviewReprint_Click);
            this.BTnBatchReviewReprint.Enter += new System.EventHandler(this.BTnCash_Enter);
            this.BTnBatchReviewReprint.Leave += new System.EventHandler(this.BTnCash_Leave);
            // 
            // BTnBatchReviewVoid
            // 
            this.BTnBatchReviewVoid.BackColor = System.Drawing.Color.LightSteelBlue;
            this.BTnBatchReviewVoid.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTnBatchReviewVoid.Location = new System.Drawing.Point(467, 21);
            this.BTnBatchReviewVoid.Name = "BTnBatchReviewVoid";
            this.BTnBatchReviewVoid.Size = new System.Drawing.Size(154, 67);
            this.BTnBatchReviewVoid.TabIndex = 45;
            this.BTnBatchReviewVoid.Text = "ANULAR";
            this.BTnBatchReviewVoid.UseVisualStyleBackColor = false;
            this.BTnBatchReviewVoid.Click += new System.EventHandler(this.BTnBatchReviewVoid_Click);
            this.BTnBatchReviewVoid.Enter += new System.EventHandler(this.BTnCash_Enter);
            this.BTnBatchReviewVoid.Leave += new System.EventHandler(this.BTnCash_Leave);
            // 
            // LBlReviewTrans
            // 
            this.LBlReviewTrans.BackColor = System.Drawing.Color.Transparent;
            this.LBlReviewTrans.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.LBlReviewTrans.Dock = System.Windows.Forms.DockStyle.Top;
            this.LBlReviewTrans.Font = new System.Drawing.Font("Microsoft Sans Serif", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBlReviewTrans.ForeColor = System.Drawing.Color.Blue;
            this.LBlReviewTrans.Location = new System.Drawing.Point(3, 3);
            this.LBlReviewTrans.Name = "LBlReviewTrans";
            this.LBlReviewTrans.Size = new System.Drawing.Size(648, 39);
            this.LBlReviewTrans.TabIndex = 34;
            this.LBlReviewTrans.Text = "REVISAR TRANSACCIONES";
            this.LBlReviewTrans.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TPgSettle
            // 
            this.TPgSettle.BackColor = System.Drawing.Color.LightSteelBlue;
            this.TPgSettle.BackgroundImage = ((System.Drawing.Image)(Properties.Resources.Fondo));
            this.TPgSettle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TPgSettle.Controls.Add(this.BTnSettle);
            this.TPgSettle.Controls.Add(this.BTnSettleBack);
            this.TPgSettle.Controls.Add(this.LBlSettle);
            this.TPgSettle.Location = new System.Drawing.Point(4, 19);
            this.TPgSettle.Name = "TPgSettle";
            this.TPgSettle.Padding = new System.Windows.Forms.Padding(3);
            this.TPgSettle.Size = new System.Drawing.Size(654, 345);
            this.TPgSettle.TabIndex = 4;
            this.TPgSettle.Text = "TPgSettle";
            this.TPgSettle.Click += new System.EventHandler(this.TPgSettle_Click);
            // 
            // BTnSettle
            // 
            this.BTnSettle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTnSettle.Location = new System.Drawing.Point(220, 136);
            this.BTnSettle.Name = "BTnSettle";
            this.BTnSettle.Size = new System.Drawing.Size(199, 91);
            this.BTnSettle.TabIndex = 58;
            this.BTnSettle.Text = "EJECUTAR CIERRE";
            this.BTnSettle.Click += new System.EventHandler(this.BTnSettle_Click);
            this.BTnSettle.Enter += new System.EventHandler(this.BTnCash_Enter);
            this.BTnSettle.Leave += new System.EventHandler(this.BTnCash_Leave);
            // 
            // BTnSettleBack
            // 
            this.BTnSettleBack.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTnSettleBack.Location = new System.Drawing.Point(510, 280);
            this.BTnSettleBack.Name = "BTnSettleBack";
            this.BTnSettleBack.Size = new System.Drawing.Size(128, 51);
            this.BTnSettleBack.TabIndex = 57;
            this.BTnSettleBack.Text = "&PRINCIPAL";
            this.BTnSettleBack.Click += new System.EventHandler(this.BTnSettleBack_Click);
            this.BTnSettleBack.Enter += new System.EventHandler(this.BTnCash_Enter);
            this.BTnSettleBack.Leave += new System.EventHandler(this.BTnCash_Leave);
            // 
            // LBlSettle
            // 
            this.LBlSettle.BackColor = System.Drawing.Color.Transparent;
            this.LBlSettle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.LBlSettle.Dock = System.Windows.Forms.DockStyle.Top;
            this.LBlSettle.Font = new System.Drawing.Font("Microsoft Sans Serif", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBlSettle.ForeColor = System.Drawing.Color.Blue;
            this.LBlSettle.Location = new System.Drawing.Point(3, 3);
            this.LBlSettle.Name = "LBlSettle";
            this.LBlSettle.Size = new System.Drawing.Size(648, 39);
            this.LBlSettle.TabIndex = 35;
            this.LBlSettle.Text = "CIERRE DE LOTE";
            this.LBlSettle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TPgFunctions
            // 
            this.TPgFunctions.BackColor = System.Drawing.Color.LightSteelBlue;
            this.TPgFunctions.BackgroundImage = ((System.Drawing.Image)(Properties.Resources.Fondo));
            this.TPgFunctions.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TPgFunctions.Controls.Add(this.button1);
            this.TPgFunctions.Controls.Add(this.BTnEchoTEst);
            this.TPgFunctions.Controls.Add(this.BTnFunctionBack);
            this.TPgFunctions.Controls.Add(this.LBlFunctions);
            this.TPgFunctions.Location = new System.Drawing.Point(4, 19);
            this.TPgFunctions.Name = "TPgFunctions";
            this.TPgFunctions.Padding = new System.Windows.Forms.Padding(3);
            this.TPgFunctions.Size = new System.Drawing.Size(654, 345);
            this.TPgFunctions.TabIndex = 5;
            this.TPgFunctions.Text = "Functions";
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(442, 60);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(178, 67);
            this.button1.TabIndex = 70;
            this.button1.Text = "INICIALI&ZAR";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // BTnEchoTEst
            // 
            this.BTnEchoTEst.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTnEchoTEst.Location = new System.Drawing.Point(40, 60);
            this.BTnEchoTEst.Name = "BTnEchoTEst";
            this.BTnEchoTEst.Size = new System.Drawing.Size(178, 67);
            this.BTnEchoTEst.TabIndex = 61;
            this.BTnEchoTEst.Text = "PRUEBA &ECO";
            this.BTnEchoTEst.Click += new System.EventHandler(this.BTnEchoTEst_Click);
            this.BTnEchoTEst.Enter += new System.EventHandler(this.BTnCash_Enter);
            this.BTnEchoTEst.Leave += new System.EventHandler(this.BTnCash_Leave);
            // 
            // BTnFunctionBack
            // 
            this.BTnFunctionBack.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTnFunctionBack.Location = new System.Drawing.Point(510, 280);
            this.BTnFunctionBack.Name = "BTnFunctionBack";
            this.BTnFunctionBack.Size = new System.Drawing.Size(128, 51);
            this.BTnFunctionBack.TabIndex = 69;
            this.BTnFunctionBack.Text = "&PRINCIPAL";
            this.BTnFunctionBack.Click += new System.EventHandler(this.BTnFunctionBack_Click);
            this.BTnFunctionBack.Enter += new System.EventHandler(this.BTnCash_Enter);
            this.BTnFunctionBack.Leave += new System.EventHandler(this.BTnCash_Leave);
            // 
            // LBlFunctions
            // 
            this.LBlFunctions.BackColor = System.Drawing.Color.Transparent;
            this.LBlFunctions.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.LBlFunctions.Dock = System.Windows.Forms.DockStyle.Top;
            this.LBlFunctions.Font = new System.Drawing.Font("Microsoft Sans Serif", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBlFunctions.ForeColor = System.Drawing.Color.Blue;
            this.LBlFunctions.Location = new System.Drawing.Point(3, 3);
            this.LBlFunctions.Name = "LBlFunctions";
            this.LBlFunctions.Size = new System.Drawing.Size(648, 39);
            this.LBlFunctions.TabIndex = 36;
            this.LBlFunctions.Text = "FUNCIONES";
            this.LBlFunctions.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TmrProcessSale
            // 
            this.TmrProcessSale.Interval = 1000;
            this.TmrProcessSale.Tick += new System.EventHandler(this.TmrProcessSale_Tick);
            // 
            // POSMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(662, 576);
            this.ControlBox = false;
            this.Controls.Add(this.TClTab);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "POSMain";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "        ElvoTor Virtual POS v0.0.0.1";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.POSMain_Load);
            this.Shown += new System.EventHandler(this.POSMain_Shown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.POSMain_KeyPress);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.TClTab.ResumeLayout(false);
            this.TPgMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PBxLogo)).EndInit();
            this.TPgReports.ResumeLayout(false);
            this.TPgBatch.ResumeLayout(false);
            this.TPgBatchReview.ResumeLayout(false);
            this.PNlTranNav.ResumeLayout(false);
            this.PNlTranSelect.ResumeLayout(false);
            this.TPgSettle.ResumeLayout(false);
            this.TPgFunctions.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion


        #region "Variables Locales"
        /// <summary>
        /// Identity values passed to every journal, transaction and report call; button1_Click can
        /// rewrite them through Initialize.
        /// </summary>
        string Merchant;
        string MerchantNumber;
        string TerminalNumber;
        /// <summary>
        /// False blocks every page change; code sets it just before each SelectedIndex change, and
        /// TClTab_Selecting clears it again.
        /// </summary>
        bool CanChangePage;
        /// <summary>
        /// Stays -1 when the parameterless constructor is used.
        /// </summary>
        Int32 SecurityLevel = -1;
        /// <summary>
        /// Totals and Transactions are replaced with new objects before each query and passed by
        /// ref to ElvotorData.
        /// </summary>
        ElvotorTotalsClass Totals = new ElvotorTotalsClass();
        List<ElvotorCompleteTransactionClass> Transactions = new List<ElvotorCompleteTransactionClass>();
        /// <summary>
        /// Read by BTNBatchBack_Click and BTnSettle_Click to close the form instead of returning to
        /// main; false by default.
        /// </summary>
        bool bOnlySettlement;
        /// <summary>
        /// Starts at the default DateTime, so the first key is always far enough from it to reset
        /// RawData.
        /// </summary>
        DateTime LastCharTime;
        /// <summary>
        /// Set from reversal records by void and settlement, and passed by ref to
        /// ProcessTransaction by cash, payment, loyalty and balance inquiry.
        /// </summary>
        bool bApproved;
        /// <summary>
        /// Pending-batch state for the settlement pages; transaction handlers use locals of the
        /// same name instead.
        /// </summary>
        bool bBatchPending;
        /// <summary>
        /// Card fields are cleared before the call so no earlier swipe or card details carry into
        /// this cash advance.
        /// </summary>
        private void BTnCash_Click(object sender, EventArgs e)
        {
            // Local, so this call's pending result stays apart from the settlement field.
            bool bBatchPending = false;

            this.Visible = false;
            this.Track1Data = "";
            this.Track2Data = "";
            this.CardAccount = "";
            this.CardExpDate = "";
            this.CardName = "";
            try
            {
                // Type 'C' with three false flags, the configured DPP and zero amounts; the result
                // lands in the form's bApproved field.
                if (!TransactProcessorClass.ProcessTransaction(Merchant, MerchantNumber, TerminalNumber, 'C', ' ',
                    ref Track1Data,
                    ref Track2Data,
                    ref CardAccount,
                    ref CardExpDate,
                    ref CardName,
                    ref PWConfig,
                    ref POSPrinter,
                    ref bBatchPending, false, false, false, PWConfig.DPP, true, 0, 0, 0, 0, ref sAuthID, ref RRN, ref bApproved))
                {
                    if (bBatchPending)
                    {
                        //Batch is pending /Retry Settlement
                        LBlDisplay.TextAlign = ContentAlignment.TopCenter;
                        LBlDisplay.Text = "\n" + Messages.txt_PendingBatch + "\n" + Messages.txt_RetrySettle;
                        Microsoft.VisualBasic.Interaction.Beep();
                    }
                }
            }
            finally
            {
                // Runs whether the call returns or throws, so the form never stays hidden.
                this.Track1Data = "";
                this.Track2Data = "";
                this.Visible = true;
            }
        }

        /// <summary>
        /// Clears card fields first, as the cash advance does, so nothing from an earlier swipe is
        /// reused.
        /// </summary>
        private void BTnPayment_Click(object sender, EventArgs e)
        {
            bool bBatchPending = false;

            this.Visible = false;
            this.Track1Data = "";
            this.Track2Data = "";
            this.CardAccount = "";
            this.CardExpDate = "";
            this.CardName = "";
            try
            {
                // Type 'P' with the same arguments as the cash advance.
                if (!TransactProcessorClass.ProcessTransaction(Merchant, MerchantNumber, TerminalNumber, 'P', ' ',
                    ref Track1Data,
                    ref Track2Data,
                    ref CardAccount,
                    ref CardExpDate,
                    ref CardName,
                    ref PWConfig,
                    ref POSPrinter,
                    ref bBatchPending, false, false, false, PWConfig.DPP, true, 0, 0, 0, 0, ref sAuthID, ref RRN, ref bApproved))
                {
                    if (bBatchPending)
                    {
                        //Batch is pending /Retry Settlement
                        LBlDisplay.TextAlign = ContentAlignment.TopCenter;
                        LBlDisplay.Text = "\n" + Messages.txt_PendingBatch + "\n" + Messages.txt_RetrySettle;
                        Microsoft.VisualBasic.Interaction.Beep();
                    }
                }
            }
            finally
            {
                this.Track1Data = "";
                this.Track2Data = "";
                this.Visible = true;
            }
        }

        /// <summary>
        /// Clears card fields first so a redemption never reuses an earlier swipe.
        /// </summary>
        private void BTnLoyalty_Click(object sender, EventArgs e)
        {
            bool bBatchPending = false;

            this.Visible = false;
            this.Track1Data = "";
            this.Track2Data = "";
            this.CardAccount = "";
            this.CardExpDate = "";
            this.CardName = "";
            try
            {
                // Type 'M' with LoyaltyDPP, so redemption amounts use the loyalty decimal places.
                if (!TransactProcessorClass.ProcessTransaction(Merchant, MerchantNumber, TerminalNumber, 'M', ' ',
                    ref Track1Data,
                    ref Track2Data,
                    ref CardAccount,
                    ref CardExpDate,
                    ref CardName,
                    ref PWConfig,
                    ref POSPrinter,
                    ref bBatchPending, false, false, false, PWConfig.LoyaltyDPP, true, 0, 0, 0, 0, ref sAuthID, ref RRN, ref bApproved))
                {
                    if (bBatchPending)
                    {
                        //Batch is pending /Retry Settlement
                        LBlDisplay.TextAlign = ContentAlignment.TopCenter;
                        LBlDisplay.Text = "\n" + Messages.txt_PendingBatch + "\n" + Messages.txt_RetrySettle;
                        Microsoft.VisualBasic.Interaction.Beep();
                    }
                }
            }
            finally
            {
                this.Track1Data = "";
                this.Track2Data = "";
                this.Visible = true;
            }
        }

        private void BTNReportConfig_Click_1(object sender, System.EventArgs e)
        {
            string _ChangeNotice = "";
            FormProgress ProgressWin = new FormProgress();
            // Passes -1 as the acquirer instead of asking through SelectAcquirer.
            ProgressWin.PrintReport(POSReportType.ConfigReport, Merchant, MerchantNumber, TerminalNumber, ref PWConfig,
               ref POSPrinter, null, ref _ChangeNotice, false, "", -1);
            ProgressWin.Dispose();
        }

        /// <summary>
        /// Prints only the first journal record returned: _NotFound becomes true in the first pass
        /// and ends the loop. notVoid is true only for approved ("00") records.
        /// </summary>
        private void BTnReprintLast_Click(object sender, System.EventArgs e)
        {
            // Restarts the shared journal cursor, as the review page does.
            Global.ElvotorData.FindJournal(Merchant, MerchantNumber, TerminalNumber, "", "", "", 0);
            bool _NotFound = false;
            // GetNextJournalRecord runs before _NotFound is tested, so after printing, the cursor
            // moves one record further before the loop ends.
            while (Global.ElvotorData.GetNextJournalRecord(ref TransactionBriefRec) && !_NotFound)
            {
                var notVoid = false;
                if (TransactionBriefRec.sRCODE == "00")
                    notVoid = true;

                Global.ElvotorData.GetDetailedJournal(TransactionBriefRec.JournalSequency, ref TransactionCompleteRec);
                _NotFound = true;
                // The batch number comes from the record's acquirer, as in the review page.
                Global.ElvotorData.CurrentBatch(Merchant, MerchantNumber, TerminalNumber, TransactionCompleteRec.AQID, ref CurrentBatch);
                string _ChangeNotice = "";
                TransactionCompleteRec.sBatchNo = CurrentBatch;
                POSPrinter.PrintVoucher(ref PWConfig, ref TransactionCompleteRec, ref _ChangeNotice, true, notVoid, true);
            }
            // _NotFound stays false only when the journal returned no record at all.
            if (!_NotFound)
            {
                LBlDisplay.TextAlign = ContentAlignment.TopCenter;
                LBlDisplay.Text = "\n" + Messages.txt_NoTransactions + "\n" + "\n" + Messages.txt_NoTransactions;
                Microsoft.VisualBasic.Interaction.Beep();
            }
        }

        private void BTnEchoTEst_Click(object sender, System.EventArgs e)
        {
            // The form is hidden during the echo and shown again in finally, even if the echo
            // throws.
            this.Visible = false;
            try
            {
                Int32 _Acquirer = -1;
                // Passes false here, while the report and settlement selectors pass true.
                _Acquirer = AcquirerUtils.SelectAcquirer(ref PWConfig.Acquirers, false);
                if (_Acquirer >= 0)
                    TransactProcessorClass.ProcessEcho(Merchant, MerchantNumber, TerminalNumber, ref PWConfig, _Acquirer);
            }
            finally
            {
                this.Track1Data = "";
                this.Track2Data = "";
                this.Visible = true;
            }
        }

        private void TPgMain_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Balance inquiry: card fields are cleared first, like the other non-sale transactions.
        /// </summary>
        private void BTnLoyaltyAvail_Click(object sender, System.EventArgs e)
        {
            bool bBatchPending = false;

            this.Visible = false;
            try
            {
                this.Track1Data = "";
                this.Track2Data = "";
                this.CardAccount = "";
                this.CardExpDate = "";
                this.CardName = "";

                // Type 'Y'; unlike the other calls, the flag after the decimal places is false.
                if (!TransactProcessorClass.ProcessTransaction(Merchant, MerchantNumber, TerminalNumber, 'Y', ' ',
                    ref Track1Data,
                    ref Track2Data,
                    ref CardAccount,
                    ref CardExpDate,
                    ref CardName,
                    ref PWConfig,
                    ref POSPrinter,
                    ref bBatchPending,
                    false, false, false, PWConfig.LoyaltyDPP, false, 0, 0, 0, 0, ref sAuthID, ref RRN, ref bApproved))
                {
                    if (bBatchPending)
                    {
                        //Batch is pending /Retry Settlement
                        LBlDisplay.TextAlign = ContentAlignment.TopCenter;
                        LBlDisplay.Text = "\n" + Messages.txt_PendingBatch + "\n" + Messages.txt_RetrySettle;
                        Microsoft.VisualBasic.Interaction.Beep();
                    }
                }
            }
            finally
            {
                this.Track1Data = "";
                this.Track2Data = "";
                this.Visible = true;
            }
        }
        private void BTnCheckIN_Click(object sender, System.EventArgs e)
        {
            // Only clears the card fields and runs no transaction; the designer hides both check
            // buttons.
            this.Track1Data = "";
            this.Track2Data = "";
            this.CardAccount = "";
            this.CardExpDate = "";
            this.CardName = "";
        }

        private void BTnCheckOut_Click(object sender, System.EventArgs e)
        {
            this.Track1Data = "";
            this.Track2Data = "";
            this.CardAccount = "";
            this.CardExpDate = "";
            this.CardName = "";
        }

        /// <summary>
        /// Like a sale, this keeps any captured tracks for the call instead of clearing them first.
        /// </summary>
        private void BTnCashBack_Click(object sender, System.EventArgs e)
        {
            bool bBatchPending = false;

            this.Visible = false;
            bool Approved = false;
            try
            {

                // Type 'Q' with the same flags and the same fixed 2 decimal places as a sale.
                if (!TransactProcessorClass.ProcessTransaction(Merchant, MerchantNumber, TerminalNumber, 'Q', ' ',
                    ref Track1Data,
                    ref Track2Data,
                    ref CardAccount,
                    ref CardExpDate,
                    ref CardName,
                    ref PWConfig,
                    ref POSPrinter,
                    ref bBatchPending,
                    true, true, true, 2 /*DPP*/, true, 0, 0, 0, 0, ref sAuthID, ref RRN, ref Approved))
                {
                    if (bBatchPending)
                    {
                        //Batch is pending /Retry Settlement
                        LBlDisplay.TextAlign = ContentAlignment.TopCenter;
                        LBlDisplay.Text = "\n" + Messages.txt_PendingBatch + "\n" + Messages.txt_RetrySettle;
                        Microsoft.VisualBasic.Interaction.Beep();
                    }
                }
                // Cleared when the call returns normally, and again in finally.
                Track1Data = "";
                Track2Data = "";
            }
            finally
            {
                this.Track1Data = "";
                this.Track2Data = "";
                this.Visible = true;
            }
        }

        private void BTnBatchFind_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Replaces the designer's title when the form loads.
        /// </summary>
        private void POSMain_Load(object sender, EventArgs e)
        {
            this.Text = "ElvoTor Virtual POS v1.15.1.25";
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {



        }

        private void BTnBatchReviewAdjust_Click(object sender, EventArgs e)
        {

        }

        private void btnAuditReportScreen_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Declared apart from the other controls; InitializeComponent creates it and the
        /// constructor sets its caption.
        /// </summary>
        Button BTnViewLast;



        /// <summary>
        /// Shows the first journal record on the display without changing page.
        /// </summary>
        private void BTnViewLast_Click(object sender, EventArgs e)
        {
            // Restarts the shared journal cursor and overwrites TransactionBriefRec, the same
            // record the review page shows.
            Global.ElvotorData.FindJournal(Merchant, MerchantNumber, TerminalNumber, "", "", "", 0);

            if (Global.ElvotorData.GetNextJournalRecord(ref TransactionBriefRec))
            {
                Global.ElvotorData.CurrentBatch(Merchant, MerchantNumber, TerminalNumber, TransactionBriefRec.AQID, ref CurrentBatch);
                TransactionBriefRec.sBatchNo = CurrentBatch;
                this.DispTrans(ref TransactionBriefRec);
            }
            else
            {
                LBlDisplay.TextAlign = ContentAlignment.TopCenter;
                LBlDisplay.Text = "\n" + Messages.txt_NoTransactions + "\n" + "\n" + Messages.txt_NoTransactions;
                Microsoft.VisualBasic.Interaction.Beep();
                // Hides the review navigation panel even though this runs from the main page;
                // BTnBatchReview_Click shows it again.
                PNlTranNav.Visible = false;
            }
        }

        /// <summary>
        /// Shared Enter handler for the buttons: the focused button grows to 11-point bold.
        /// BTnCash_Leave restores 9-point regular on LightSteelBlue.
        /// </summary>
        private void BTnCash_Enter(object sender, EventArgs e)
        {
            // Compares with the sale button's type, so only Button senders are restyled.
            if (sender.GetType() == BTnSale.GetType())
            {
                Button _B = sender as Button;
                // A new Font object is created on every focus change.
                _B.Font = new Font("Microsoft Sans Serif", 11, FontStyle.Bold);
                _B.ForeColor = SystemColors.ControlText;//Text ForeColor
                _B.BackColor = SystemColors.HighlightText;// BackColro
                _B = null;
            }
        }

        private void BTnCash_Leave(object sender, EventArgs e)
        {

            if (sender.GetType() == BTnSale.GetType())
            {
                Button _B = sender as Button;
                _B.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular);
                _B.ForeColor = SystemColors.ControlText;//Text ForeColor
                // LightSteelBlue matches the designer colour of the cash and payment buttons.
                _B.BackColor = Color.LightSteelBlue;// BackColro
                _B = null;
            }

        }

        /// <summary>
        /// Focus starts on the sale button.
        /// </summary>
        private void POSMain_Shown(object sender, EventArgs e)
        {
            BTnSale.Focus();
        }

        /// <summary>
        /// Needs the admin password. Initialize takes Merchant, MerchantNumber and TerminalNumber
        /// by ref, so any values it writes are used by this form's later transactions.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {

            // The second argument is true here, while the merchant-password prompts pass false.
            FormPassword _Pass = new FormPassword(PWConfig.AdminPassword, true);
            if (_Pass.ShowDialog() == DialogResult.OK)
            {
                // Both are filled by Initialize through ref.
                String AID = "";
                Int32 Separations = -1;

                // Initialize runs on PWConfig.ParentConfig, and its boolean picks the success or
                // failure message.
                if (PWConfig.ParentConfig.Initialize(ref Merchant, ref MerchantNumber, ref TerminalNumber, ref AID, ref Separations))
                {
                    LBlDisplay.TextAlign = ContentAlignment.TopCenter;
                    LBlDisplay.Text = "\n" + Messages.txt_Initialization + "\n" + Messages.txt_Sucessful;
                    Microsoft.VisualBasic.Interaction.Beep();
                }
                else
                {
                    LBlDisplay.TextAlign = ContentAlignment.TopCenter;
                    LBlDisplay.Text = "\n" + Messages.txt_Initialization + "\n" + Messages.txt_Failed;
                    Microsoft.VisualBasic.Interaction.Beep();
                }
            }

            
        }
        #endregion
    }
}
