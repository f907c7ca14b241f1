/*
 * Maps an XML document whose root element is "response" onto an object with a header child and a
 * content child, for XmlSerializer. Both children are written without a namespace.
 */
using System.Xml.Serialization;
using System.Xml.Schema;
using System;

namespace PELNODEX.Authorizer.Framework.StreamFormats.DALTALIN
{
    [Serializable()]
    [XmlRoot(ElementName = "response")]
    public class HiperResponse
    {

        private HiperResponseHeader headerField;

        private HiperResponseContent contentField;

        /// <summary>
        /// Order = 0 puts header before content; XmlSerializer requires that once one member sets
        /// Order, every serialized member of the class sets it too.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
        public HiperResponseHeader header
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

        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 1)]
        public HiperResponseContent content
        {
            get
            {
                return this.contentField;
            }
            set
            {
                this.contentField = value;
            }
        }
    }
}
