using System;

namespace SolveRo
{
    /// <summary>
    /// Full record of one card transaction: the brief record plus the card data and host answer that the
    /// authorization, the journal detail and the voucher need.
    /// </summary>
    public class ElvotorCompleteTransactionClass : ElvotorBriefTransactionClass
    {
        public String CardExpDate = "";
        public String CardName = "";
        public String sTRACK1 = "";
        public String sTRACK2 = "";
        public String sREFNO = "";
        public String sDiscountMessage = "";
        public String POSCONDCODE = "";
        public String EXTREFNO = "";
        public bool bShowAuthOnApproved;
    }
}
