// Stand-in for the outside PIN pad library PinPad.Common: the universal PIN pad driver and the card data
// it hands back. No PIN pad is fitted here: the driver opens no device and every read answers that no
// key or card came from the pad (KeyError), so SolveRo's own code takes its no-pinpad paths.
namespace PinPad.Common
{
    public class PinpadDataClass
    {
        public bool EMVTrans;
        public string Track1 = "";
        public string Track2 = "";
        public string PAN = "";
        public string ExpirationDate = "";
        public string CardHolderName = "";
    }

    public class UniversalPinPad
    {
        public enum PinPadProcessStatus { READY, Captured, Cancel, KeyError }

        public enum PinPadType { NONE }

        public enum TransactionType { SALE }

        protected PinPadType Type;
        protected string PortName;
        private bool bOpen;

        public UniversalPinPad(PinPadType _Type, string _PortName)
        {
            Type = _Type;
            PortName = _PortName ?? "";
        }

        /// <summary>Opens the pad on its port; with no pad type or port there is nothing to open.</summary>
        public bool Open()
        {
            bOpen = Type != PinPadType.NONE && PortName != "";
            return bOpen;
        }

        public void Reset()
        {
        }

        public PinPadProcessStatus GetCardData(ref PinpadDataClass Data)
        {
            return bOpen ? PinPadProcessStatus.Cancel : PinPadProcessStatus.KeyError;
        }

        public PinPadProcessStatus GetEMVCardData(ref PinpadDataClass Data, int Timeout)
        {
            return GetCardData(ref Data);
        }

        public PinPadProcessStatus ProcessEMV(ref PinpadDataClass Data, double Amount, double CashBackAmount, TransactionType TType, int Account, int Application, int CurrencyCode)
        {
            return GetCardData(ref Data);
        }

        public void SetIdlePrompt(string Line1, string Line2, string Line3, string Line4, string Line5)
        {
        }
    }
}
