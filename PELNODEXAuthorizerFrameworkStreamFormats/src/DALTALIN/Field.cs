using System.Runtime.Serialization;

namespace PELNODEX.Authorizer.Framework.StreamFormats.DALTALIN
{
    /// <summary>
    /// Un campo de una transaccion DALTALIN: su numero y su valor (listas RequestFields,
    /// ResponseFields, Fields ...).
    /// </summary>
    [DataContract]
    public class Field
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string Value { get; set; }
    }
}
