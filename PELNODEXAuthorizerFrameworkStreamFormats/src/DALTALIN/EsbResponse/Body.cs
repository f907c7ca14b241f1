using System;

namespace PELNODEX.Authorizer.Framework.StreamFormats.DALTALIN.EsbResponse
{
    /// <summary>
    /// Elemento &lt;body&gt; de Response.
    /// </summary>
    [Serializable()]
    public class Body
    {
    }
}
