using System;
using System.Xml.Serialization;

namespace SolveRo
{
    /// <summary>
    /// The terminal's configuration record: its acquirers (with the address of each authorization host),
    /// enabled transactions, amounts and printing, security levels and passwords. ElvotorConfig reads it
    /// from the terminal's configuration file.
    /// </summary>
    [Serializable()]
    public class Configuration
    {
        public AcquirerRecord[] Acquirers = new AcquirerRecord[0];

        /// <summary>Transaction types the terminal offers: S sale, C cash, P payment, M loyalty, Y loyalty
        /// balance, Q cash back, N cash back points, R reprint, W void (for GenericRetail).</summary>
        public string EnabledTransaction = "";
        public int DPP = 2;
        public int LoyaltyDPP = 0;
        public int CashBackDPP = 2;
        public string CurrencySymbol = "";
        public int CurrencyCode;
        public string LoyaltyNAME = "";
        public string CashBackNAME = "";

        public bool TAX1;
        public bool TAX2;
        public bool TIP;
        public bool AllowTaxOverRide;
        public bool PreloadTax;
        public bool EarlyAmountEntry;
        public bool ConfirmCHData;
        public bool ShowAuthOnApproved;
        public double CBMIN;
        public double CBMAX;
        public double CBSTEP;

        public string HEADER1 = "";
        public string HEADER2 = "";
        public string HEADER3 = "";
        public string SIGNATUREDISC1 = "";
        public string SIGNATUREDISC2 = "";
        public string SIGNATUREDISC3 = "";
        /// <summary>WINDOWS (a Windows printer by name), OPOS or OPOSSERIAL (a printer on a serial port).</summary>
        public string PrinterType = "";
        public string PrinterName = "";
        /// <summary>ESCPOS or STAR.</summary>
        public string PrinterEmulation = "";
        public int TcpEmvPort = -1;
        public string RMSVersion = "";

        public string MerchantPassword = "";
        public string AdminPassword = "";
        public string BatchSecurityLevels = "";
        public string SalesSecurityLevels = "";
        public string CashSecurityLevels = "";
        public string LoyaltySecurityLevels = "";
        public string ReportsSecurityLevels = "";
        public string VoidSecurityLevels = "";

        [XmlIgnore]
        public ElvotorConfig ParentConfig;
    }
}
