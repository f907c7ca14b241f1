/*
 * Parses framed text requests of the form SOH, header, STX, body, ETX, checksum, EOT into public
 * fields, and builds framed replies in the same layout. setData reads the workstation number and
 * interface name from the header, then the sequence number, retry flag and message id from the
 * body. It then fills the request fields according to the message id, builds a masked copy of the
 * input, sets the entry mode and picks the terminal id from configuration. The reply builders
 * reuse the parsed sequence, retry, workstation and interface values, so setData must run before
 * them. formatOutStream wraps each reply body and stores the framed result in outStream, which
 * getOutData returns.
 */
using System;
using System.Text;
using PELNODEX.Authorizer.Framework.Utility;
using PELNODEX.Authorizer.Framework.XmlOperator;

namespace PELNODEX.Authorizer.Framework.StreamFormats
{
    public class clsMicrosCaPMSStream
    {
        public string inStream;
        public string maskInStream;
        public string outStream;
        public string termId;
        public int entryMode;
        public string workStationNumber;
        public string interfaceName;
        public string inRetry;
        /// <summary>
        /// Six characters taken from the first body field, such as CA_REQ, BX_REQ or ET_REQ, and
        /// set to ET_REQ when the body is empty.
        /// </summary>
        public string inMessageId;
        public string inSecuenceNumber;
        public string inMerchantId;
        public int inCardInfoFormat;
        public string inTrack2CardInfo;
        public string inGuestName;
        public string inAccountNumber;
        public string inExpirationDate;
        public string inIssueNumber;
        public string inStartDate;
        public double inAmount;
        public string inRevenueCenter;
        public string inGuestCheckNumber;
        public string inAuthorizationDate;
        public string inAuthorizationTime;
        public string inRevenueCenterType;
        public int inTransactionType;
        public double inTipAmount;
        public string inPaymentDate;
        public string inPaymentTime;
        public int inAuthCount;
        public int in1stAuthType;
        public string in1stAuthCode;
        public double in1stAuthAmount;
        public string in1stAuthDiscData;
        public int in2ndAuthType;
        public string in2ndAuthCode;
        public double in2ndAuthAmount;
        public string in2ndAuthDiscData;
        public string inEmployeeNumber;
        /// <summary>
        /// Reply status sent back: 1 approved, 3 for response codes 01 or 02, 2 otherwise, and 2
        /// until a reply builder sets it.
        /// </summary>
        public int outStatus;
        public string outAuthorizationCode;
        public string outMessage;
        public string outPMSDiscData;

        public const char ACK = (char)6;
        public const char NAK = (char)21;
        public const char SOH = (char)1;
        public const char EOT = (char)4;
        public const char STX = (char)2;
        public const char ETX = (char)3;
        public const char FS = (char)28;

        public clsMicrosCaPMSStream()
        {
            termId = "";
            entryMode = 1;
            inStream = "";
            outStream = "";
            workStationNumber = "";
            interfaceName = "";

            // A single space, so a reply built without a parsed request still carries its
            // one-character retry position.
            inRetry = " ";               //String   
            inMessageId = "";            //String   
            inSecuenceNumber = "";       //String    
            inMerchantId = "";           //String   
            inCardInfoFormat = 0;        //Integer   
            inTrack2CardInfo = "";       //String    
            inGuestName = "";            //String     
            inAccountNumber = "";        //String     
            inExpirationDate = "";       //String    
            inIssueNumber = "";          //String    
            inStartDate = "";            //String    
            inAmount = 0.0;              //Double    
            inRevenueCenter = "";        //String    
            inGuestCheckNumber = "";     //String     
            inAuthorizationDate = "";    //String   
            inAuthorizationTime = "";    //String   
            inRevenueCenterType = "";    //String         
            inTransactionType = 0;       //Integer   
            inTipAmount = 0.0;           //Double  
            inPaymentDate = "";          //String    
            inPaymentTime = "";          //String  
            inAuthCount = 0;             //Integer   
            in1stAuthType = 0;           //Integer   
            in1stAuthCode = "";          //String    
            in1stAuthAmount = 0.0;       //Double    
            in1stAuthDiscData = "";      //String    
            in2ndAuthType = 0;           //Integer  
            in2ndAuthCode = "";          //String    
            in2ndAuthAmount = 0.0;       //Double    
            in2ndAuthDiscData = "";      //String    
            inEmployeeNumber = "";       //String     

            outStatus = 2;               //Integer    
            outAuthorizationCode = "";   //String    
            outMessage = "";             //String    
            outPMSDiscData = "";         //String    
        }

