namespace PELNODEX.Authorizer.Framework.Utility
{
    // Campos de un byte de los registros clsPelnodexClientRequest/clsPelnodexClientResponse.

    public enum pelnodexSender
    {
        Client
    }

    public enum pelnodexTransactionType
    {
    }

    public enum pelnodexEntryMode
    {
        Magnetic
    }

    public enum pelnodexSaleType
    {
        Sale
    }

    public enum pelnodexPointsType
    {
        Sale
    }

    public enum pelnodexSettlementType
    {
        Trailer
    }

    /// <summary>
    /// Version del registro: 1.0, 2.0 y 3.0 tienen largos distintos.
    /// </summary>
    public enum pelnodexInterfaseVersion
    {
        Version_1_0,
        Version_2_0,
        Version_3_0
    }

    public enum pelnodexPinEntryMode
    {
        Swiped
    }

    public enum pelnodexDeviceType
    {
        Standard
    }
}
