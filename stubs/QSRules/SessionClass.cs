// Stand-in for the host point-of-sale program's session object (COM ProgID "QSRules.SessionClass") that
// SolveRo's HookPOSMain and Retail reach through InvokeMember: the store, the register with its OPOS receipt
// printer, the cashier and the open sale with its tenders. It holds what a host would hold in memory and
// records on a tender the card data SolveRo hands back (ValidateCreditCardInfo), or clears it (Reset).
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using OposPOSPrinter;

namespace QSRules
{
    [ProgId("QSRules.SessionClass")]
    public class SessionClass
    {
        public StoreConfiguration Configuration { get; } = new StoreConfiguration();
        public RegisterClass Register { get; } = new RegisterClass();
        public CashierClass Cashier { get; } = new CashierClass();
        public TransactionClass Transaction { get; } = new TransactionClass();
    }

    public class StoreConfiguration
    {
        public int StoreID { get; set; }
    }

    public class CashierClass
    {
        public short SecurityLevel { get; set; }
    }

    public class RegisterClass
    {
        public int Number { get; set; }
        public ReceiptPrinterClass ReceiptPrinter { get; } = new ReceiptPrinterClass();
    }

    public class ReceiptPrinterClass
    {
        /// <summary>The OPOS control object of the register's receipt printer, opened by the host.</summary>
        public OPOSPOSPrinterClass CO { get; } = new OPOSPOSPrinterClass();

        public ReceiptPrinterClass()
        {
            CO.Open("HostReceiptPrinter");
        }
    }

    public class TransactionClass
    {
        public decimal Total { get; set; }
        public decimal SalesTax { get; set; }
        public TendersClass Tenders { get; } = new TendersClass();
    }

    public class TendersClass
    {
        private readonly List<TenderClass> Items = new List<TenderClass>();

        public int Count { get { return Items.Count; } }

        /// <summary>Tenders are numbered from 1.</summary>
        [IndexerName("Element")]
        public TenderClass this[int Index] { get { return Items[Index - 1]; } }

        public TenderClass Add(short ScanCode, decimal AmountIn)
        {
            TenderClass tender = new TenderClass();
            tender.Descriptor.ScanCode = ScanCode;
            tender.AmountIn = AmountIn;
            Items.Add(tender);
            return tender;
        }
    }

    public class TenderDescriptor
    {
        public short ScanCode { get; set; }
    }

    public class TenderClass
    {
        public TenderDescriptor Descriptor { get; } = new TenderDescriptor();
        public decimal AmountIn { get; set; }
        public decimal AmountOut { get; set; }
        public string AccountNumber { get; set; } = "";
        public string Track1 { get; set; } = "";
        public string Track2 { get; set; } = "";
        public string ApprovalCode { get; set; }
        public string CardHolder { get; set; } = "";
        public string ExpirationDate { get; set; } = "";

        public void Reset()
        {
            AccountNumber = "";
            Track1 = "";
            Track2 = "";
            ApprovalCode = null;
            CardHolder = "";
            ExpirationDate = "";
        }

        public void ValidateCreditCardInfo(string Holder, string Account, string Expiration, string Reserved1, string Approval, string Track1Data, string Track2Data)
        {
            CardHolder = Holder;
            AccountNumber = Account;
            ExpirationDate = Expiration;
            ApprovalCode = Approval;
            Track1 = Track1Data;
            Track2 = Track2Data;
        }

        public void ValidateCreditCardInfo(string Holder, string Account, string Expiration, string Reserved1, string Approval, string Reserved2, string Track1Data, string Track2Data, object Reserved3)
        {
            ValidateCreditCardInfo(Holder, Account, Expiration, Reserved1, Approval, Track1Data, Track2Data);
        }
    }
}