        /// <summary>
        /// Returns true once the header and body parse; any exception, such as too few fields or a
        /// missing separator, is swallowed and returns false, and fields set before the failure
        /// keep their new values.
        /// </summary>
        public bool setData(String data)
        {
            String tmpStXData = "";
            String tmpStatus = "";
            String tmpAccount;
            int startPos = 1;
            int endPos = 1;
            String tmpData = "";
            String[] arrStr = null;
            int pos;
            bool bRet = false;

            try
            {
                // Because && binds tighter than ||, the data is accepted either when it starts
                // with SOH, ends with EOT and contains STX, or when it contains ETX anywhere. An
                // empty string throws at data[0] and the catch returns false.
                if (data[0] == 0x01 && data[data.Length - 1] == 0x04 && data.IndexOf(STX) >= 0 || data.IndexOf(ETX) >= 0)
                {
                    inStream = data;

                    // Work Station Adn Interface Name
                    endPos = inStream.IndexOf(STX, 1);
                    // The header is the text between the leading byte at index 0 and the first
                    // STX.
                    tmpData = inStream.Substring(startPos, endPos - startPos);

                    // An 18-character header is a 2-character workstation plus a 16-character
                    // interface name, so the body starts at 1 + 18 + 1 = 20, just past STX.
                    // Otherwise the workstation takes 9 characters and the body is read from 27,
                    // which falls just past STX only when the header is 25 characters (9 + 16).
                    if (tmpData.Length == 18)
                    {
                        startPos = 20;
                        workStationNumber = tmpData.Substring(0, 2);
                        interfaceName = tmpData.Substring(2).Trim();
                    }
                    else
                    {
                        startPos = 27;
                        workStationNumber = tmpData.Substring(0, 9);
                        interfaceName = tmpData.Substring(9).Trim();
                    }

                    endPos = inStream.IndexOf(ETX, startPos);
                    // The first field of the body carries the sequence number, retry flag and
                    // message id. For example, "12 CA_REQ" gives sequence "12", retry " " and id
                    // "CA_REQ".
                    tmpData = inStream.Substring(startPos, endPos - startPos);
                    if (tmpData.Length > 0)
                    {
                        arrStr = tmpData.Split(new char[1] { FS });
                        tmpData = arrStr[0];
                        inSecuenceNumber = tmpData.Substring(0, 2);
                        inRetry = tmpData.Substring(2, 1);
                        inMessageId = tmpData.Substring(3, 6);
                    }
                    else
                        inMessageId = "ET_REQ";

                    // With pos at 1, CA_REQ reads from index 2 because of the pre-increment,
                    // skipping arrStr[1], while BX_REQ reads its merchant id from arrStr[1]
                    // itself.
                    pos = 1;
                    
                    switch (inMessageId)
                    {
                        case "CA_REQ":       //Pago con Tarjeta
                            inMerchantId = arrStr[++pos];
                            stringFunctions.stringToInt(arrStr[++pos], out inCardInfoFormat);
                            inTrack2CardInfo = arrStr[++pos];
                            inGuestName = arrStr[++pos];
                            inAccountNumber = arrStr[++pos];
                            inExpirationDate = arrStr[++pos];
                            // Swaps the two halves of a four-character date, so "2512" becomes
                            // "1225"; any other length is kept as sent.
                            if (inExpirationDate.Length == 4)
                                inExpirationDate = inExpirationDate.Substring(2, 2) + inExpirationDate.Substring(0, 2);

                            // The issue number and start date fields are present only for card
                            // format 4; for other formats every later field sits two positions
                            // earlier.
                            if (inCardInfoFormat == 4) // CA_REQ siempre envia estos datos vacios
                            {
                                inIssueNumber = arrStr[++pos];       //String    
                                inStartDate = arrStr[++pos];         //String    
                            }

                            inAmount = stringFunctions.stringToDouble(arrStr[++pos]);
                            inRevenueCenter = arrStr[++pos].Trim();
                            break;

                        // A message id not matched by any case reads no fields past the first, yet
                        // setData still returns true.
                        case "BX_REQ":        //Batch Close
                            inMerchantId = arrStr[pos];
                            inRevenueCenterType = arrStr[++pos];
                            stringFunctions.stringToInt(arrStr[++pos], out inTransactionType);
                            stringFunctions.stringToInt(arrStr[++pos], out inCardInfoFormat);
                            inTrack2CardInfo = arrStr[++pos];
                            inGuestName = arrStr[++pos];
                            inAccountNumber = arrStr[++pos];
                            inExpirationDate = arrStr[++pos];
                            if (inExpirationDate.Length == 4)
                                inExpirationDate = inExpirationDate.Substring(2, 2) + inExpirationDate.Substring(0, 2);

                            if (inCardInfoFormat == 4)      // BX_REQ siempre envia estos datos vacios
                            {
                                inIssueNumber = arrStr[++pos];
                                inStartDate = arrStr[++pos];
                            }

                            stringFunctions.stringToDouble(arrStr[++pos], out inAmount);
                            stringFunctions.stringToDouble(arrStr[++pos], out inTipAmount);

                            inPaymentDate = arrStr[++pos];
                            inPaymentTime = arrStr[++pos];
                            stringFunctions.stringToInt(arrStr[++pos], out inAuthCount);

                            // The invert_auth setting is read on each call. When it is Y and more
                            // than one authorization is reported, the first authorization block in
                            // the message fills the 2nd fields and the following block fills the
                            // 1st fields.
                            if (inAuthCount > 1 && clsXmlDocument.getSingleParam("micros_capms_if","invert_auth","N") == "Y")
                            {
                                stringFunctions.stringToInt(arrStr[++pos], out in2ndAuthType);
                                in2ndAuthCode = arrStr[++pos];
                                stringFunctions.stringToDouble(arrStr[++pos], out in2ndAuthAmount);
                                in2ndAuthDiscData = arrStr[++pos];

                                stringFunctions.stringToInt(arrStr[++pos], out in1stAuthType);
                                in1stAuthCode = arrStr[++pos];
                                stringFunctions.stringToDouble(arrStr[++pos], out in1stAuthAmount);
                                in1stAuthDiscData = arrStr[++pos];
                            }
                            else
                            {
                                stringFunctions.stringToInt(arrStr[++pos], out in1stAuthType);
                                in1stAuthCode = arrStr[++pos];
                                stringFunctions.stringToDouble(arrStr[++pos], out in1stAuthAmount);
                                in1stAuthDiscData = arrStr[++pos];

                                stringFunctions.stringToInt(arrStr[++pos], out in2ndAuthType);
                                in2ndAuthCode = arrStr[++pos];
                                stringFunctions.stringToDouble(arrStr[++pos], out in2ndAuthAmount);
                                in2ndAuthDiscData = arrStr[++pos];
                            }

                            inGuestCheckNumber = arrStr[++pos];
                            inEmployeeNumber = arrStr[++pos];
                            inRevenueCenter = arrStr[++pos];
                            break;

                        case "ET_REQ":      // Keep Alive message
                            // The keep-alive reply is the request echoed back unchanged.
                            outStream = inStream;
                            break;
                    }

                    // maskStream runs before setEntryMode, so the account number is masked using
                    // the value sent in the message rather than the one setEntryMode later derives
                    // from track 2.
                    maskStream();
                    setEntryMode();
                    setTerminalId();

                    bRet = true;
                }

            }
            catch (Exception)
            {
            }
            return bRet;
        }

