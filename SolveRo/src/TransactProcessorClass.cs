/*
 * Drives one card transaction at the point of sale, plus a connectivity echo. ProcessTransaction
 * does nothing while a batch is pending. When FindReversal returns 1, it first sends the stored
 * record through FormProgress.Authorize. A void ('W') looks up the original in the journal by
 * authorization ID and last four card digits, asks for confirmation and sends it through
 * FormProgress.Void. Every other type reads the card from tracks, a dialog or the pinpad, picks an
 * acquirer, checks expiry, gathers amounts through AmtProc, applies the issuer's tax discount and
 * authorizes. Results reach the caller only through ref parameters, and the return value alone
 * does not mean approval.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SolveRo
{
    internal static class TransactProcessorClass
    {


        #region Helper procedures

        /// <summary>
        /// Fills the amount fields of CompleteTransaction and returns false as soon as any prompt
        /// is cancelled. With bAskAmounts the user types the base amount, then tax, second tax and
        /// tip for types 'S', 'M' and 'Q' only, each added into nAmount, and then cash back for any
        /// type. Without bAskAmounts the passed amounts are used, except that tax is prompted for,
        /// and capped, when override is allowed and bTax1 is set. One AmountEntry form serves every
        /// prompt and is disposed in the finally block.
        /// </summary>
        private static bool AmtProc(bool bAskAmounts, ref ElvotorCompleteTransactionClass CompleteTransaction, bool bTax1, bool bTax2, bool bTip, bool bCashBack, string CurrencySymbol, int DPP, ref Configuration PWConfig, double nAmount, double nTaxAmount, double nTax2Amount, double nTipAmount)
        {
            // Keeps the base amount alone, before tax and tip are added, because the cash-back
            // check compares against this value and not against the running total.
            double dAmount = 0;

            AmountEntry fAmount = null;
            try
            {
                

                if (bAskAmounts)
                {
                    fAmount = new AmountEntry();
                    fAmount.SetParams(string.Format(Properties.Messages.txt_EnterAmount , ElvoTorUtils.TransactionName(CompleteTransaction.sTTYPE, ' ', ref PWConfig)), 1, 12, DPP, false, CurrencySymbol);
                    if (fAmount.ShowDialog() == DialogResult.OK)
                    {
                        CompleteTransaction.nAmount = fAmount.nAmount;
                        dAmount = CompleteTransaction.nAmount;
                    }
                    else
                    {
                        return false;
                    }
                    if (bTax1)
                    {
                        // Tax is only prompted for these three types. For any other type bTax1 has
                        // no effect and nTaxAmount keeps its prior value.
                        if (CompleteTransaction.sTTYPE == 'S' || CompleteTransaction.sTTYPE == 'M' || CompleteTransaction.sTTYPE == 'Q')
                        {
                            fAmount.SetParams(Properties.Messages.txt_EnterTaxAmount, 1, 8, DPP, true, CurrencySymbol);
                            if (fAmount.ShowDialog() == DialogResult.OK)
                            {
                                CompleteTransaction.nTaxAmount = fAmount.nAmount;
                                // nAmount becomes a running total. For example, a base of 100 plus
                                // a tax of 12 gives 112 before the next prompt.
                                CompleteTransaction.nAmount += fAmount.nAmount;
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                    if (bTax2)
                    {
                        if (CompleteTransaction.sTTYPE == 'S' || CompleteTransaction.sTTYPE == 'M' || CompleteTransaction.sTTYPE == 'Q')
                        {
                            fAmount.SetParams(Properties.Messages.txt_EnterTax2Amount, 1, 8, DPP, true, CurrencySymbol);
                            if (fAmount.ShowDialog() == DialogResult.OK)
                            {
                                CompleteTransaction.nTaxAmount2 = fAmount.nAmount;
                                CompleteTransaction.nAmount += fAmount.nAmount;
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                    if (bTip)
                    {
                        if (CompleteTransaction.sTTYPE == 'S' || CompleteTransaction.sTTYPE == 'M' || CompleteTransaction.sTTYPE == 'Q')
                        {
                            fAmount.SetParams(Properties.Messages.txt_EnterTipAmount, 1, 8, DPP, true, CurrencySymbol);
                            if (fAmount.ShowDialog() == DialogResult.OK)
                            {
                                CompleteTransaction.nTipAmount = fAmount.nAmount;
                                CompleteTransaction.nAmount += fAmount.nAmount;
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                    if (bCashBack)
                    {
                        // Repeats the prompt until an acceptable cash-back amount is entered or
                        // the dialog is cancelled. Each rejected entry shows fe_InvalidAmount and
                        // prompts again.
                        bool iterate = true;
                        while (iterate)
                        {
                            fAmount.SetParams(Properties.Messages.txt_EnterCashAmount, 1, 8, DPP, false, CurrencySymbol);
                            if (fAmount.ShowDialog() == DialogResult.OK)
                            {
                                // Cash back must be strictly below the base amount, at least
                                // CBMIN, at most CBMAX and a multiple of CBSTEP; a limit of zero
                                // turns that check off. Example with base 100, CBMIN 10, CBMAX 50
                                // and CBSTEP 10: 30 is accepted, 35 fails the step test, 60 fails
                                // the maximum and 100 fails the base test.
                                if (fAmount.nAmount < dAmount)
                                {
                                    if (fAmount.nAmount >= PWConfig.CBMIN || PWConfig.CBMIN == 0)
                                    {
                                        if (fAmount.nAmount <= PWConfig.CBMAX || PWConfig.CBMAX == 0)
                                        {
                                            if ((fAmount.nAmount % PWConfig.CBSTEP) == 0 || PWConfig.CBSTEP == 0)
                                            {
                                                CompleteTransaction.nCashBackAmount = fAmount.nAmount;
                                                CompleteTransaction.nAmount += fAmount.nAmount;
                                                iterate = false;
                                                // continue re-tests the loop condition, which is now
                                                // false, so the loop ends without reaching the error
                                                // message below.
                                                continue;
                                            }
                                        }
                                    }
                                }

                                // Reached when any of the nested checks fails; the loop then shows
                                // the prompt again.
                                MessageBox.Show(Properties.Messages.fe_InvalidAmount);

                            }
                            else
                            {
                                return false;
                            }
                        }
                    }

                }
                else
                {
                    // The base amount is not prompted for in this branch, but the tax still is
                    // when override is allowed and bTax1 is set.
                    if (PWConfig.AllowTaxOverRide)
                    { //if you need tax1, you need ask for it
                        if (bTax1)
                        {
                            fAmount = new AmountEntry();
                            bool iterate = false;
                            while (!iterate)
                            {
                                fAmount.SetParams(Properties.Messages.txt_EnterTaxAmount, 1, 8, DPP, true, CurrencySymbol);
                                if (PWConfig.PreloadTax)
                                {
                                    // PreloadTax pre-fills the prompt with the transaction's
                                    // current nTaxAmount.
                                    fAmount.SetAmount(CompleteTransaction.nTaxAmount);
                                }
                                if (fAmount.ShowDialog() == DialogResult.OK)
                                {
                                    // Once an issuer is selected, the entered tax is capped at
                                    // MaxTaxPercentaje percent of the nAmount argument. For
                                    // example, nAmount 100 and a cap of 15 allow a tax of up to 15.
                                    if (CompleteTransaction.ISPtr == null || fAmount.nAmount <= ((double)(nAmount * CompleteTransaction.ISPtr.MaxTaxPercentaje) / 100))
                                    {
                                        // Setting iterate to true ends the loop after an accepted
                                        // tax. A tax over the cap only shows a message and prompts
                                        // again.
                                        iterate = true;
                                        CompleteTransaction.nTaxAmount = fAmount.nAmount;
                                        CompleteTransaction.nAmount += fAmount.nAmount;
                                    }
                                    else
                                    {
                                        MessageBox.Show(Properties.Messages.txt_TaxAmountExceded);
                                    }
                                }
                                else
                                {
                                    return false;
                                }
                            }
                        }
                    }
                    else
                    {
                        // With override off, the supplied tax is taken as given and no cap is
                        // checked.
                        CompleteTransaction.nTaxAmount = nTaxAmount; //Use autoprocesed tax
                    }
                    CompleteTransaction.nAmount = nAmount;
                    CompleteTransaction.nTaxAmount2 = nTax2Amount; //Use autoprocesed tax2

                    CompleteTransaction.nTipAmount = nTipAmount;
                }

                return true;
            }
            finally
            {
                // fAmount is still null when no prompt was needed, for example with fixed amounts
                // and no tax override.
                if (fAmount != null)
                {
                    fAmount.Dispose();
                }
            }
        }

        #endregion

        #region Procedures
        /// <summary>
        /// Returns false when a batch is pending, any prompt or selection is cancelled, the card or
        /// acquirer is rejected, the card has expired or the pinpad is not ready. A true result
        /// does not mean approval, which comes back in bApproved. In the card path, RRN is set
        /// after every authorization attempt, while card data, AutID and the tracks are written
        /// back only on approval. For a void, AutID and CardAccount are inputs used to find the
        /// original record.
        /// </summary>
        public static bool ProcessTransaction(string Merchant, string MerchantNumber, string TerminalNumber, char TTYPE, char ORITTYPE, ref string Track1Data,ref string Track2Data, ref string CardAccount, ref string CardExpDate, ref string CardName, ref Configuration PWConfig, ref POSPrinterClass POSPrinter, ref bool bBatchPending, bool bTax1, bool bTax2, bool bTip, int DPP, bool bAskAmounts, double nAmount, double nTaxAmount, double nTax2Amount, double nTipAmount, ref string AutID, ref string RRN, ref bool bApproved)
        {
            // Every path below assigns a symbol from the configuration or the acquirer before any
            // prompt or display uses it.
            string CurrencySymbol = "N/A"; 

            // Checked before anything else: with a pending batch, no reversal, void or sale runs
            // and the call returns false.
            bBatchPending = Global.ElvotorData.BatchPending(Merchant, MerchantNumber, TerminalNumber);

            // Starts false, so an early return reports no approval unless a branch sets the flag.
            bApproved = false;
            if (!bBatchPending)
            {
                // When FindReversal returns 1, the next journal record is loaded in full and sent
                // through Authorize before the new transaction starts. Its outcome does not change
                // what this call returns.
                if (Global.ElvotorData.FindReversal(Merchant, MerchantNumber, TerminalNumber) == 1)
                {
                    ElvotorBriefTransactionClass tmpBTran = null;
                    if (Global.ElvotorData.GetNextJournalRecord(ref tmpBTran))
                    {
                        ElvotorCompleteTransactionClass tmpCTran = null;
                        Global.ElvotorData.GetDetailedJournal(tmpBTran.JournalSequency, ref tmpCTran);
                        //Autoreverse
                        FormProgress FrmProgress = new FormProgress();
                        FrmProgress.Authorize(Merchant, MerchantNumber, TerminalNumber, ref PWConfig, ref tmpCTran, ref POSPrinter);
                        FrmProgress.Dispose();
                    }
                    tmpBTran = null;
                }
                ElvotorBriefTransactionClass CurrentTransaction = new ElvotorBriefTransactionClass();

                ElvotorCompleteTransactionClass CompleteTransaction = new ElvotorCompleteTransactionClass();
                CompleteTransaction.sTTYPE = TTYPE;
                CompleteTransaction.sOriTTYPE = ORITTYPE;
                // Every transaction built here starts with POS condition code "00" and external
                // reference "0".
                CompleteTransaction.POSCONDCODE = "00";
                CompleteTransaction.EXTREFNO = "0";

                // Void branch: the card is not read; the original transaction is found in the
                // journal instead.
                if (TTYPE == 'W')
                {
                    // Without an authorization ID nothing can be looked up, so this returns true
                    // with bApproved still false.
                    if (AutID.Trim() == "")
                        return true;

                    bool iterate = false;
                    // Starts a journal search for this merchant and terminal with empty filters
                    // and zero. The loop then reads records one at a time until it makes a
                    // decision.
                    Global.ElvotorData.FindJournal(Merchant, MerchantNumber, TerminalNumber, "", "","",0);
                    // The loop ends only by return: each branch that sets iterate also returns,
                    // and a record that does not match just moves on to the next one.
                    while (!iterate)
                    {
                        
                        if (Global.ElvotorData.GetNextJournalRecord(ref CurrentTransaction))
                        {
                            // A record matches when its authorization ID equals AutID and the last
                            // four digits of both card numbers agree. Padding with "0000" keeps
                            // Substring valid for numbers shorter than four digits, so
                            // "4111111111111234" and "1234" both yield "1234".
                            if(CurrentTransaction.sAUTID==AutID && 
                               (("0000" + CurrentTransaction.CardAccount).Substring(("0000" + CurrentTransaction.CardAccount).Length - 4)==("0000"+CardAccount).Substring(("0000"+CardAccount).Length-4)))
                            {
                                // The matching record is already a void. The user may still let
                                // the caller continue, and that choice is reported as approved.
                                if (CurrentTransaction.sTTYPE == 'W')
                                {
                                    if (MessageBox.Show("LA TRANSACCION YA FUE ANULADA ANTERIORMENTE, \nDesea Continuar el proceso?", "ADVERTENCIA", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                    {
                                        iterate = true;
                                        bApproved = true;
                                        return true;
                                    }
                                    else
                                    {
                                        iterate = true;
                                        bApproved = false;
                                        return false;
                                    }
                                }
                                else
                                {
                                    iterate = true;
                                    FrmShowTran FrmShowTran = new FrmShowTran();
                                    try
                                    {
                                        // Decimal places and currency symbol follow the original's
                                        // type: loyalty for 'M', cash back for 'N', and the
                                        // standard currency for all others.
                                        switch (CurrentTransaction.sTTYPE)
                                        {
                                            case 'M':
                                                DPP = PWConfig.LoyaltyDPP;
                                                CurrencySymbol=CurrentTransaction.AQPtr.LoyaltySymbol;
                                                break;
                                            case 'N':
                                                DPP = PWConfig.CashBackDPP;
                                                CurrencySymbol=CurrentTransaction.AQPtr.CashBackSymbol;
                                                break;
                                            default:
                                                DPP = PWConfig.DPP;
                                                CurrencySymbol=CurrentTransaction.AQPtr.CurrencySymbol;
                                                break;
                                        }
                                        //The original is inverted, and we need the original for show on confirmation
                                        CurrentTransaction.sOriTTYPE = CurrentTransaction.sTTYPE; 
                                        CurrentTransaction.sTTYPE = 'W';

                                        // Cleared so that GetDetailedJournal supplies the full
                                        // record of the original; the transaction built earlier in
                                        // this method is discarded.
                                        CompleteTransaction = null;
                                        Global.ElvotorData.GetDetailedJournal(CurrentTransaction.JournalSequency, ref CompleteTransaction);
                                        
                                        // The full record gets the same relabelling as the brief
                                        // one, so FrmShowTran and Void both see type 'W' with the
                                        // original type kept in sOriTTYPE.
                                        CompleteTransaction.sOriTTYPE = CompleteTransaction.sTTYPE;
                                        CompleteTransaction.sTTYPE = 'W';

                                        FrmShowTran.SetData(ref CompleteTransaction, DPP, ref PWConfig, CurrencySymbol);

                                        // If the confirmation is declined, execution leaves the
                                        // try block and reaches the return false after the
                                        // finally.
                                        if (FrmShowTran.ShowDialog() == DialogResult.OK)
                                        {

                                            FormProgress FrmProgress = new FormProgress();
                                            FrmProgress.Void(Merchant, MerchantNumber, TerminalNumber, ref PWConfig, ref CompleteTransaction, ref POSPrinter);
                                            // The void's approval is copied out whether or not it
                                            // succeeded, and the return value mirrors it.
                                            bApproved = CompleteTransaction.bAproved;
                                            FrmProgress.Dispose();
                                            if (CompleteTransaction.bAproved)
                                            {
                                                return true;
                                            }
                                            else
                                            {
                                                return false;
                                            }
                                        }

                                    }
                                    finally
                                    {
                                        FrmShowTran.Dispose();
                                    }
                                    return false;
                                }
                            }
                        }
                        else
                        {
                            // No further journal record was found. The user may continue without
                            // voiding, which is reported as approved so the caller goes on.
                            if (MessageBox.Show("No se encuentra la transaccion o ya fue Anulada, \nDesea Continuar el proceso sin aplicar la anulacion?", "ERROR", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                iterate = true;
                                bApproved = true;
                                return true;
                            }
                            bApproved = false;
                            iterate = true;
                            return false;
                        }
                    }
                }
                else
                {
                    // Clears the output card fields and AutID at the start, so a failed or
                    // declined run hands back empty values.
                    CardName = "";
                    CardAccount = "";
                    CardExpDate = "";
                    AutID = "";

                    // Cash back is prompted for only when the transaction type is 'Q'.
                    bool bCashBack = (TTYPE == 'Q');

                    CaptureCardData FrmGetCardData = new CaptureCardData();
                    FrmGetCardData.SetTransaction(CompleteTransaction.sTTYPE, CompleteTransaction.sOriTTYPE, ref PWConfig);
                    bool bValidCardData = false;
                    try
                    {
                        // Tracks supplied by the caller are tried first. Track 1 is preferred;
                        // Track 2 is parsed when Track 1 is empty or fails to parse, and each
                        // track that fails is blanked.
                        if (Track1Data != "" || Track2Data != "")
                        {
                            if (Track1Data != "")
                            {
                                // Parsing fills CompleteTransaction's card fields, but they are
                                // overwritten later from FrmGetCardData. Here the result mainly
                                // decides whether a track is kept.
                                if (!ElvoTorUtils.ParseTrack1(Track1Data, ref CompleteTransaction.CardAccount, ref CompleteTransaction.CardExpDate, ref CompleteTransaction.CardName, ref CompleteTransaction.MaskedCardAccount))
                                {

                                    Track1Data = "";

                                    if (Track2Data != "")
                                    {
                                        if (!ElvoTorUtils.ParseTrack2(Track2Data, ref CompleteTransaction.CardAccount, ref CompleteTransaction.CardExpDate, ref CompleteTransaction.CardName, ref CompleteTransaction.MaskedCardAccount))
                                        {
                                            Track2Data = "";
                                        }
                                    }

                                }
                            }
                            else
                            {
                                if (!ElvoTorUtils.ParseTrack2(Track2Data, ref CompleteTransaction.CardAccount, ref CompleteTransaction.CardExpDate, ref CompleteTransaction.CardName, ref CompleteTransaction.MaskedCardAccount))
                                {
                                    Track2Data = "";
                                }
                            }

                            // At least one track parsed, so it goes to the card-data form and the
                            // dialog below is skipped.
                            if (Track1Data != "" || Track2Data != "")
                            {
                                FrmGetCardData.SetAccountData(Track1Data, Track2Data, "", "", "");
                                bValidCardData = true;
                            }

                        }

                        // With no usable track, the card-data dialog collects the card. Cancelling
                        // ends the call with false.
                        if (Track1Data == "" && Track2Data == "")
                        {
                            if (FrmGetCardData.ShowDialog() == DialogResult.OK)
                            {
                                bValidCardData = true;
                            }
                            else
                            {
                                bApproved = false;
                                bValidCardData = false;
                                FrmGetCardData.Dispose();
                                return (false);
                            }
                        }

                        // EarlyAmountEntry takes amounts before the acquirer is chosen, using the
                        // configuration's tax flags and currency symbol. Otherwise amounts are
                        // taken after selection, using the issuer's flags.
                        if (PWConfig.EarlyAmountEntry)
                        {
                            bTax1 = PWConfig.TAX1;
                            bTax2 = PWConfig.TAX2;
                            
                            CurrencySymbol = PWConfig.CurrencySymbol;

                            if (!AmtProc(bAskAmounts, ref CompleteTransaction, bTax1, bTax2, bTip, bCashBack, CurrencySymbol, DPP, ref PWConfig, nAmount, nTaxAmount, nTax2Amount, nTipAmount))
                            {
                                return (false);
                            }
                            // With a pinpad present and ready, the EMV process runs for the
                            // entered total and cash back. The card data it returns then replaces
                            // what the form captured, except Track 1.
                            if (Global.PinpadType != PinPad.Common.UniversalPinPad.PinPadType.NONE && Global.PinpadStatus == PinPad.Common.UniversalPinPad.PinPadProcessStatus.READY)
                            {
                                Global.PinpadStatus = PWPinpad.GetInstance().ProcessEMV(ref Global.PinPadData,
                                    CompleteTransaction.nAmount,
                                    CompleteTransaction.nCashBackAmount,
                                    PinPad.Common.UniversalPinPad.TransactionType.SALE, 1, 1,
                                    PWConfig.CurrencyCode);

                                if (Global.PinpadStatus == PinPad.Common.UniversalPinPad.PinPadProcessStatus.READY)
                                {
                                    PWPinpad.GetInstance().SetIdlePrompt("VENTA",
                                        CurrencySymbol + " " + ElvoTorUtils.FormatAmount(CompleteTransaction.nAmount, DPP), "", "", "");
                                    FrmGetCardData.Track2Data = Global.PinPadData.Track2;

                                    FrmGetCardData.CardAccount = Global.PinPadData.PAN;
                                    // The expiry is padded with zeros and cut to four characters,
                                    // so a short value still yields four digits; "25" becomes
                                    // "2500" and an empty value becomes "0000".
                                    FrmGetCardData.CardExpDate = (Global.PinPadData.ExpirationDate + "0000").Substring(0, 4);
                                    FrmGetCardData.CardName = ElvoTorUtils.HexString2Ascii(Global.PinPadData.CardHolderName, false);
                                    FrmGetCardData.sMaskedAccount = ElvoTorUtils.MaskAccount(Global.PinPadData.PAN);
                                }
                                else
                                {
                                    // If the pinpad does not come back ready, the call ends with
                                    // false even though the amounts were already entered.
                                    return (false);
                                }

                            }
                        }

                        List<ValidAcquirerClass> ValidAcquirers = null;

                        // The card number must match at least one configured acquirer for this
                        // transaction type. The matches fill ValidAcquirers; with none, only the
                        // masked number is logged, while the message box shows the number as
                        // captured.
                        if (!AcquirerUtils.FindAcquirerByCardNumber(FrmGetCardData.CardAccount, ref PWConfig.Acquirers, ref ValidAcquirers, CompleteTransaction.sTTYPE))
                        {

                            Global.ElvotorData.RecordLog(Merchant, MerchantNumber, TerminalNumber, "Invalid Card:\n" + ElvoTorUtils.MaskAccount(FrmGetCardData.CardAccount));

                            MessageBox.Show(Properties.Messages.txt_InvalidCard + "\n" + FrmGetCardData.CardAccount);
                            bApproved = false;
                            bValidCardData = false;
                            FrmGetCardData.Dispose();
                            return (false);
                        }

                        if (bValidCardData == true)
                        {
                            CompleteTransaction.sTRACK1 = FrmGetCardData.Track1Data;
                            // Track 2 is normalised: '=' separators become 'D', and the leading
                            // ';' and trailing '?' are removed, so ";1234=2500?" becomes
                            // "1234D2500". Track 1 loses its '%' and '?' markers.
                            CompleteTransaction.sTRACK2 = FrmGetCardData.Track2Data.Replace('=', 'D').TrimStart(';').TrimEnd('?');
                            CompleteTransaction.sTRACK1 = CompleteTransaction.sTRACK1.TrimStart('%').TrimEnd('?');
                            CompleteTransaction.CardAccount = FrmGetCardData.CardAccount;
                            CompleteTransaction.CardExpDate = FrmGetCardData.CardExpDate;
                            CompleteTransaction.CardName = FrmGetCardData.CardName;
                            CompleteTransaction.MaskedCardAccount = FrmGetCardData.sMaskedAccount;
                            // A single matching acquirer is used directly; with several, the user
                            // picks one in FormSelectAcquirer.
                            if (ValidAcquirers.Count == 1)
                            {
                                CompleteTransaction.AQID = ValidAcquirers[0].AQRecord.AQID;
                                CompleteTransaction.ISID = ValidAcquirers[0].ISRecord.ISID;
                                CompleteTransaction.CRID = ValidAcquirers[0].CRRecord.CRID;
                                CompleteTransaction.AQPtr = ValidAcquirers[0].AQRecord;
                                CompleteTransaction.ISPtr = ValidAcquirers[0].ISRecord;
                                CompleteTransaction.CRPtr = ValidAcquirers[0].CRRecord;
                            }
                            else
                            {
                                //Proceed to select
                                FormSelectAcquirer fAcqSel = new FormSelectAcquirer();
                                fAcqSel.SetAcqData(ref ValidAcquirers, false);
                                if (fAcqSel.ShowDialog() == DialogResult.OK)
                                {
                                    // ACQResult is 1-based: a result of 1 selects
                                    // ValidAcquirers[0].
                                    if (fAcqSel.ACQResult <= ValidAcquirers.Count)
                                    {
                                        CompleteTransaction.AQID = ValidAcquirers[fAcqSel.ACQResult - 1].AQRecord.AQID;
                                        CompleteTransaction.ISID = ValidAcquirers[fAcqSel.ACQResult - 1].ISRecord.ISID;
                                        CompleteTransaction.CRID = ValidAcquirers[fAcqSel.ACQResult - 1].CRRecord.CRID;
                                        CompleteTransaction.AQPtr = ValidAcquirers[fAcqSel.ACQResult - 1].AQRecord;
                                        CompleteTransaction.ISPtr = ValidAcquirers[fAcqSel.ACQResult - 1].ISRecord;
                                        CompleteTransaction.CRPtr = ValidAcquirers[fAcqSel.ACQResult - 1].CRRecord;
                                    }
                                    else
                                    {
                                        MessageBox.Show("Error Selecting Acquirer\n" + FrmGetCardData.CardAccount);
                                        bApproved = false;
                                        bValidCardData = false;
                                        return (false);
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Aborted\n");
                                    bApproved = false;
                                    bValidCardData = false;
                                    return (false);
                                }
                            }
                            //Validate exp date
                            if (CompleteTransaction.ISPtr.ValidateExpDate)
                            {
                                int _iexpyear = 0;
                                int _iexpmonth = 0;
                                FormShowResult fResult = null;
                                try
                                {
                                    _iexpyear = Convert.ToInt32(CompleteTransaction.CardExpDate.Substring(0, 2));
                                    _iexpmonth = Convert.ToInt32(CompleteTransaction.CardExpDate.Substring(2, 2));
                                }
                                catch
                                {
                                    Global.ElvotorData.RecordLog(Merchant, MerchantNumber, TerminalNumber, Properties.Messages.txt_InvalidExpdate + "[" + CompleteTransaction.CardExpDate + "]\nCard:\n" + ElvoTorUtils.MaskAccount(FrmGetCardData.CardAccount));

                                    bApproved = false;
                                    bValidCardData = false;
                                    fResult = new FormShowResult(ElvoTorUtils.TransactionName(CompleteTransaction.sTTYPE, CompleteTransaction.sOriTTYPE, ref PWConfig), Properties.Messages.txt_ExpiredCard);
                                    fResult.ShowDialog();
                                    fResult.Dispose();
                                    fResult = null;

                                    return (false);
                                }

                                // Years are compared as two digits against the current year, then
                                // months within the same year, so a card stays valid through its
                                // expiry month. If the current two-digit year is 25 and the month
                                // is 6, 2506 passes while 2505 and 2412 fail.
                                if (_iexpyear < Convert.ToInt32(DateTime.Now.Year.ToString().Substring(2, 2)))
                                {
                                    bApproved = false;
                                    bValidCardData = false;
                                    fResult = new FormShowResult(ElvoTorUtils.TransactionName(CompleteTransaction.sTTYPE, CompleteTransaction.sOriTTYPE, ref PWConfig), Properties.Messages.txt_ExpiredCard);
                                    fResult.ShowDialog();
                                    fResult.Dispose();
                                    fResult = null;

                                    return (false);
                                }
                                if (_iexpyear == Convert.ToInt32(DateTime.Now.Year.ToString().Substring(2, 2)))
                                {
                                    if (_iexpmonth < Convert.ToInt32(DateTime.Now.Month.ToString()))
                                    {
                                        bApproved = false;
                                        bValidCardData = false;
                                        fResult = new FormShowResult(ElvoTorUtils.TransactionName(CompleteTransaction.sTTYPE, CompleteTransaction.sOriTTYPE, ref PWConfig), Properties.Messages.txt_ExpiredCard);
                                        fResult.ShowDialog();
                                        fResult.Dispose();
                                        fResult = null;

                                        return (false);
                                    }
                                }
                            }

                            // Late amount entry: the tax and tip flags come from the chosen issuer
                            // and the symbol from the chosen acquirer, then AmtProc runs.
                            if (PWConfig.EarlyAmountEntry == false)
                            {
                                CurrencySymbol = CompleteTransaction.AQPtr.CurrencySymbol;

                                bTax1 = CompleteTransaction.ISPtr.TAX1;
                                bTax2 = CompleteTransaction.ISPtr.TAX2;
                                bTip = CompleteTransaction.ISPtr.TIP;
                                if (!AmtProc(bAskAmounts, ref CompleteTransaction, bTax1, bTax2, bTip, bCashBack, CurrencySymbol, DPP, ref PWConfig, nAmount, nTaxAmount, nTax2Amount, nTipAmount))
                                {
                                    return (false);
                                }
                            }

                            // Process Discount
                            CompleteTransaction.nOriTaxAmount = CompleteTransaction.nTaxAmount; //Original Tax 
                            // The issuer's Tax1Discount percent is taken off both the tax and the
                            // total. The discount is truncated, not rounded, to two decimals, and
                            // nOriTaxAmount keeps the tax as entered.
                            if (CompleteTransaction.nTaxAmount != 0 && CompleteTransaction.ISPtr.Tax1Discount != 0)
                            {
                                CompleteTransaction.nTaxDiscount = Math.Truncate((CompleteTransaction.nTaxAmount * (CompleteTransaction.ISPtr.Tax1Discount / 100)) * 100) / 100;
                                CompleteTransaction.nTaxAmount = CompleteTransaction.nTaxAmount - CompleteTransaction.nTaxDiscount;               
                                CompleteTransaction.nAmount = CompleteTransaction.nAmount - CompleteTransaction.nTaxDiscount;
                            }

                            #region Right amounts, Next steps
                            // For an EMV card, the pinpad card data is fetched again now that the
                            // amounts are final. A pinpad that is not ready ends the call with
                            // false.
                            if (Global.PinpadType != PinPad.Common.UniversalPinPad.PinPadType.NONE && Global.PinPadData.EMVTrans)
                            {
                                Global.PinpadStatus = PWPinpad.GetInstance().GetEMVCardData(ref Global.PinPadData, 0);
                                if (Global.PinpadStatus != PinPad.Common.UniversalPinPad.PinPadProcessStatus.READY)
                                {
                                    return false;
                                }
                            }

                            bool bContinue = false;

                            // ConfirmCHData shows the transaction for confirmation. Declining
                            // skips authorization, and the method still returns true with
                            // bApproved false.
                            if (PWConfig.ConfirmCHData)
                            {
                                FrmShowTran Ftran = new FrmShowTran();
                                try
                                {
                                    Ftran.SetData(ref CompleteTransaction, DPP, ref PWConfig, CurrencySymbol);
                                    if (Ftran.ShowDialog() == DialogResult.OK)
                                    {
                                        bContinue = true;
                                    }
                                }
                                finally
                                {
                                    Ftran.Dispose();
                                }
                            }
                            else
                            {
                                bContinue = true;
                            }

                            // Copied from the configuration so the authorization step can decide
                            // whether to show the authorization number on approval.
                            CompleteTransaction.bShowAuthOnApproved = PWConfig.ShowAuthOnApproved;

                            if (bContinue)
                            {
                                FormProgress FrmProgress = new FormProgress();
                                // Authorize performs the exchange and updates CompleteTransaction
                                // in place. Its approval flag and reference number are then copied
                                // out to the caller.
                                FrmProgress.Authorize(Merchant, MerchantNumber, TerminalNumber, ref PWConfig, ref CompleteTransaction, ref POSPrinter);
                                bApproved = CompleteTransaction.bAproved;
                                RRN = CompleteTransaction.sREFNO;
                                if (bApproved)
                                {
                                    CardName = CompleteTransaction.CardName;
                                    CardAccount = CompleteTransaction.CardAccount;
                                    CardExpDate = CompleteTransaction.CardExpDate;
                                    AutID = CompleteTransaction.sAUTID;
                                    //Retorno de Track para reversos
                                    Track1Data = CompleteTransaction.sTRACK1;
                                    Track2Data = CompleteTransaction.sTRACK2;
                                }
                                FrmProgress = null;
                                return (true);
                            }
                            #endregion
                        }
                    }
                    finally
                    {
                        // Runs on every exit from the try block, including each early return, so
                        // the card-data form is disposed on each of these paths.
                        FrmGetCardData.Dispose();
                    }
                }
            }
            else
            {
                // Pending batch: no transaction is attempted.
                return (false);
            }

            // Reached when authorization did not run, such as after a declined confirmation.
            return (true);
        }
        /// <summary>
        /// Sends an echo ('E') for the acquirer with the given AQID through FormProgress.Echo.
        /// Nothing from the exchange is examined, and the method always returns true.
        /// </summary>
        public static bool ProcessEcho(string Merchant, string MerchantNumber, string TerminalNumber, ref Configuration PWConfig, int AQID)
        {
            ElvotorCompleteTransactionClass CompleteTransaction = new ElvotorCompleteTransactionClass();
            CompleteTransaction.AQPtr = AcquirerUtils.FindAcquirerByID(AQID, ref PWConfig.Acquirers);
            CompleteTransaction.sTTYPE = 'E';
            CompleteTransaction.sOriTTYPE = ' ';
            CompleteTransaction.POSCONDCODE = "00";
            CompleteTransaction.EXTREFNO = "0";

            FormProgress FrmProgress = new FormProgress();
            FrmProgress.Echo(Merchant, MerchantNumber, TerminalNumber, ref PWConfig, ref CompleteTransaction);
            FrmProgress = null;

            return(true);
        }

        #endregion
    }
}
