/*
 * Serializable header for a transaction-retrieval response: a required status, then a description
 * that is left out of output when null.
 */
using System.Runtime.Serialization;


namespace PELNODEX.Authorizer.Framework.StreamFormats.DALTALIN
{
    [DataContract]
    public class GetTransactionsResponseHeader
    {
        [DataMember(IsRequired = true, Order = 0)]
        public ResponseType Status { get; set; }

        [DataMember(Order = 1, EmitDefaultValue =false)]
        public string Description { get; set; }

    }
}
