using System;
using System.Xml.Serialization;

namespace PELNODEX.Authorizer.Framework.StreamFormats.DALTALIN
{
    /// <summary>
    /// Elemento &lt;header&gt; de HiperRequest.
    /// </summary>
    [Serializable()]
    [XmlRoot(ElementName = "header")]
    public class HiperRequestHeader
    {
    }
}
