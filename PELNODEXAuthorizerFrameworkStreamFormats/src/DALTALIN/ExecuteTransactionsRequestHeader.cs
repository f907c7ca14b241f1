using System.Runtime.Serialization;

namespace PELNODEX.Authorizer.Framework.StreamFormats.DALTALIN
{
    /// <summary>
    /// Encabezado de ExecuteTransactionsRequest.
    /// </summary>
    [DataContract]
    public class ExecuteTransactionsRequestHeader
    {
    }
}
