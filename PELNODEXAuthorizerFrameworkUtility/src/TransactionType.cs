namespace PELNODEX.Authorizer.Framework.Utility
{
    /// <summary>
    /// Tipo de la transaccion de un mensaje ISO 8583 (clsIso8583Stream.transType).
    /// </summary>
    public enum TransactionType
    {
        Sale
    }
}
