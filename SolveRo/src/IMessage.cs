using SolveRo;

namespace SolveRo
{
    /// <summary>
    /// Kind of work an authorization thread performs.
    /// </summary>
    public enum AuthThreadType { Transaction, Settlement, Echo };

    /// <summary>
    /// Defines standard interface for transaction & settlement messages 
    /// one may desire to offer in the future
    /// </summary>
    public interface IMessage
    {
        /// <summary>
        /// Every message format has to implement both settlement and transaction processing.
        /// </summary>
        bool ProcessSettlement(string Merchant, string MerchantNumber, string TerminalNumber, int securityLev);

        /// <summary>
        /// Results come back through the ref parameters; the return value reports whether
        /// processing completed.
        /// </summary>
        bool ProcessTransaction(string Merchant, string MerchantNumber, string TerminalNumber,
        string TransType, double Amount, double TaxAmount, double Tax2Amount, double TipAmount, double CashBackAmount,
        ref string sMaskCardAccount, ref string sCardName, ref bool bApproved, ref string RRN, ref string AutID, ref double ResponseAmount);

    }
}
