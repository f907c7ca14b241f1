/*
 * Connects an outside caller to the terminal's settlement screen and to its card-transaction
 * processor. Both methods first force a garbage collection, then read the merchant and terminal
 * configuration through ElvotorConfig and copy the printer settings into that configuration. Next
 * they either create an OPOS printer object or fall back to the default printer name, and finally
 * hand everything to POSMain or TransactProcessorClass. Errors are reported in message boxes, and
 * any exception is logged and turned into a false result.
 */
using System;
using TQLib;
using OPOS;
using System.Windows.Forms;

namespace SolveRo
{
    /// <summary>
    /// Entry points for end-of-day settlement and for single card transactions. Each call loads the
    /// terminal configuration, builds the receipt printer and closes Global.ElvotorData before a
    /// normal return.
    /// </summary>
    public class GenericRetail : IMessage
    {
        /// <summary>
        /// Returns true once the settlement window has closed and settlementFunctions has run. The
        /// window's own outcome is not inspected, so true means the flow completed without an
        /// exception.
        /// </summary>
        public bool ProcessSettlement(string Merchant, string MerchantNumber, string TerminalNumber, int securityLev)
        {
            try
            {
                // GetTotalMemory(true) forces a full collection before the work starts; the
                // returned byte count is discarded.
                GC.GetTotalMemory(true);

                string sErrorDescription = "";
                bool bLoadSuccess = false;
                string PrinterName = "";
                string PrinterType = "";
                int iSelectAcquirer = -1;

                // The constructor reports failure through bLoadSuccess and sErrorDescription
                // rather than by throwing, and returns the printer name and type through ref
                // arguments. Merchant, MerchantNumber and TerminalNumber are passed by ref, so
                // whatever values it leaves in them are the ones forwarded to POSMain.
                ElvotorConfig TrxElvotor = new ElvotorConfig(ref Merchant, ref MerchantNumber, ref TerminalNumber, ref bLoadSuccess, ref sErrorDescription, ref PrinterName, ref PrinterType, ref iSelectAcquirer);
                if (!bLoadSuccess)
                {
                    MessageBox.Show(sErrorDescription, "ELVOTOR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // The printer choice is stored in ConfigurationData because that object, not the
                // local strings, travels on to POSMain.
                TrxElvotor.ConfigurationData.PrinterName = PrinterName;
                TrxElvotor.ConfigurationData.PrinterType = PrinterType;

                // CreateObject throws when the ProgID is not registered, and the catch below turns
                // that into a false result.
                object OPOSPrinter = null;

                // The comparison with "OPOS" is exact and case-sensitive. For any other type,
                // OPOSPrinter stays null, and a blank or whitespace-only name is replaced with the
                // default printer's name.
                if (PrinterType == "OPOS") OPOSPrinter = Microsoft.VisualBasic.Interaction.CreateObject("OPOS.POSPrinter");
                else if (PrinterName.Trim() == "")
                {
                    PrinterName = NativeMethods.DefaultPrinterName();
                }

                POSPrinterClass POSPrinter = new POSPrinterClass(ref OPOSPrinter, PrinterName, TrxElvotor.ConfigurationData.PrinterType);

                POSMain Form1 = new POSMain(Merchant, MerchantNumber, TerminalNumber, ref TrxElvotor.ConfigurationData, ref POSPrinter, securityLev);
                // ShowDialog blocks until POSMain closes, so settlementFunctions runs only after
                // the user has left the window.
                Form1.ShowDialog();
                Form1.settlementFunctions();

                Global.ElvotorData.Close();

                return true;
            }
            catch (Exception ex)
            {
                ElvoTorUtils.LogException(ex);
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns true only when the processor produced a result and the transaction was approved.
        /// On approval, the non-"W" path fills sMaskCardAccount, sCardName and AutID; the "W" path
        /// fills AutID. RRN and bApproved are passed straight to the processor in both paths.
        /// </summary>
        public bool ProcessTransaction(string Merchant, string MerchantNumber, string TerminalNumber, string TransType, double Amount,
                    double TaxAmount, double Tax2Amount, double TipAmount, double CashBackAmount, ref string sMaskCardAccount, ref string sCardName, ref bool bApproved, ref string RRN, ref string AutID, ref double ResponseAmount)
        {
            try
            {
                GC.GetTotalMemory(true);
                // Cleared at entry so that a configuration or validation failure returns with
                // bApproved false.
                bApproved = false;

                bool bResult = true;
                string sErrorDescription = "";
                bResult = false;
                bool bLoadSuccess = false;

                string PrinterName = "";
                string PrinterType = "";
                int iSelectAcquirer = -1;

                ElvotorConfig TrxElvotor = new ElvotorConfig(ref Merchant, ref MerchantNumber, ref TerminalNumber, ref bLoadSuccess, ref sErrorDescription, ref PrinterName, ref PrinterType, ref iSelectAcquirer);
                if (!bLoadSuccess)
                {
                    MessageBox.Show(sErrorDescription, "ELVOTOR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Global.ElvotorData.Close();
                    return false;
                }

                // IndexOf is a substring search, so TransType passes whenever it appears anywhere
                // in EnabledTransaction. For example, "W" passes for "SW". An empty TransType
                // returns index 0 and is never rejected here.
                if (TrxElvotor.ConfigurationData.EnabledTransaction.IndexOf(TransType) == -1)
                {
                    MessageBox.Show(SolveRo.Properties.Messages.fe_InvalidTransaction, "ELVOTOR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Global.ElvotorData.Close();
                    return false;
                }

                TrxElvotor.ConfigurationData.PrinterName = PrinterName;
                TrxElvotor.ConfigurationData.PrinterType = PrinterType;
                object OPOSPrinter = null;

                if (PrinterType == "OPOS")
                    OPOSPrinter = Microsoft.VisualBasic.Interaction.CreateObject("OPOS.POSPrinter");
                else if (PrinterName.Trim() == "")
                {
                    PrinterName = NativeMethods.DefaultPrinterName();
                }

                POSPrinterClass POSPrinter = new POSPrinterClass(ref OPOSPrinter, PrinterName, TrxElvotor.ConfigurationData.PrinterType);

                string sTrack1Data = "";
                string sCardNumber = "";
                string sCardDate = "";
                string sCardHolderName = "";
                string sTrack2Data = "";
                string sAuthorization = "";
                // In the "W" branch the processor writes into these copies, so the caller's
                // sMaskCardAccount keeps its incoming value and AutID is handed back on approval.
                // RRN and bApproved are written directly.
                string tMaskCardAccount = sMaskCardAccount;
                string tAutID = AutID;

                bApproved = false;
                // "W" calls the processor with the codes 'W' and 'S' and the caller's masked
                // account. Every other type is sent as 'S' with a blank second code and collects
                // the full card number.
                if (TransType == "W")
                {
                    bool bPendingBatchCondition = false;
                    // A false return means the processor produced no transaction outcome. In that
                    // case bPendingBatchCondition says whether the cause was a pending batch. A
                    // true return means bApproved holds the decision.
                    if (TransactProcessorClass.ProcessTransaction(Merchant, MerchantNumber, TerminalNumber, 'W', 'S', ref sTrack1Data, ref sTrack2Data, ref tMaskCardAccount, ref sCardDate,
                            ref sCardHolderName, ref TrxElvotor.ConfigurationData, ref POSPrinter, ref bPendingBatchCondition,
                            true, true, true, 2, false, Amount, TaxAmount, Tax2Amount, TipAmount, ref tAutID, ref RRN, ref bApproved))
                    {
                        if (bApproved)
                        {
                            AutID = tAutID;
                            bResult = true;
                        }
                        else
                        {
                            bResult = false;
                            // The local card-data copies are blanked before the declined result is
                            // returned.
                            sTrack1Data = "";
                            sCardNumber = "";
                            sCardDate = "";
                            sCardHolderName = "";
                            sTrack2Data = "";
                            Global.ElvotorData.Close();
                            return bResult;
                        }
                    }
                    else
                    {
                        if (bPendingBatchCondition)
                        {
                            // For a pending batch, the user is told to settle first and a beep is
                            // sounded before returning false.
                            MessageBox.Show(SolveRo.Properties.Messages.txt_PendingBatch + "\n" + SolveRo.Properties.Messages.txt_RetrySettle, "ELVOTOR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            Microsoft.VisualBasic.Interaction.Beep();
                        }
                        Global.ElvotorData.Close();
                        return false;
                    }
                }

                else
                {
                    bool ttPendingBatchCondition = false;
                    if (TransactProcessorClass.ProcessTransaction(Merchant, MerchantNumber, TerminalNumber, 'S', ' ', ref sTrack1Data, ref sTrack2Data, ref sCardNumber, ref sCardDate,
                            ref sCardHolderName, ref TrxElvotor.ConfigurationData, ref POSPrinter, ref ttPendingBatchCondition,
                            true, true, true, 2, false, Amount, TaxAmount, Tax2Amount, TipAmount, ref sAuthorization, ref RRN, ref bApproved))
                    {
                        if (bApproved)
                        {
                            // Only a masked form of the card number is passed back to the caller;
                            // the full number stays in the local sCardNumber.
                            sMaskCardAccount = ElvoTorUtils.MaskAccount(sCardNumber);
                            sCardName = sCardHolderName;
                            AutID = sAuthorization;
                            string date = sCardDate;
                            // A four-character date has its two halves swapped, so "2512" becomes
                            // "1225". A date of any other length is kept as is.
                            if (date.Length == 4)
                            {
                                date = date.Substring(2, 2) + date.Substring(0, 2);
                            }
                            bResult = true;
                        }
                        else
                        {
                            bResult = false;
                            sTrack1Data = "";
                            sCardNumber = "";
                            sCardDate = "";
                            sCardHolderName = "";
                            sTrack2Data = "";
                            Global.ElvotorData.Close();
                            return bResult;
                        }
                    }
                    else
                    {
                        if (ttPendingBatchCondition)
                        {
                            MessageBox.Show(SolveRo.Properties.Messages.txt_PendingBatch + "\n" + SolveRo.Properties.Messages.txt_RetrySettle, "ELVOTOR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            Microsoft.VisualBasic.Interaction.Beep();
                        }
                        Global.ElvotorData.Close();
                        bResult = false;
                        return bResult;
                    }
                }

                // Only approved transactions reach this point, because every declined or failed
                // path has already returned, so bResult is true here.
                if (Global.ElvotorData != null) Global.ElvotorData.Close();

                return bResult;
            }
            catch (Exception ex)
            {
                // An exception from any step, including CreateObject, is logged and its message
                // shown. bApproved keeps whatever value it held when the exception was thrown.
                ElvoTorUtils.LogException(ex);
                MessageBox.Show(ex.Message);
                return false;
            }
        }
    }
}
