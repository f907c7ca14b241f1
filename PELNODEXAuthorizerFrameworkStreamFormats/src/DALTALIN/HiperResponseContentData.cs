/*
 * XmlSerializer shapes for a data element that lists invoices, each with a code, an expiration
 * date and an amount, followed by descriptive fields, each with a label, type, category, service
 * and values.
 */
using System;
using System.Xml.Serialization;

namespace PELNODEX.Authorizer.Framework.StreamFormats.DALTALIN
{
	#region Invoice no psi

	[Serializable]
	[XmlRootAttribute(ElementName = "data")]
	public class HiperResponseContentData
	{
		/// <summary>
		/// An array without XmlArray is written flat: each invoice becomes its own invoice element
		/// directly under data with no wrapper, and a null array writes nothing.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
		public HiperResponseContentDataInvoice[] invoice { get; set; }
		/// <summary>
		/// Order = 1 places every field element after all of the invoice elements.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 1)]
		public HiperResponseContentDataField[] field { get; set; }
	}
	/// <summary>
	/// This root name is used only when the type is serialized on its own; inside data, the element
	/// name is invoice, taken from the property.
	/// </summary>
	[Serializable]
	[XmlRootAttribute(ElementName = "invoise")]
	public class HiperResponseContentDataInvoice
	{
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string code { get; set; }
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string expiration_date { get; set; }
		/// <summary>
		/// All members are strings, so amount and expiration_date are kept exactly as received,
		/// with no parsing or format check.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string amount { get; set; }
	}
	[Serializable]
	[XmlRootAttribute(ElementName = "field")]
	public class HiperResponseContentDataField
	{
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string label { get; set; }
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string type { get; set; }
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string category { get; set; }
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string service { get; set; }
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string values { get; set; }
	}
	#endregion

}
