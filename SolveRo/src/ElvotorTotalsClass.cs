/*
 * Collects totals as public mutable fields with no behaviour: most names ending in A are doubles
 * paired with a same-stem int ending in C, followed by batch, response and terminal text.
 */
using System;

namespace SolveRo
{
    public class ElvotorTotalsClass
    {
        public double ACREFUNDA;
        public int ACREFUNDC;
        public double ACSALESA;
        public int ACSALESC;
        public double CCCASHA;
        public int CCCASHC;
        public double CCREFUNDA;
        public int CCREFUNDC;
        public double CCSALESA;
        public int CCSALESC;
        public double CCLOYALTYA;
        public int CCLOYALTYC;
        /// <summary>
        /// The tax and tip totals have no int count beside them, unlike the A/C pairs.
        /// </summary>
        public double CCSALESTAX;
        public double CCSALESTAX2;
        public double CCSALESTIP;
        public double DCREFUNDA;
        public int DCREFUNDC;
        public double DCSALESA;
        public int DCSALESC;
        public double VDSALESA;
        public int VDSALESC;
        public double VDREFUNDA;
        public int VDREFUNDC;
        public double DCPAYMENTA;
        public int DCPAYMENTC;
        public double VDPAYMENTA;
        public int VDPAYMENTC;
        public double DCLOYALTYA;
        public int DCLOYALTYC;
        public double VDLOYALTYA;
        public int VDLOYALTYC;
        public double DCCASHBACKA;
        public int DCCASHBACKC;
        public double VDCASHBACKA;
        public int VDCASHBACKC;
        /// <summary>
        /// TranCount is a separate field; nothing here sums the C counts into it.
        /// </summary>
        public int TranCount;
        public String BATCH = "";
        /// <summary>
        /// Stays Guid.Empty until some caller assigns it.
        /// </summary>
        public Guid UID;
        public String RRN = "";
        public String RCode = "";
        public Boolean bApproved;
        public String AutID = "";
        public String Trace = "";
        public String sNII = "";
        public String sTERID = "";
        public String sMERID = "";
        /// <summary>
        /// BATCH and sBatchNo are independent strings, both starting empty; setting one does not
        /// change the other.
        /// </summary>
        public String sBatchNo = "";
    }
}
