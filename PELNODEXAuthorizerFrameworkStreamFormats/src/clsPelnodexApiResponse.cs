/*
 * Splits a semicolon-separated response string by position into twenty public string fields. A
 * response shorter than 444 characters is rejected, and any exception during the split, such as
 * fewer than twenty fields, is caught. Both cases store the reason in errMessage and return false.
 * responseCode starts as "NA", so an unchanged code shows that no response has been parsed.
 */
using System;
using PELNODEX.Authorizer.Framework.Utility;
using PELNODEX.Authorizer.Framework.XmlOperator;

namespace PELNODEX.Authorizer.Framework.StreamFormats
{
    public class clsPelnodexApiResponse
    {
        public String response;
        public String responseCode;
        public String responseDesc;
        public String hostTime;
        public String hostDate;
        public String reference;
        public String authorization;
        public String systraceno;
        public String respSec;
        public String postalCodeValidation;
        public String addressValidation;
        public String avsValidation;
        public String creditAmount;
        public String refundAmount;
        public String creditTrans;
        public String refundTrans;
        public String clientName;
        public String freeTime;
        public String confirmNumber;
        public String giftMessage;
        public String procType;
        /// <summary>
        /// errMessage and procType are not set by the constructor and stay null until setResponse
        /// assigns them.
        /// </summary>
        public String errMessage;

        public clsPelnodexApiResponse()
        {
            responseCode = "NA";
            responseDesc = "";
            hostTime = "";
            hostDate = "";
            reference = "";
            authorization = "";
            systraceno = "";
            respSec = "";
            postalCodeValidation = "";
            addressValidation = "";
            avsValidation = "";
            creditAmount = "";
            refundAmount = "";
            creditTrans = "";
            refundTrans = "";
            clientName = "";
            freeTime = "";
            confirmNumber = "";
            giftMessage = "";
        }

        /// <summary>
        /// Fields are overwritten one at a time, so a response with too few fields leaves the
        /// earlier ones updated and the rest at their previous values.
        /// </summary>
        public Boolean setResponse(String resp)
        {
            Boolean bResult = true;
            
            try
            {

                response = resp;

                // The length check applies to the whole raw string, before splitting, so a long
                // response with too few separators still passes it and fails at indexing instead.
                if (stringFunctions.Str(response).Length >= 444)
                {
                    // Only indexes 0 to 19 are read; any extra fields are ignored.
                    String[] arrResp = response.Split(new char[1] { ';' });

                    responseCode = arrResp[0];
                    responseDesc = arrResp[1];
                    hostTime = arrResp[2];
                    hostDate = arrResp[3];
                    reference = arrResp[4];
                    authorization = arrResp[5];
                    systraceno = arrResp[6];
                    respSec = arrResp[7];
                    postalCodeValidation = arrResp[8];
                    addressValidation = arrResp[9];
                    avsValidation = arrResp[10];
                    creditAmount = arrResp[11];
                    refundAmount = arrResp[12];
                    creditTrans = arrResp[13];
                    refundTrans = arrResp[14];
                    clientName = arrResp[15];
                    freeTime = arrResp[16];
                    confirmNumber = arrResp[17];
                    giftMessage = arrResp[18];
                    procType = arrResp[19];
                }
                else
                {
                    errMessage = "Invalid response: " + stringFunctions.Str(response);
                    bResult = false;
                }

            }
            catch (Exception ex)
            {
                errMessage = ex.Message;
                bResult = false;
            }
            return bResult;
        }
    }//Class

}