        /// <summary>
        /// Builds a reply whose id is the first two characters of the request id plus "_RSP", so
        /// BX_REQ gives BX_RSP. The description comes from outMessage, which must already be set.
        /// </summary>
        public void setBatchRSP(String result, String count, String amount)
        {
             //BX_RSP;<RESULT>;<COUNT>;<AMOUNT>;<DESC>
            StringBuilder sb = new StringBuilder();
            sb.Append(inSecuenceNumber);
            sb.Append(inRetry);
            sb.Append(inMessageId.Substring(0,2) + "_RSP");
            sb.Append(FS);
            sb.Append(result);
            sb.Append(FS);
            sb.Append(count);
            sb.Append(FS);
            sb.Append(amount);
            sb.Append(FS);
            sb.Append(outMessage.Trim());
            formatOutStream(sb);
        }

        /// <summary>
        /// Codes 00 and 08 approve and store the authorization number. Otherwise
        /// outAuthorizationCode keeps its earlier value, which is empty on a fresh instance.
        /// </summary>
        public void setCA_RSP(String rspCode, String rspDesc, String authNumber, String transID)
        {
            if (rspCode == "00" || rspCode == "08")
            {
                outStatus = 1;
                outAuthorizationCode = authNumber;
            }
            else if (rspCode == "01" || rspCode == "02")
                outStatus = 3;
            else
                outStatus = 2;

            outMessage = rspDesc;
            outPMSDiscData = transID;

            StringBuilder sb = new StringBuilder();
            sb.Append(inSecuenceNumber);
            sb.Append(inRetry);
            sb.Append("CA_RSP");
            sb.Append(FS);
            // The sequence number appears twice: once in the leading position and again as the
            // first FS-separated field.
            sb.Append(inSecuenceNumber);
            sb.Append(FS);
            sb.Append(outStatus.ToString());
            sb.Append(FS);
            sb.Append(outAuthorizationCode);
            sb.Append(FS);
            sb.Append(outMessage.Trim());
            sb.Append(FS);
            sb.Append(outPMSDiscData);
            formatOutStream(sb);
        }

