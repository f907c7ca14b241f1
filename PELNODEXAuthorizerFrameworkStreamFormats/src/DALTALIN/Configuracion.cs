/*
 * Carries nine configuration values as a data contract. Every member is skipped on output when it
 * holds its type's default, so a false, 0 or null value never appears in the serialized form and
 * reads back as that same default.
 */
using System.Runtime.Serialization;

namespace PELNODEX.Authorizer.Framework.StreamFormats.DALTALIN
{
    [DataContractAttribute()]
    public class Configuracion
    {
        [DataMemberAttribute(EmitDefaultValue = false)]
        public bool CheckLastDigits { get; set; }

        [DataMemberAttribute(EmitDefaultValue = false)]
        public string CurrencyChar { get; set; }

        [DataMemberAttribute(EmitDefaultValue = false)]
        public int CurrencyCode { get; set; }

        [DataMemberAttribute(EmitDefaultValue = false)]
        public string DisplayLine1 { get; set; }

        [DataMemberAttribute(EmitDefaultValue = false)]
        public string DisplayLine2 { get; set; }

        /// <summary>
        /// Like the other int members, an index of 0 is left out of the output, so on reading it
        /// cannot be told apart from an absent element.
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
        public int MsDUKPTIndex { get; set; }

        [DataMemberAttribute(EmitDefaultValue = false)]
        public int MsMkIndex { get; set; }

        [DataMemberAttribute(EmitDefaultValue = false)]
        public string MsWk { get; set; }

        [DataMemberAttribute(EmitDefaultValue = false)]
        public int PinpadTimeout { get; set; }
    }
}
