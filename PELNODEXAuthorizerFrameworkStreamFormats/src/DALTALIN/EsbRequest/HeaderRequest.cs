using System;

namespace PELNODEX.Authorizer.Framework.StreamFormats.DALTALIN.EsbRequest
{
    /// <summary>
    /// Elemento &lt;header&gt; de Request.
    /// </summary>
    [Serializable()]
    public class HeaderRequest
    {
    }
}
