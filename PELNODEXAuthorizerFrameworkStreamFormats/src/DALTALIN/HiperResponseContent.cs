/*
 * Maps a response XML document, rooted at a content element, onto plain string properties plus one
 * nested data object for XmlSerializer. Every element is unqualified, so child elements must carry
 * no namespace to match, and their names must equal the property names exactly, underscores
 * included. No value is converted or checked: an absent element leaves its property null, an empty
 * one gives an empty string, and a null property is left out when the object is written back.
 */
using System;
using System.Xml.Serialization;

namespace PELNODEX.Authorizer.Framework.StreamFormats.DALTALIN
{
    /// <summary>
    /// SerializableAttribute has no effect on XmlSerializer, which works through the public
    /// properties and needs the public parameterless constructor the class gets implicitly.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "content")]
    public class HiperResponseContent
    {
        /// <summary>
        /// XmlSerializer never touches these private fields directly and goes through the matching
        /// public properties instead, so renaming a field leaves the XML unchanged but renaming a
        /// property does not.
        /// </summary>
        private string response_codeField;
        private string messageField;
        private string operator_codeField;
        private string multicurrency_apl_flagField;
        private string multiaccount_merchant_flagField;
        private string print_dataField;
        private string amountField;
        private string client_nameField;
        private string destination_account_resp_enmField;
        private string amount_textField;
        private string amount_text2Field;
        private string amount_text3Field;
        private string exist_change_flagField;
        private string flow_sequenceField;
        private string expiration_dateField;
        private string number_of_invoicesField;
        private string product_codeField;
        private string countField;
        private string confirm_trxField;
        private string optionField;
        private string current_terminalField;
        private string result_dateField;
        private string total_amountField;
        private string customer_nameField;
        private string balance_amountField;
        /// <summary>
        /// The only non-string member; it holds a nested object whose own child elements are mapped
        /// by HiperResponseContentData.
        /// </summary>
        private HiperResponseContentData dataField;

        /// <summary>
        /// Kept as text, so a code with leading zeros keeps them, and comparing it with a number
        /// needs parsing first.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string response_code
        {
            get
            {
                return this.response_codeField;
            }
            set
            {
                this.response_codeField = value;
            }
        }

        /// <summary>
        /// Any text, including an empty element, is stored as is; nothing here trims it or checks
        /// its length.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string message
        {
            get
            {
                return this.messageField;
            }
            set
            {
                this.messageField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string operator_code
        {
            get
            {
                return this.operator_codeField;
            }
            set
            {
                this.operator_codeField = value;
            }
        }

        /// <summary>
        /// Flags stay strings, so no true/false conversion happens here and whatever marker the
        /// sender uses passes through unchanged; the same holds for the other flag properties.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string multicurrency_apl_flag
        {
            get
            {
                return this.multicurrency_apl_flagField;
            }
            set
            {
                this.multicurrency_apl_flagField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string multiaccount_merchant_flag
        {
            get
            {
                return this.multiaccount_merchant_flagField;
            }
            set
            {
                this.multiaccount_merchant_flagField = value;
            }
        }

        /// <summary>
        /// Declared out of field order, since its field follows option's. With no Order given,
        /// XmlSerializer reads child elements in any order, so this placement does not change how a
        /// document is read.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string current_terminal
        {
            get
            {
                return this.current_terminalField;
            }
            set
            {
                this.current_terminalField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string option
        {
            get
            {
                return this.optionField;
            }
            set
            {
                this.optionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string confirm_trx
        {
            get
            {
                return this.confirm_trxField;
            }
            set
            {
                this.confirm_trxField = value;
            }
        }

        /// <summary>
        /// Test with string.IsNullOrEmpty rather than for null alone before printing, since a
        /// present but empty element yields an empty string.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string print_data
        {
            get
            {
                return this.print_dataField;
            }
            set
            {
                this.print_dataField = value;
            }
        }

        /// <summary>
        /// Amounts are text: a value such as 1500.75 is kept exactly as sent, with no
        /// culture-specific parsing, and any arithmetic needs an explicit conversion; total_amount
        /// and balance_amount follow the same rule.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string amount
        {
            get
            {
                return this.amountField;
            }
            set
            {
                this.amountField = value;
            }
        }

        /// <summary>
        /// Read alongside customer_name; the two are independent elements and nothing here copies
        /// one into the other.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string client_name
        {
            get
            {
                return this.client_nameField;
            }
            set
            {
                this.client_nameField = value;
            }
        }

        /// <summary>
        /// Filled only from an element with exactly this name, so the underscores and the trailing
        /// enm must match the document.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string destination_account_resp_enm
        {
            get
            {
                return this.destination_account_resp_enmField;
            }
            set
            {
                this.destination_account_resp_enmField = value;
            }
        }

        /// <summary>
        /// amount_text, amount_text2 and amount_text3 are three separate elements; each is null
        /// unless its own element is present, so a value in the first does not imply the others
        /// exist.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string amount_text
        {
            get
            {
                return this.amount_textField;
            }
            set
            {
                this.amount_textField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string amount_text2
        {
            get
            {
                return this.amount_text2Field;
            }
            set
            {
                this.amount_text2Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string amount_text3
        {
            get
            {
                return this.amount_text3Field;
            }
            set
            {
                this.amount_text3Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string exist_change_flag
        {
            get
            {
                return this.exist_change_flagField;
            }
            set
            {
                this.exist_change_flagField = value;
            }
        }

        /// <summary>
        /// Kept as text even when the sender uses digits, so sorting by it as a string puts 10
        /// before 9.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string flow_sequence
        {
            get
            {
                return this.flow_sequenceField;
            }
            set
            {
                this.flow_sequenceField = value;
            }
        }

        /// <summary>
        /// Not parsed as a date; the string keeps the sender's format, and an invalid date is
        /// accepted without error.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string expiration_date
        {
            get
            {
                return this.expiration_dateField;
            }
            set
            {
                this.expiration_dateField = value;
            }
        }

        /// <summary>
        /// Like count, a numeric-looking value stays a string, so int.Parse on it throws when the
        /// element is empty or not numeric.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string number_of_invoices
        {
            get
            {
                return this.number_of_invoicesField;
            }
            set
            {
                this.number_of_invoicesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string product_code
        {
            get
            {
                return this.product_codeField;
            }
            set
            {
                this.product_codeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string count
        {
            get
            {
                return this.countField;
            }
            set
            {
                this.countField = value;
            }
        }

        /// <summary>
        /// As with expiration_date, there is no date conversion, so any format check falls outside
        /// this class.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string result_date
        {
            get
            {
                return this.result_dateField;
            }
            set
            {
                this.result_dateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string total_amount
        {
            get
            {
                return this.total_amountField;
            }
            set
            {
                this.total_amountField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string customer_name
        {
            get
            {
                return this.customer_nameField;
            }
            set
            {
                this.customer_nameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string balance_amount
        {
            get
            {
                return this.balance_amountField;
            }
            set
            {
                this.balance_amountField = value;
            }
        }

        /// <summary>
        /// Null when no data element arrives; when the object is written back with data null, the
        /// element is omitted rather than written empty.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public HiperResponseContentData data
        {
            get
            {
                return this.dataField;
            }
            set
            {
                this.dataField = value;
            }
        }
    }
}
