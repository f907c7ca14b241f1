/*
 * Holds one transaction's data as public mutable fields with no behaviour, so every reader and
 * writer shares the same instance state directly. Text fields start empty and the two Char fields
 * start as a space, so unset values are never null, while numeric and bool fields start at zero or
 * false.
 */
using System;

namespace SolveRo
{
    public class ElvotorBriefTransactionClass
    {
        public String CardAccount = "";
        public String MaskedCardAccount = "";
        public Char sTTYPE = ' ';
        public Char sOriTTYPE = ' ';
        public String sINVOICE = "";
        public String sAUTID = "";
        public String sRCODE = "";
        public String ACCOUNTNUMBER = "";
        public String DACCOUNTNUMBER = "";
        public double nAmount;
        public double nTipAmount;
        public double nTaxAmount;
        public double nOriTaxAmount;
        public double nTaxDiscount;
        public double nTaxAmount2;
        public double nTaxAmount3;
        public String sLDATE = "";
        public String sLTIME = "";
        public double nCashBackAmount;
        public double nDiscountAmount;
        public int JournalSequency;
        public int JournalOriSequency;
        public String sBatchNo = "";
        public String sTransStatus = "";
        public bool bNotResp = false;
        public bool bAproved = false;
        public int AQID = 0;
        public int ISID = 0;
        public int CRID = 0;
        public String sEntry = "";
        /// <summary>
        /// These three references start null, and nothing here keeps them matched with AQID, ISID
        /// and CRID, which start at 0.
        /// </summary>
        public AcquirerRecord AQPtr;
        public IssuerRecord ISPtr;
        public CardRecord CRPtr;
    }
}
