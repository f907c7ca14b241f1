/*
 * Declares the XmlSerializer shapes for the DALTALIN response: Response holds ordered header, key
 * and body elements, and the Envelope to BodyEnvelope to Response chain lets a whole SOAP 1.1
 * envelope be deserialized down to that Response. ConsultarDALTALIN_Output carries the same
 * Response type as its unwrapped body member.
 */
namespace PELNODEX.Authorizer.Framework.StreamFormats.DALTALIN.EsbResponse
{
    using System.Xml.Serialization;

    /// <summary>
    /// This root name and namespace apply only when Response is the top-level object; when it is
    /// nested under BodyEnvelope, the element name comes from the SOAP_Domain_Response_Msg
    /// property, which matches it.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("SOAP_Domain_Response_Msg", Namespace="http://tempuri.org/FRM_WS_MS")]
    public class Response
    {
        
        private HeaderResponse headerField;

        private Key keyField;

        private Body bodyField;

        /// <summary>
        /// Once one element member has an Order, XmlSerializer requires Order on every element
        /// member, so a new member here needs one too, such as 3.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public HeaderResponse header
        {
            get
            {
                return this.headerField;
            }
            set
            {
                this.headerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public Key key
        {
            get
            {
                return this.keyField;
            }
            set
            {
                this.keyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public Body body
        {
            get
            {
                return this.bodyField;
            }
            set
            {
                this.bodyField = value;
            }
        }
    }

    /// <summary>
    /// The root element name and namespace are those of a SOAP 1.1 envelope, so a raw reply can be
    /// deserialized with Envelope as the type.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("Envelope", Namespace="http://schemas.xmlsoap.org/soap/envelope/")]
    public class Envelope
    {
        private BodyEnvelope bodyField;

        public BodyEnvelope Body
        {
            get { return this.bodyField; }
            set { this.bodyField = value; }
        }
    }

    /// <summary>
    /// As with Response, this root attribute is ignored when the type is nested; there the element
    /// name comes from the Envelope.Body property.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("Body", Namespace = "http://schemas.xmlsoap.org/soap/envelope/")]
    public class BodyEnvelope
    {
        private Response responseMsgField;

        public Response SOAP_Domain_Response_Msg
        {
            get { return this.responseMsgField; }
            set { this.responseMsgField = value; }
        }
    }
}
