using PELNODEX.Authorizer.Framework.Entity;
using PELNODEX.Authorizer.Framework.Enums;
namespace PELNODEX.Authorizer.Framework.StreamFormats
{
    /// <summary>
    /// Request record for the terminal web service; all fields come from clsPelnodexRequest, and
    /// this class only adds a way to start them all empty.
    /// </summary>
    public class clsWSRequestData : clsPelnodexRequest
    {
        /// <summary>
        /// Leaves every inherited field at whatever clsPelnodexRequest gives it, so fields not set
        /// later may stay null.
        /// </summary>
        public clsWSRequestData()
        { }

        /// <summary>
        /// The bool argument is never read; calling this overload, with true or false, is what
        /// makes every field start as an empty string instead of null.
        /// </summary>
        public clsWSRequestData(bool intance)
        {         
            // Each assignment below sets one inherited field to empty; a field added to
            // clsPelnodexRequest but not listed here keeps its default in this overload.
            this.transactionType = "";
            this.terminalId = "";
            this.entryMode = "";
            this.accountNumber = "";
            this.expirationDate = "";
            this.track1 = "";
            this.track2 = "";
            this.track3 = "";
            this.securityCodeEntry = "";
            this.securityCode = "";
            this.securityValidationResponse = "";
            this.avsEntry = "";
            this.postalCode = "";
            this.address = "";
            this.totalAmount = "";
            this.taxAmount = "";
            this.tipAmount = "";
            this.cashAmount = "";
            this.invoice = "";
            this.currency = "";
            this.paymentType = "";
            this.remittanceCode = "";
            this.clientId = "";
            this.pointsPlan = "";
            this.paymentPlan = "";
            this.paymentPlanTerm = "";
            this.pinEntry = "";
            this.pinBlock = "";
            this.debitAccountType = "";
            this.cashier = "";
            this.till = "";
            this.phoneNumber = "";
            this.agreementType = "";
            this.magDeviceType = "";
            this.keyLabel = "";
            this.ECI = "";
            this.CAVV = "";
            this.XID = "";
            this.orderNumber = "";
            this.orderId = "";
            this.iccCommTags = "";
            this.serviceCode = "";
            this.applicationLabel = "";
            this.carrierId = "";
            this.authorizationNumber = "";
            this.referenceNumber = "";
            this.systemTraceNumber = "";
            this.transactionId = "";
            this.localDate = "";
            this.localTime = "";
            this.userId = "";
            this.userlat = "";
            this.userlng = "";
            this.deviceUUID = "";
            this.KSN = "";
            this.trackData = "";
        }
    }
}
