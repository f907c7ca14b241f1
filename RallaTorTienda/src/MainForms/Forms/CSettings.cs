namespace RallaTor.Tienda.MainForms.Forms
{
    /// <summary>
    /// Names of the point of sale's settings in the user's registry: the key under HKEY_CURRENT_USER
    /// and the values read from it and from its Impresoras\Preimpresos and Impresoras\Ticket subkeys.
    /// </summary>
    public static class CSettings
    {
        /// <summary>The point of sale's key, written as the other screens write it.</summary>
        public const string keySettings = @"Software\Telbefen\POS Retail 8.0.0";

        /// <summary>The print format that overrides the format of the document's reference code.</summary>
        public const string FormatoTipoImpresion = "FormatoTipoImpresion";

        /// <summary>The printer of invoices.</summary>
        public const string Factura = "Factura";

        /// <summary>The printer of promissory notes.</summary>
        public const string Pagare = "Pagare";
    }
}
