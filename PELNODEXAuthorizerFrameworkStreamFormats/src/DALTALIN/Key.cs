using System;

namespace PELNODEX.Authorizer.Framework.StreamFormats.DALTALIN
{
    /// <summary>
    /// Elemento &lt;key&gt; de los mensajes del ESB (EsbRequest.Request y EsbResponse.Response).
    /// </summary>
    [Serializable()]
    public class Key
    {
    }
}
