using System.Runtime.Serialization;

namespace PELNODEX.Authorizer.Framework.StreamFormats.DALTALIN
{
    /// <summary>
    /// Encabezado de GetTransactionsRequest.
    /// </summary>
    [DataContract]
    public class GetTransactionsRequestHeader
    {
    }
}