        /// <summary>
        /// On success outMessage is left as it was, so any earlier text is still sent.
        /// </summary>
        public void setBX_RSP(String rspCode, String rspDesc)
        {
            if (rspCode == "00")
                outStatus = 1;
            else
            {
                outStatus = 2;
                outMessage = rspDesc;
            }
            
            StringBuilder sb = new StringBuilder();
            sb.Append(inSecuenceNumber);
            sb.Append(inRetry);
            sb.Append("BX_RSP");
            sb.Append(FS);
            sb.Append(outStatus);
            sb.Append(FS);
            sb.Append(outMessage.Trim());
            formatOutStream(sb);
        }

        public String getOutData()
        {
            return outStream;
        }

        public String getACK()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(ACK);
            return sb.ToString();
        }

        public String getNAK()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(NAK);
            return sb.ToString();
        }

        /// <summary>
        /// Only disc data exactly 27 characters long yields a value. The first 20 characters are
        /// returned here and characters 21 to 26 by getPELNODEXStan, while the character at index
        /// 20 is returned by neither. Any other length gives an empty string.
        /// </summary>
        public String getPELNODEXTransId(bool secondAuth)
        {
            String sRet = "";

            if (secondAuth)
            {
                if (in2ndAuthDiscData.Length == 27)
                    sRet = in2ndAuthDiscData.Substring(0, 20);
            }
            else
            {
                if (in1stAuthDiscData.Length == 27)
                    sRet = in1stAuthDiscData.Substring(0, 20);
            }

            return sRet;
        }

        public String getPELNODEXStan(bool secondAuth)
        {
            String sRet = "";

            if (secondAuth)
            {
                if (in2ndAuthDiscData.Length == 27)
                    sRet = in2ndAuthDiscData.Substring(21, 6);
            }
            else
            {
                if (in1stAuthDiscData.Length == 27)
                    sRet = in1stAuthDiscData.Substring(21, 6);
            }

            return sRet;
        }

        /// <summary>
        /// The masked copy swaps the sensitive values inside the whole raw stream through string
        /// replacement, so every occurrence of each value is masked, not only the field itself.
        /// </summary>
        private void maskStream()
        {
            maskInStream = inStream;

            if (inTrack2CardInfo.Trim().Length > 0)
                maskInStream = maskInStream.Replace(inTrack2CardInfo, dataValidations.maskTrack2(inTrack2CardInfo.Replace('=', 'd'), 'X', true, 1).Replace('D', '='));

            if (inGuestName.Trim().Length > 0)
                maskInStream = maskInStream.Replace(inGuestName, new string('X', inGuestName.Length));

            if (inAccountNumber.Trim().Length > 0)
                maskInStream = maskInStream.Replace(inAccountNumber, dataValidations.maskCard(inAccountNumber, 1, 4, 'X'));
        }

        /// <summary>
        /// The checksum covers the workstation number through ETX inclusive but not SOH, and it is
        /// placed between ETX and EOT.
        /// </summary>
        private void formatOutStream(StringBuilder buffer)
        {
            StringBuilder sb = new StringBuilder();
            StringBuilder sbTrailer = new StringBuilder();
            
            sbTrailer.Append(workStationNumber);
                
            // The interface name is formatted to 16 characters with spaces, matching the
            // 16-character name the parser expects in an 18-character header.
            sbTrailer.Append(stringFunctions.formatString(interfaceName, 16, ' ', TextAlignement.Left)); 
            sbTrailer.Append(STX);
            sbTrailer.Append(buffer);
            sbTrailer.Append(ETX);
            sbTrailer.Append(getCheckSum(sbTrailer.ToString()));

            sb.Append(SOH);
            sb.Append(sbTrailer);
            sb.Append(EOT);
            outStream = sb.ToString();
            sb = null;
            sbTrailer = null;
        }

        /// <summary>
        /// Adds up the character codes and keeps the last four uppercase hex digits, zero-padded.
        /// For "AB", 65 + 66 = 131 = 0x83, which gives "0083"; a sum of 70000 = 0x11170 gives
        /// "1170", because higher digits are dropped.
        /// </summary>
        private String getCheckSum(String buffer)
        {
            int i = 0, j = 0;
            String sRet = null;

            for (i = 0, j = 0; j < buffer.Length; j++)
            {
                i = i + System.Convert.ToChar(buffer.Substring(j, 1));
            }

            sRet = "0000" + i.ToString("X2");
            return (sRet.Substring(sRet.Length - 4));
        }

        private void setTerminalId()
        {
            // Terminal type D, the default, takes terminal_id from configuration, and M uses the
            // parsed merchant id. Any other value leaves termId unchanged, which is empty on a
            // fresh instance.
            String tagName = clsXmlDocument.getSingleParam("micros_capms_if","terminal_type","D");
            switch (tagName)
            {  
                case "D":
                    termId = clsXmlDocument.getSingleParam("micros_capms_if", "terminal_id", "");
                    break;
                case "M":
                    termId = this.inMerchantId;
                    break;
                default:
                    break;
            }
               
            return;             
        }

        private void setEntryMode()
        {
            // Card formats 1 and 2 are treated as swiped: the account is the track 2 text from
            // index 1 up to '=', and the expiry is the four characters after it. For example,
            // ";4111111111111111=2512..." gives "4111111111111111" and "2512", with no half swap.
            // Track data without '=' throws here, and setData then returns false.
            entryMode = 1;

            //Por defecto se envia el PAN

            //Si es Swipe
            if (inCardInfoFormat == 1 || inCardInfoFormat == 2)
            {
                entryMode = 2;
                int index = inTrack2CardInfo.IndexOf('=');
                inAccountNumber = inTrack2CardInfo.Substring(1, index - 1);
                inExpirationDate = inTrack2CardInfo.Substring(index + 1, 4);
            }
        }
    }//Class
}
