using System.Runtime.Serialization;

namespace PELNODEX.Authorizer.Framework.StreamFormats.DALTALIN
{
    /// <summary>
    /// Detalle de una transaccion (Transaccion.Detail).
    /// </summary>
    [DataContract]
    public class Detalle
    {
    }
}
