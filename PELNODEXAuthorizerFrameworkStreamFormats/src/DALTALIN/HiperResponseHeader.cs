/*
 * Maps an XML element named "header" to and from seven string properties through XmlSerializer.
 * Each property is written as an unqualified child element, in the fixed sequence id, app,
 * operation_code, terminal_number, trx, success, ip. Every value stays a string, with no parsing
 * or checking, so an element that is absent leaves its property null.
 */
using System;
using System.Xml.Serialization;
using PELNODEX.Authorizer.Framework.Utility;
using PELNODEX.Authorizer.Framework.XmlOperator;

namespace PELNODEX.Authorizer.Framework.StreamFormats.DALTALIN
{
    /// <summary>
    /// Only the XmlRoot name ties this class to its element; the class name has no effect on the
    /// XML, so renaming the class does not change the wire format.
    /// </summary>
    [Serializable()]
    [System.Xml.Serialization.XmlRoot(ElementName = "header")]
    public class HiperResponseHeader
    {

        /// <summary>
        /// Each backing field holds the raw element text exactly as read or as it will be written.
        /// </summary>
        private string idfield;

        private string appField;

        private string operation_codeField;

        private string terminal_numberField;

        private string trxField;

        private string successField;

        private string ipField;

        /// <summary>
        /// Order values run 0 to 6 in declaration order. Once any member of a class sets Order,
        /// XmlSerializer requires it on every serialized member, so a new property needs its own
        /// Order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        public string id
        {
            get { return this.idfield; }
            set { this.idfield = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 1)]
        public string app
        {
            get { return this.appField; }
            set { this.appField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 2)]
        public string operation_code
        {
            get { return this.operation_codeField; }
            set { this.operation_codeField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 3)]
        public string terminal_number
        {
            get { return this.terminal_numberField; }
            set { this.terminal_numberField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 4)]
        public string trx
        {
            get { return this.trxField; }
            set { this.trxField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 5)]
        public string success
        {
            get { return this.successField; }
            set { this.successField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 6)]
        public string ip
        {
            get { return this.ipField; }
            set { this.ipField = value; }
        }
    }

    
}
