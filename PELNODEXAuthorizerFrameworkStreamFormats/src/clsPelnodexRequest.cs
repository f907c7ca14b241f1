/*
 * Holds the data of one payment request as public string fields, grouped into regions for
 * semantics, device, message details, amounts, payment, request data, e-commerce, EMV, DALTALIN
 * transaction, time, user and encrypted tracks. There is no logic or validation: every field
 * starts null and holds whatever text the caller assigns.
 */
namespace PELNODEX.Authorizer.Framework.StreamFormats {
    using System;

    #region Internal
    /// <summary>
    /// Nothing in this class ties the set of fields that must be filled to transactionType; any
    /// combination can be left null.
    /// </summary>
    public class clsPelnodexRequest {
        #region Attributes Semantic Group															
        // Semantic Group		 																
        public String transactionType;
        #endregion
        #region Attributes Devices Configuration Group												
        // Devices Configuration Group																	
        public String terminalId;
        #endregion
        #region Attributes Message Details Group														
        // Message Details Group																		
        public String entryMode;
        /// <summary>
        /// accountNumber, expirationDate and the track strings are independent fields; nothing here
        /// requires one form of card data over another.
        /// </summary>
        public String accountNumber;
        public String expirationDate;
        public String track1;
        public String track2;
        public String track3;
        public String securityCodeEntry;
        public String securityCode;
        public String securityValidationResponse;
        public String avsEntry;
        public String postalCode;
        public String address;
        #endregion
        #region Attributes Amounts Group																
        // Amounts Group																				
        public String totalAmount;
        /// <summary>
        /// Amounts are strings, so the numeric format and decimal separator are whatever the caller
        /// writes; no arithmetic happens in this class.
        /// </summary>
        public String taxAmount;
        public String tipAmount;
        public String cashAmount;
        #endregion
        #region Attributes Payment Group															
        // Payment Group																				
        public String invoice;
        public String currency;
        public String paymentType;
        public String remittanceCode;
        public String clientId;
        public String pointsPlan;
        public String paymentPlan;
        public String paymentPlanTerm;
        public String pinEntry;
        public String pinBlock;
        public String debitAccountType;
        public String cashier;
        public String till;
        #endregion
        #region Attributes Request Data Group 														
        // Request Data Group																			
        public String phoneNumber;
        public String agreementType;
        public String magDeviceType;
        #endregion
        #region Attributes E-Commerce Group															
        // E-Commerce Group																				
        public String keyLabel;
        public String ECI;
        public String CAVV;
        public String XID;
        public String orderNumber;
        public String orderId;
        #endregion
        #region Attributes EMV Group																	
        // EMV Group													
        public String iccCommTags;
        public String serviceCode;
        public String applicationLabel;
        #endregion
        #region Attributes DALTALIN Transaction															
        // DALTALIN Transaction																				
        public String carrierId;        
        /// <summary>
        /// referenceNumber, authorizationNumber and systemTraceNumber share their names with fields
        /// in clsPelnodexResponse, as do transactionId and invoice.
        /// </summary>
        public String authorizationNumber;
        public String referenceNumber;
        public String systemTraceNumber;
        #endregion
        #region Attributes Time Transaction														
        // Time Transaction
        public String transactionId;
        /// <summary>
        /// Date and time are separate strings rather than a DateTime, so their format is set
        /// entirely by the code that fills them.
        /// </summary>
        public String localDate;
        public String localTime;
        #endregion
        #region Attributes Master Transaction															
        // Master Transaction
        public String userId;
        public String userlat;
        public String userlng;
        public String deviceUUID;
        #endregion
        #region Attributes Encrypted Tracks															
        /// <summary>
        /// KSN and trackData are kept apart from track1 to track3, so the encrypted-track region
        /// and the message-detail tracks are set independently.
        /// </summary>
        public String KSN;
        public String trackData;
        #endregion
    }// end class clsPelnodexRequest	    
    #endregion
}
