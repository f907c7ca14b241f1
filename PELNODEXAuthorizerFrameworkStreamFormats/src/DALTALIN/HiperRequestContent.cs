/*
 * XmlSerializer shape for request content that carries pin values, confirmation and terminal data,
 * operation and operator codes, track data, a pinblock, the account type, the client name and the
 * card, with every element written unqualified. String members that are null are left out when
 * serializing.
 */
using System;
using System.Xml.Serialization;

namespace PELNODEX.Authorizer.Framework.StreamFormats.DALTALIN
{
	[Serializable]
	public class HiperRequestContent
	{
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string pass_pin { get; set; }
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string new_pass_pin { get; set; }
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string pass_pin_confirm { get; set; }
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string flag_auth { get; set; }
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string confirm { get; set; }
		/// <summary>
		/// XmlIgnore keeps this flag from becoming an element; by XmlSerializer's Specified
		/// convention it decides whether confirm is written, so confirm is dropped unless this is
		/// true, and it is set to true on read when confirm is present.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool confirmSpecified { get; set; }
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string current_terminal { get; set; }
		/// <summary>
		/// Works the same way for current_terminal: set it to true together with the value, or the
		/// element is not emitted.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool current_terminalSpecified { get; set; }
		/// <summary>
		/// This and the remaining members have no Specified partner, so each is written whenever it
		/// is not null.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string operation_code { get; set; }
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string operator_code { get; set; }
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string track1 { get; set; }
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string track2 { get; set; }
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string pinblock { get; set; }
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string account_type { get; set; }
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string client_name { get; set; }
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string card { get; set; }
	}
}
