/*
 * Serializable target descriptor where country, channel, company, Modulo and server are required,
 * while a user channel ID is optional.
 */
using System.Runtime.Serialization;

namespace PELNODEX.Authorizer.Framework.StdClass
{
    [DataContract]
    public class clsDaltalinTarget
    {
        [DataMember(IsRequired = true, Order = 0)]
        public string Country { get; set; }

        [DataMember(IsRequired = true, Order = 1)]
        public string Channel { get; set; }

        [DataMember(IsRequired = true, Order = 2)]
        public string CompanyID { get; set; }

        [DataMember(IsRequired = true, Order = 3)]
        public string Modulo { get; set; }

        /// <summary>
        /// Serialized last, after Server's Order 4, despite its position in source; incoming data
        /// may omit it.
        /// </summary>
        [DataMember(IsRequired = false, Order = 5)]
        public string UserChanneID { get; set; }

        [DataMember(IsRequired = true, Order = 4)]
        public string Server { get; set; }

    }
}
