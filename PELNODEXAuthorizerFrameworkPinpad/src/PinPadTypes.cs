/*
 * Defines the result codes that the card drivers report, and a holder for one EMV tag as id, name
 * and value strings.
 */
namespace PELNODEX.Authorizer.Framework.Pinpad
{
    /// <summary>
    /// Enumerador para identificar los errores de las transacciones
    /// </summary>
    public enum TrxError
    {
        /// <summary>
        /// The iPP320 driver casts a raw response byte straight to this enum, so the explicit
        /// numbers must stay as they are. UNKNOWN is 0, the default for an unset field.
        /// </summary>
        UNKNOWN = 0,
        NO_ERROR = 1,
        ERR_BAD_FORMAT = 2,
        ERR_XML_BAD_FORMAT = 3,
        ERR_XML_BAD_CRC = 4,
        ERR_CANCEL_USER = 5,
        ERR_CANCEL_TO = 6,
        ERR_PANKEY_READER = 7,
        ERR_MSTRIPE_READER = 8,
        ERR_CHIP_READER = 9,
        ERR_CLESS_READER = 10,
        ERR_LAST4_DIGITS = 11,
        ERR_NO_TRAK1 = 12,
        ERR_PIN_ENCRIPTION = 13,
        ERR_E2EE = 14,
        ERR_CARD_REMOVED = 15,
        ERR_CARD_BLOCKED = 16,
        ERR_CE = 17,
        ERR_NO_HOST_RESPONSE = 18,
        ERR_COMM_CANCELED = 19,
        ERR_CONF_COMPLETE = 20,
    }

    /// <summary>
    /// Being a struct, a default emvTag has all three strings null, not empty.
    /// </summary>
    public struct emvTag
    {
        public string id;
        public string name;
        public string value;
    }

}
