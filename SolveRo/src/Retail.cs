/*
 * Walks a host POS transaction's tenders and sends each qualifying card tender to
 * TransactProcessorClass.ProcessTransaction, then writes the result back to the tender. For each
 * such tender, a fresh ElvotorConfig and POSPrinterClass are built from the session. The call runs
 * as a refund when the transaction total is negative, and otherwise as a sale with the tax
 * prorated to the tender's share. When processing reports bOk false, the tender is reset and the
 * method returns false at once. It returns true when every processed tender succeeded or no tender
 * qualified.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using Microsoft.VisualBasic;

namespace SolveRo
{
	public class Retail
	{
		/// <summary>
		/// Invokes Reset on the host tender object with no arguments; several failure paths below
		/// call it before returning false.
		/// </summary>
		private void ResetTender(object Tender)
		{
            Tender.GetType().InvokeMember("Reset", BindingFlags.InvokeMethod, null, Tender, null); 
		}
				
		//Methods
		public bool Process(ref object Session)
		{
			// Declared outside the loop and passed by ref to each ElvotorConfig constructor, so
			// whatever a call leaves in it carries over to later tenders.
			string sProgID = "";

            try
            {
                // The session must be of the class registered under the ProgID QSRules.SessionClass.
                if (System.Runtime.InteropServices.Marshal.GenerateProgIdForType(Session.GetType()) != "QSRules.SessionClass")
                {
                    MessageBox.Show("Unexpected Class Parameter");
                    return false;
                }

                int iScanCode = 0;
                double dAmount = 0.00;
                bool bRetVal = false;
                object Transaction = Session.GetType().InvokeMember("Transaction", BindingFlags.GetProperty | BindingFlags.OptionalParamBinding, null, Session, null);

                // Totals arrive as boxed decimals, so each is unboxed to decimal and then
                // converted; casting the object directly to double would throw. A negative total
                // selects the refund path below.
                double dTotal = (double)(decimal)Transaction.GetType().InvokeMember("Total", BindingFlags.GetProperty | BindingFlags.OptionalParamBinding, null, Transaction, null); //Net Due
                double dSalesTax = (double)(decimal)Transaction.GetType().InvokeMember("SalesTax", BindingFlags.GetProperty | BindingFlags.OptionalParamBinding, null, Transaction, null);
                object Tenders = Transaction.GetType().InvokeMember("Tenders", BindingFlags.GetProperty | BindingFlags.OptionalParamBinding, null, Transaction, null);
                // Count and Element are read without OptionalParamBinding; Element is indexed from
                // 1, which is why the loop passes i + 1.
                int iCount = (int)Tenders.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, Tenders, null);

                // Starts true so a transaction with no qualifying tender reports success; each
                // processed tender sets it false until its processing succeeds.
                bRetVal = true;     //Success

                for (int i = 0; i < iCount; i++)
                {
                    object oTender = Tenders.GetType().InvokeMember("Element", BindingFlags.GetProperty, null, Tenders, new object[] { (i + 1) });
                    object oDescriptor = oTender.GetType().InvokeMember("Descriptor", BindingFlags.GetProperty | BindingFlags.OptionalParamBinding, null, oTender, null);

                    // The amount is AmountIn, or AmountOut when AmountIn is exactly zero; a tender
                    // with both at zero fails the check below and is skipped.
                    dAmount = (double)(decimal)oTender.GetType().InvokeMember("AmountIn", BindingFlags.GetProperty | BindingFlags.OptionalParamBinding, null, oTender, new object[] { });
                    if (dAmount == 0.00)
                    {
                        dAmount = (double)(decimal)oTender.GetType().InvokeMember("AmountOut", BindingFlags.GetProperty | BindingFlags.OptionalParamBinding, null, oTender, new object[] { });
                    }

                    // ScanCode is a boxed Int16 and must be unboxed as such before widening to
                    // int.
                    iScanCode = (System.Int16)oDescriptor.GetType().InvokeMember("ScanCode", BindingFlags.GetProperty | BindingFlags.OptionalParamBinding, null, oDescriptor, null);
                    string sApproval = (string)oTender.GetType().InvokeMember("ApprovalCode", BindingFlags.GetProperty | BindingFlags.OptionalParamBinding, null, oTender, new object[] { });
                    // A null approval code becomes empty so the Trim calls below cannot throw.
                    if (sApproval == null)
                    {
                        sApproval = "";
                    }

                    // Only tenders with a scan code in the inclusive range 9595–9599 and a nonzero
                    // amount are processed; all others pass through untouched.
                    if ((iScanCode >= 9595 && iScanCode <= 9599) && (dAmount != 0.00))
                    {
                        // Unapproved tenders are always processed, but an approved one only when
                        // the total is negative. Example: approval "123" with total 20.00 is
                        // skipped, while with total -20.00 it is processed again.
                        if ((sApproval.Trim() == "") || (sApproval.Trim() != "" && dTotal < 0))
                        {
                            GC.GetTotalMemory(true);

                            string sTerminalID = "";

                            bRetVal = false;
                            bool bOk = false;

                            // Card data is read before processing; the refund call receives
                            // sAcctNo, while the sale call receives the empty sAcctNbr and gets
                            // the account number back in it.
                            string sAcctNo = (string)oTender.GetType().InvokeMember("AccountNumber", BindingFlags.GetProperty | BindingFlags.OptionalParamBinding, null, oTender, null);
                            string sTrack1 = (string)oTender.GetType().InvokeMember("Track1", BindingFlags.GetProperty | BindingFlags.OptionalParamBinding, null, oTender, null);
                            string sTrack2 = (string)oTender.GetType().InvokeMember("Track2", BindingFlags.GetProperty | BindingFlags.OptionalParamBinding, null, oTender, null);

                            object Config = Session.GetType().InvokeMember("Configuration", BindingFlags.GetProperty | BindingFlags.OptionalParamBinding, null, Session, null);
                            object POSRegister = Session.GetType().InvokeMember("Register", BindingFlags.GetProperty | BindingFlags.OptionalParamBinding, null, Session, null);

                            string sMerchantID = Config.GetType().InvokeMember("StoreID", BindingFlags.GetProperty | BindingFlags.OptionalParamBinding, null, Config, null).ToString();
                            string sTerminalNo = ((int)POSRegister.GetType().InvokeMember("Number", BindingFlags.GetProperty | BindingFlags.OptionalParamBinding, null, POSRegister, null)).ToString();
                            string sPrinterName = "";
                            string sPrinterType = "";
                            int TcpEmvPort = -1;
                            // A new configuration is built for each processed tender; if it fails,
                            // its text is shown with a retry prompt and the method returns false.
                            ElvotorConfig config = new ElvotorConfig(ref sProgID, ref sMerchantID, ref sTerminalNo, ref bOk, ref sTerminalID, ref sPrinterName, ref sPrinterType, ref TcpEmvPort);
                            if (bOk == false)
                            {
                                MessageBox.Show("Reintente Transaccion" + Environment.NewLine + sTerminalID, "ELVOTOR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return false;
                            }
                            config.ConfigurationData.PrinterName = sPrinterName;
                            config.ConfigurationData.PrinterType = sPrinterType;

                            object oPrinter = null;
                            object POSReceiptPrinter = POSRegister.GetType().InvokeMember("ReceiptPrinter", BindingFlags.GetProperty | BindingFlags.OptionalParamBinding, null, POSRegister, null);
                            oPrinter = POSReceiptPrinter.GetType().InvokeMember("CO", BindingFlags.GetProperty | BindingFlags.OptionalParamBinding, null, POSReceiptPrinter, null);

                            // Same printer choice as the hooked entry point: the OPOS device name,
                            // or else the configured name with a fallback to the default printer.
                            if (sPrinterType == "OPOS")
                            {
                                sPrinterName = (string)oPrinter.GetType().InvokeMember("DeviceName", BindingFlags.GetProperty | BindingFlags.OptionalParamBinding, null, oPrinter, null);
                            }
                            else
                            {
                                if (sPrinterName.Trim() == "")
                                {       //Obtener Impresora por Default
                                    sPrinterName = NativeMethods.DefaultPrinterName();
                                }
                            }
                            POSPrinterClass pPrinterManager = new POSPrinterClass(ref oPrinter, sPrinterName, config.ConfigurationData.PrinterType);

                            // dAmt starts as the whole transaction's sales tax and dAmt2 as this
                            // tender's amount; in the sale branch dAmt may be prorated before both
                            // are sent.
                            double dAmt = dSalesTax;
                            double dGRClist = 0.00;
                            double dGRCCost = 0.00;
                            double dAmt2 = dAmount;
                            string sData1 = sTrack1;
                            string sData2 = sTrack2;
                            string sAcctNbr = "";
                            string sDialed = "";
                            string sExpiration = "";
                            string sAuthResponse = "";
                            string sResponseText = "";
                            bOk = false;
                            decimal Tender_AmountOut;
                            decimal Tender_AmountIn;
                            Tender_AmountOut = (decimal)oTender.GetType().InvokeMember("AmountOut"
                                                                                            , BindingFlags.GetProperty | BindingFlags.OptionalParamBinding, null, oTender, new object[] { });
                            Tender_AmountIn = (decimal)oTender.GetType().InvokeMember("AmountIn"
                                                                                            , BindingFlags.GetProperty | BindingFlags.OptionalParamBinding, null, oTender, new object[] { });
                            // A false return from ProcessTransaction goes to the error branch,
                            // while a true return with bOk false resets the tender and ends
                            // processing.
                            if (dTotal < 0.00)		//Refund
                            {
                                // Passed by ref; if it comes back true on an error return, it
                                // selects the pending-batch message and a tender reset.
                                bool gbEMV = false;
                                if (TransactProcessorClass.ProcessTransaction(sProgID
                                                                        , sMerchantID.ToString()
                                                                        , sTerminalNo.ToString()
                                                                        , 'W'
                                                                        , 'S'
                                                                        , ref sData1
                                                                        , ref sData2
                                                                        , ref sAcctNo
                                                                        , ref sExpiration
                                                                        , ref sDialed
                                                                        , ref config.ConfigurationData
                                                                        , ref pPrinterManager
                                                                        , ref gbEMV
                                                                        , true
                                                                        , true
                                                                        , true
                                                                        , 2
                                                                        , false
                                                                        , dAmt2
                                                                        , dAmt
                                                                        , dGRClist
                                                                        , dGRCCost
                                                                        , ref sApproval
                                                                        , ref sResponseText
                                                                        , ref bOk))
                                {
                                    // The local card strings are cleared, the tender is reset and
                                    // shared data closed, and false is returned before any later
                                    // tender is examined.
                                    if (bOk == false)
                                    {
                                        bRetVal = false;
                                        ResetTender(oTender);
                                        sData1 = "";
                                        sData2 = "";
                                        sAcctNbr = "";
                                        sExpiration = "";
                                        sDialed = "";

                                        Global.ElvotorData.Close();
                                        return bRetVal;
                                    }
                                    // A successful refund writes nothing back to the tender; only
                                    // the sale path calls ValidateCreditCardInfo.
                                    bRetVal = true;
                                }
                                else		//TransactProcessorClass returned an error
                                {
                                    // With gbEMV set, the user sees the pending-batch and
                                    // retry-settle messages and hears a beep, and the tender is
                                    // reset; in both cases the shared data is closed before false
                                    // is returned.
                                    if (gbEMV)
                                    {
                                        MessageBox.Show(Properties.Messages.txt_PendingBatch + "\n" + Properties.Messages.txt_RetrySettle, "ELVOTOR", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        Interaction.Beep();
                                        ResetTender(oTender);
                                        Global.ElvotorData.Close();
                                        return false;
                                    }
                                    Global.ElvotorData.Close();
                                    return false;
                                }
                            }
                            else
                            {
                                // A sale tender larger than the total is refused: tender 60.00
                                // against total 50.00 shows both amounts formatted to two
                                // decimals, resets the tender and returns false.
                                if (dAmount > dTotal)
                                {
                                    MessageBox.Show(String.Format(Properties.Messages.txt_AmountExceedsTransTotal, ElvoTorUtils.FormatAmount(dAmount, 2), ElvoTorUtils.FormatAmount(dTotal, 2)), "ELVOTOR", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    ResetTender(oTender);
                                    Global.ElvotorData.Close();
                                    return false;
                                }

                                // When there is tax and the tender covers only part of the total,
                                // the tax sent is scaled to the tender's share. Example: tender
                                // 50, total 100, tax 8 gives 50 * ((1 / 100) * 8) = 4. A tender
                                // equal to the total sends the full tax, and a zero total with a
                                // positive amount was already refused above.
                                if (dAmt != 0 && dAmount != dTotal)
                                { //Prorrateo
                                    dAmt = dAmount * ((1 / dTotal) * dAmt);
                                }
                                bool gbEMV = false;
                                // The sale call passes 'S' and a space; it returns the account
                                // number, expiration, sDialed and the authorization through its
                                // ref arguments for writing back to the tender.
                                if (TransactProcessorClass.ProcessTransaction(sProgID
                                                                        , sMerchantID.ToString()
                                                                        , sTerminalNo.ToString()
                                                                        , 'S'
                                                                        , ' '
                                                                        , ref sData1
                                                                        , ref sData2
                                                                        , ref sAcctNbr
                                                                        , ref sExpiration
                                                                        , ref sDialed
                                                                        , ref config.ConfigurationData
                                                                        , ref pPrinterManager
                                                                        , ref gbEMV
                                                                        , true
                                                                        , true
                                                                        , true
                                                                        , 2
                                                                        , false
                                                                        , dAmt2
                                                                        , dAmt
                                                                        , dGRClist
                                                                        , dGRCCost
                                                                        , ref sAuthResponse
                                                                        , ref sResponseText
                                                                        , ref bOk))
                                {
                                    // Same handling as the refund path when bOk comes back false:
                                    // locals are cleared, the tender is reset, shared data closed
                                    // and false returned.
                                    if (bOk == false)
                                    {
                                        bRetVal = false;
                                        ResetTender(oTender);
                                        sData1 = "";
                                        sData2 = "";
                                        sAcctNbr = "";
                                        sExpiration = "";
                                        sDialed = "";
                                        Global.ElvotorData.Close();
                                        return bRetVal;
                                    }

                                    // A four-character expiration swaps its halves before being
                                    // written back, so "1234" becomes "3412"; other lengths pass
                                    // unchanged.
                                    string sExpDate = sExpiration;
                                    if (sExpDate.Length == 4)
                                    {
                                        sExpDate = sExpDate.Substring(2, 2) + sExpDate.Substring(0, 2);
                                    }
                                    try
                                    {
                                        // The host method takes seven arguments only when
                                        // RMSVersion is exactly "1.3"; any other value uses the
                                        // nine-argument form, with an empty string before the
                                        // track data and a trailing null.
                                        if (config.ConfigurationData.RMSVersion == "1.3")
                                        {
                                            oTender.GetType().InvokeMember("ValidateCreditCardInfo", BindingFlags.InvokeMethod
                                                                            , null, oTender
                                                                            , new object[] { sDialed, sAcctNbr, sExpDate, "", sAuthResponse, sData1, sData2 });
                                        }
                                        else
                                        {
                                            oTender.GetType().InvokeMember("ValidateCreditCardInfo", BindingFlags.InvokeMethod
                                                                            , null, oTender
                                                                            , new object[] { sDialed, sAcctNbr, sExpDate, "", sAuthResponse, "", sData1, sData2, null });
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // A failed write-back is logged and shown, but bRetVal
                                        // still becomes true for this tender.
                                        ElvoTorUtils.LogException(ex);
                                        MessageBox.Show("Error Updating Card Info to RMS." + ex.Message);
                                    }
                                    bRetVal = true;
                                }
                                else		//TransactProcessorClass returned an error
                                {
                                    if (gbEMV)
                                    {
                                        // With gbEMV set, the same pending-batch message, beep and
                                        // tender reset as on the refund path precede the false
                                        // return.
                                        MessageBox.Show(Properties.Messages.txt_PendingBatch + "\n" + Properties.Messages.txt_RetrySettle, "ELVOTOR", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        Interaction.Beep();
                                        ResetTender(oTender);
                                        Global.ElvotorData.Close();
                                        return false;
                                    }
                                    return false;
                                }
                            }

                            // Disposed per tender, because a new ElvotorConfig is built for each
                            // card tender processed.
                            if (config != null)
                            {
                                config.Dispose(); config = null;
                            }
                        }
                    }
                }
                // After the loop, the shared data is closed if present and the accumulated result
                // is returned.
                if (Global.ElvotorData != null)
                {
                    Global.ElvotorData.Close();
                }
                return bRetVal;
            } //Try
            catch (Exception ex)
            {
                // Any exception, including a failed unboxing cast of a host property, is logged,
                // shown and reported as false.
                ElvoTorUtils.LogException(ex);
                MessageBox.Show(ex.Message);
                return false;
            }
		}
	}
}
