using System.Runtime.Serialization;

namespace PELNODEX.Authorizer.Framework.StreamFormats.DALTALIN
{
    /// <summary>
    /// Estado de una respuesta DALTALIN (Status de los encabezados de respuesta).
    /// </summary>
    [DataContract]
    public enum ResponseType
    {
        [EnumMember]
        Success,
        [EnumMember]
        Error
    }
}
