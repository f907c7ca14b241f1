/*
 * Holds one authorizer response as public string fields: result codes and descriptions, host time
 * and references, validation results, cardholder and balance data, EMV tags, sales and refund
 * totals, and inquiry values. All fields start null, and the clsWSResponseData constructor called
 * with true sets every one of them to an empty string.
 */
namespace PELNODEX.Authorizer.Framework.StreamFormats {
    using System;

    #region Internal
    /// <summary>
    /// A field added here is not covered by that empty-string initialization unless it is also
    /// assigned in clsWSResponseData; code that relies on non-null values would otherwise see null.
    /// </summary>
    public class clsPelnodexResponse {
        public String responseCode;
        public String responseCodeDescription;
        public String hostTime;
        public String hostDate;
        public String referenceNumber;
        public String authorizationNumber;
        public String systemTraceNumber;
        public String securityCodeValidation;
        public String zipCodeValidation;
        public String addressValidation;
        public String avsValidation;

        public String giftMessage;
        public String clientName;
        public String balanceAmount;
        public String confirmNumber;
        public String fraudScore;
        public String transactionId;
        public String invoice;
        public String detResponseCodeDescription;
        public String detResponseCode;
        public String taxDiscount;
        //emv 
        public String iccHostTags;
        public String cardHolderName;

        public String salesAmount;
        public String refundsAmount;
        public String salesTransactions;
        public String refundsTransactions;
        public String salesTax;
        public String salesTip;
        public String salesTaxDiscount;


        /// <summary>
        /// inquiryAmount1 to inquiryAmount8 are numbered slots with no type of their own, and
        /// inquiryCurrency1 and inquiryCurrency2 are separate strings stored beside them.
        /// </summary>
        public String inquiryType;
        public String inquiryCurrency1;
        public String inquiryCurrency2;
        public String inquiryMinPayDate;
        public String inquiryCashPayDate;
        public String inquiryAmount1;
        public String inquiryAmount2;
        public String inquiryAmount3;
        public String inquiryAmount4;
        public String inquiryAmount5;
        public String inquiryAmount6;
        public String inquiryAmount7;
        public String inquiryAmount8;
    }
    #endregion
}
