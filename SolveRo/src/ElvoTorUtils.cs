/*
 * Card-handling helpers for account masking, magnetic track 1 and 2 validation and parsing, and
 * lookups from month, transaction and response codes to localized text in Properties.Messages.
 * They also format amounts by a decimal-places setting, append to log files in the application
 * folder, and turn hex strings into characters. Both track parsers fill their masked-account
 * output through MaskAccount. The validators are separate calls, and parsing does not check the
 * format itself. The only shared state is the regex option used by both validators.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace SolveRo
{
    public static class ElvoTorUtils
    {
       /// <summary>
       /// Case-insensitive matching means the literal 'B' in the track 1 pattern also accepts a
       /// lowercase 'b'.
       /// </summary>
       private static RegexOptions ROptions = RegexOptions.IgnoreCase;
       
       /// <summary>
       /// This function masks a an account number with X's, shwoing the bin and the last 4 posistions.
       /// </summary>
        public static bool MaskCardAccount(string CardAccount, ref string MaskedAccount)
        {
            // Accounts of 12 or more characters keep the first six and last four, so
            // "1234567890123456" becomes "123456XXXXXXXX3456". That is 18 characters whatever the
            // input length. Shorter input keeps four and four, so "12345678" gives "1234XXXX5678".
            // Fewer than four characters makes Substring throw ArgumentOutOfRangeException.
            if (CardAccount.Length >= 12)
                MaskedAccount = CardAccount.Substring(0, 6) + "XXXXXXXX" + CardAccount.Substring(CardAccount.Length - 4, 4);
            else
                MaskedAccount = CardAccount.Substring(0, 4) + "XXXX" + CardAccount.Substring(CardAccount.Length - 4, 4);
            return true;
        }

        /// <summary>
        /// Same masking rule as MaskCardAccount, but it returns the result. Both track parsers call
        /// this one.
        /// </summary>
        public static string MaskAccount(string CardAccount)
        {
            if (CardAccount.Length >= 12)
                return CardAccount.Substring(0, 6) + "XXXXXXXX" + CardAccount.Substring(CardAccount.Length - 4, 4);
            else
                return CardAccount.Substring(0, 4) + "XXXX" + CardAccount.Substring(CardAccount.Length - 4, 4);
        }       
 
        

        /// <summary>
        /// Validates track 2. Use this after a PIN verify operation on the PinPad
        /// </summary>
        public static bool ValidateTrack2(string TrackData)
        {
            // 8 to 19
            if (Regex.IsMatch(TrackData, @";\d{8,19}=\d{7}\w*\?", ROptions))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Validates track1. Use this after a PIN verify operation on the PinPad
        /// </summary>
        public static bool ValidateTrack1(string TrackData)
        {
            // This pattern is anchored with ^ and $, so the whole string must match. It expects
            // '%B', 8 to 19 digits, '^', a 2 to 26 character name of word characters, spaces or
            // '/', '^', seven digits, optional word characters and a closing '?'.
            if (Regex.IsMatch( TrackData, @"^%B\d{8,19}\^[\w\s\/]{2,26}\^\d{7}\w*\?$",ROptions ))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Parse TRACK 1  and extract card number, expiration date and card name.
        /// </summary>
        public static bool ParseTrack1(string TrackData, ref string CardAccount, ref string CardExpDate, ref string CardName, ref string MaskedAccount)
        {
            // Parsing does not validate: it only splits on '^'. Three parts are account, name and
            // trailing data. Four parts means the name held another '^'. Any other count returns
            // false and leaves every ref argument as the caller passed it.
            string[] TrackParts = TrackData.Split('^');
            if (TrackParts.Length == 3)
            {
                CardAccount = "";
                CardExpDate = "";
                CardName = "";
                MaskedAccount = "";

                // TrimStart with a character array strips any run of leading '%' and 'B'
                // characters in any order, not the exact two-character prefix. So "%B1234" gives
                // "1234".
                CardAccount = TrackParts[0].TrimStart("%B".ToCharArray());
                CardName = TrackParts[1];  // Format: "Apellido1/Apellido2 Nombre  "
                // Padding with "0000" before taking four characters means a short field still
                // yields four: "25" becomes "2500", while a full field keeps only its first four
                // characters.
                CardExpDate = TrackParts[2] + "0000";
                CardExpDate = CardExpDate.Substring(0,4);                
                // A name with one slash is trimmed and swapped around it, so "SURNAME/GIVEN  "
                // becomes "GIVEN SURNAME". With two or more slashes, or no slash, the name stays
                // as read, including trailing spaces.
                if (CardName.IndexOf('/') != -1)
                {
                        TrackParts = CardName.TrimEnd(' ').Split('/');
                        if (TrackParts.Length == 2)                                
                            CardName = TrackParts[1] + ' ' + TrackParts[0];                    
                }
                MaskedAccount = ElvoTorUtils.MaskAccount(CardAccount);
                return true;
            }
            else if (TrackParts.Length == 4) //VISA Card Name has a similar format to Mastercard
            {
                CardAccount = "";
                CardExpDate = "";
                CardName = "";
                MaskedAccount = "";

                CardAccount = TrackParts[0].TrimStart("%B".ToCharArray());
                // The two name pieces are joined directly, so the '^' that split them is dropped
                // from CardName.
                CardName = TrackParts[1] + TrackParts[2]; // Format: "Apellido1/Apellido2 Nombre  "
                CardExpDate = TrackParts[3] + "0000";
                CardExpDate = CardExpDate.Substring(0, 4);
                if (CardName.IndexOf('/') != -1)
                {
                    TrackParts = CardName.TrimEnd(' ').Split('/');
                    if (TrackParts.Length == 2)
                        CardName = TrackParts[1] + ' ' + TrackParts[0];
                }
                MaskedAccount = ElvoTorUtils.MaskAccount(CardAccount);
                return true;
            }
            else
                return false;
        }
        
        /// <summary>
        /// Parse TRACK 2 and extract card number and expiration date.
        /// </summary>
        public static bool ParseTrack2(string TrackData, ref string CardAccount,ref string CardExpDate, ref string CardName, ref string MaskedAccount)
        {
            // Replacing 'D' with '=' lets either separator work. Any other 'D' or '=' anywhere in
            // the data gives more than two parts, and the method returns false. CardName is never
            // assigned here.
            string[] TrackParts = TrackData.Replace( 'D','=').Split('=');
            if (TrackParts.Length == 2)
            {
                // Only the leading ';' is removed. The trailing '?' stays in the second part but
                // falls outside the four characters kept for the expiry.
                CardAccount = TrackParts[0].TrimStart(';');
                CardExpDate = TrackParts[1] + "0000";
                CardExpDate = CardExpDate.Substring(0, 4);
                MaskedAccount = ElvoTorUtils.MaskAccount(CardAccount);
                return true;
            }
            else
               return false;
        }

        /// <summary>
        /// Returns a friendly name for months.
        /// </summary>
        public static string MonthName(string sMonth)
        {               
            // Only the first two characters are read, so "0125" returns January. A one-character
            // string makes Substring throw.
            switch (sMonth.Substring(0,2))
	        {
                case "01": return Properties.Messages.txt_Januanry;
                case "02": return Properties.Messages.txt_February;
		        case "03": return Properties.Messages.txt_March;
		        case "04": return Properties.Messages.txt_April;
                case "05": return Properties.Messages.txt_May;
		        case "06": return Properties.Messages.txt_June;
		        case "07": return Properties.Messages.txt_July;                
                case "08": return Properties.Messages.txt_August;
		        case "09": return Properties.Messages.txt_September;
		        case "10": return Properties.Messages.txt_October;
                case "11": return Properties.Messages.txt_November;
		        case "12": return Properties.Messages.txt_December;			
                default: return "???";
	        }
                    
        }

        public static string MonthName(int  nMonth)
        {
            // Values are zero-padded to two digits, so 3 becomes "03". Because only the first two
            // characters are read, 123 maps to December through "12", and 13 or -1 give "???".
            return MonthName(nMonth.ToString().PadLeft(2,'0'));
        }


        /// <summary>
        /// Returns a friendly name for transactions - Notice that this function needs the library
        /// for ELVOTOR Config.
        /// </summary>        
        public static string TransactionName(char sTTYPE,char sOriTTYPE, ref Configuration PWConfig)
        {
            // For 'W' the method calls itself with the original type and a blank, so ('W', 'S')
            // gives the void text, a space and the sale text. A nested 'W' falls through to the
            // unknown text with "[ ]". 'M' and 'Y' take their name from the configuration's
            // loyalty name, and 'N' and 'Q' both return the cash-back name.
            switch (sTTYPE)
            {
                case 'E': return Properties.Messages.txt_EchoTest;
                case 'S': return Properties.Messages.txt_Sale;
                case 'C': return Properties.Messages.txt_CashAdvance;
                case 'P': return Properties.Messages.txt_Payment;
                case 'W': return Properties.Messages.txt_Void + " " + TransactionName(sOriTTYPE,' ', ref PWConfig);
                case 'R': return Properties.Messages.txt_Reversal;
                case 'M': return  PWConfig.LoyaltyNAME;
                case 'N': return  PWConfig.CashBackNAME;
                case 'Q': return  PWConfig.CashBackNAME;
                case 'Y': return Properties.Messages.txt_Available + ' ' + PWConfig.LoyaltyNAME;
                case 'B': return Properties.Messages.txt_Available;
                default: return Properties.Messages.txt_UnknownTran + ":[" + sTTYPE+"]"; 
            }
        }

        

        /// <summary>
        /// Common response code description
        /// </summary>
        public static string RCodeFriendlyError(string sRCode, string sAutID, ref bool bAproved)
        {
            // Matching is exact and case-sensitive. bAproved is only ever set to true, for "00"
            // and "11", and never reset, so the caller's initial value survives every other code,
            // including "10". sAutID is appended only for "00".
            string ret = "";

            switch (sRCode )
            {
                case "00": ret = Properties.Messages.fe_Approved + " " + sAutID; bAproved = true;  break;
                case "01": ret = Properties.Messages.fe_CallIssuer; break;
                case "02": ret = Properties.Messages.fe_CallIssuer; break;
                case "03": ret = Properties.Messages.fe_InvalidMerchant; break;
                case "04": ret = Properties.Messages.fe_PickupCard; break;
                case "05": ret = Properties.Messages.fe_CallIssuer; break;
                case "06": ret = Properties.Messages.fe_IssuerError; break;
                case "07": ret = Properties.Messages.fe_PickupCard; break;
                case "10": ret = Properties.Messages.fe_PartialApproval; break;
                case "11": ret = Properties.Messages.fe_VipApproval; bAproved = true; break;
                case "12": ret = Properties.Messages.fe_InvalidTransaction; break;
                case "13": ret = Properties.Messages.fe_InvalidAmount; break;
                case "14": ret = Properties.Messages.fe_InvalidAccount; break;
                case "15": ret = Properties.Messages.fe_InvalidIssuer; break;
                case "19": ret = Properties.Messages.fe_RetryTransaction; break;
                case "21": ret = Properties.Messages.fe_NoActionTaken; break;
                case "25": ret = Properties.Messages.fe_NoRecordFound; break;
                case "28": ret = Properties.Messages.fe_TemprarylyUnavailable; break;
                case "41": ret = Properties.Messages.fe_LostCard; break;
                case "43": ret = Properties.Messages.fe_StolenCard; break;
                case "51": ret = Properties.Messages.fe_Declined; break;
                case "52": ret = Properties.Messages.fe_NoCheckAccount; break;
                case "53": ret = Properties.Messages.fe_NoSavingsAccount; break;
                case "54": ret = Properties.Messages.fe_ExpiredCard; break;
                case "55": ret = Properties.Messages.fe_IncorrectPin; break;
                case "57": ret = Properties.Messages.fe_TransNotAllowedCH; break;
                case "58": ret = Properties.Messages.fe_TransNotAllowedTerm; break;
                case "59": ret = Properties.Messages.fe_FraudSuspected; break;
                case "61": ret = Properties.Messages.fe_ActivityAmountExcedded; break;
                case "62": ret = Properties.Messages.fe_RestrictedCard; break;
                case "63": ret = Properties.Messages.fe_SecurityViolation; break;
                case "65": ret = Properties.Messages.fe_ActivityCountExcedded; break;
                case "75": ret = Properties.Messages.fe_MaxPinAttemps; break;
                case "76": ret = Properties.Messages.fe_NoPreviousMessage; break;
                case "77": ret = Properties.Messages.fe_SettlementError; break;
                case "82": ret = Properties.Messages.fe_CVVError; break;
                case "85": ret = Properties.Messages.fe_VerificationOK; break;
                case "89": ret = Properties.Messages.fe_InvalidMerchant; break;
                case "91": ret = Properties.Messages.fe_Timeout; break;
                case "92": ret = Properties.Messages.fe_NoRouteAvailable; break;
                case "96": ret = Properties.Messages.fe_SystemError; break;
                case "N7": ret = Properties.Messages.fe_CVV2Error; break;
                default: ret = Properties.Messages.de_Default; break;
            }
            return ret;
        }

        /// <summary>
        /// Format amount according to the DPP parmeter.
        /// </summary>
        public static string FormatAmount(double nAmount,int  DPP)
        {
            // The format string gets DPP decimal zeros, for example "{0:0.00}" for DPP = 2.
            string fstring = "";
            if (DPP > 0)
                fstring = "{0:0." + "".PadLeft(DPP, '0') + "}";
            else
                fstring = "{0:0}";                    
            
            // The multiplier is "1" right-padded with zeros to width 3 - DPP: 100 for DPP 0, 10
            // for DPP 1, and 1 for DPP 2 or 3. So 12.5 with DPP 2 gives "12.50", and with DPP 0
            // gives "1250". A DPP above 3 gives a negative width, and PadRight throws. Formatting
            // uses the current culture's decimal separator.
            return string.Format(fstring, nAmount * int.Parse("1".PadRight(3-DPP,'0')) );
        }


        /// <summary>
        /// Registra la excepcion en el log SOLVERO_Log.txt
        /// </summary>        
        public static void LogException(Exception ex)
        {            
            // Every exception inside this block is caught and discarded, so a logging failure
            // never reaches the caller. Only the given exception's own frames are written, not
            // those of its inner exceptions.
            try
            {                
                System.Diagnostics.StackTrace st;
                System.Diagnostics.StackFrame[] frames;

                st = new System.Diagnostics.StackTrace(ex, true);
                frames = st.GetFrames();

                // FileMode.Append creates the file when it is missing and otherwise writes at its
                // end.
                using (FileStream fs = new FileStream(Application.StartupPath + @"\SOLVERO_Log.txt", FileMode.Append, FileAccess.Write))
                {
                    StreamWriter sw = new StreamWriter(fs);
                    sw.WriteLine(">>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>");
                    sw.WriteLine(DateTime.Now + " - " + ex.Message + " - " + ex.Source);
                    foreach (System.Diagnostics.StackFrame sf in frames)
                    {                   
                        // Each frame becomes file:method(line,column). Without debug symbols the
                        // file name is empty and the numbers are 0.
                        sw.WriteLine("{0}:{1}({2},{3})", sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber(), sf.GetFileColumnNumber());
                    }
                    sw.WriteLine("*********************************************************************************************************************************************");
                    sw.Flush();
                    sw.Close();
                }
            }
            catch
            {
                
            }
        }

        
        /// <summary>
        /// Writes to the same file and uses the same separator lines as LogException, with a
        /// timestamp and the message but no stack frames. I/O errors are likewise swallowed.
        /// </summary>
        public static void LogMessage(string sMessage)
        {
            try
            {
                using (FileStream fs = new FileStream(Application.StartupPath + @"\SOLVERO_Log.txt", FileMode.Append, FileAccess.Write))
                {
                    StreamWriter sw = new StreamWriter(fs);
                    sw.WriteLine(">>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>");
                    sw.WriteLine(DateTime.Now + " - " + sMessage);                
                    sw.WriteLine("*********************************************************************************************************************************************");
                    sw.Flush();
                    sw.Close();
                }
            }
            catch
            {
            }   
        }
        

        /// <summary>
        /// Each call appends exactly the given text as one line. Failures are swallowed like in the
        /// other log methods.
        /// </summary>
        public static void LogPinpadMessage(string sMessage)
        {
            try
            {
                // This is a separate file from SOLVERO_Log.txt, written raw with no timestamp or
                // separator lines.
                using (FileStream fs = new FileStream(Application.StartupPath + @"\ELVOTORPINPAD_Log.txt", FileMode.Append, FileAccess.Write))
                {
                    StreamWriter sw = new StreamWriter(fs);
                    sw.WriteLine(sMessage);
                    sw.Flush();
                    sw.Close();
                }
            }
            catch
            {
            }
        }



        /// <summary>
        /// Reads the input two hex digits at a time, in either case, and the loop bound drops an
        /// odd final digit: "41424" gives "AB". A non-hex pair throws FormatException, which is not
        /// caught.
        /// </summary>
        public  static string HexString2Ascii(string hexString, bool bLowCharReplace = false)
        {

            StringBuilder sb = new StringBuilder();
            int ascii = 0;
            for (int i = 0; i <= hexString.Length - 2; i += 2)
            {
                // Convert.ToChar maps the byte value straight to a UTF-16 character, so 0x80 to
                // 0xFF become characters with those code points rather than being decoded by any
                // encoding.
                ascii = int.Parse(hexString.Substring(i, 2), System.Globalization.NumberStyles.HexNumber);

                if (bLowCharReplace)
                {
                    switch (ascii)
                    {
                        case 0x80:
                        case 0xe1:
                            // With bLowCharReplace set, 0x80 and 0xE1 come out as their original
                            // two hex digits in brackets, keeping the input's case, such as
                            // "[e1]".
                            sb.Append("[" + hexString.Substring(i, 2) + "]");
                            break;
                        default:
                            sb.Append(Convert.ToString(Convert.ToChar(ascii)));
                            break;
                    }
                }
                else
                    sb.Append(Convert.ToString(Convert.ToChar(ascii)));
                           
            }
            
            return sb.ToString();
        } 

    }
}
