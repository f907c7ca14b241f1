/*
 * Serializable header returned after executing transactions, carrying a required status and trace
 * number plus an optional description.
 */
using System.Runtime.Serialization;


namespace PELNODEX.Authorizer.Framework.StreamFormats.DALTALIN
{
    [DataContract]
    public class ExcecuteTransactionsResponseHeader
    {
        [DataMember(IsRequired = true, Order = 0)]
        public ResponseType Status { get; set; }

        /// <summary>
        /// A null description is omitted from the serialized output.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 1)]
        public string Description { get; set; }

        [DataMember(IsRequired = true, Order = 2)]
        public string SystemTraceNumber { get; set; }
    }
}
