using System;

namespace PELNODEX.Authorizer.Framework.StreamFormats.DALTALIN.EsbResponse
{
    /// <summary>
    /// Elemento &lt;header&gt; de Response.
    /// </summary>
    [Serializable()]
    public class HeaderResponse
    {
    }
}
