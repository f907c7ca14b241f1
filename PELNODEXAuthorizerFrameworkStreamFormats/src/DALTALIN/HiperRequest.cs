/*
 * Describes the XML shape of a request whose root element is named request and holds a header
 * element followed by a content element, so XmlSerializer can map between the document and these
 * objects.
 */
namespace PELNODEX.Authorizer.Framework.StreamFormats.DALTALIN
{
	#region using
	using System;
	using System.Xml.Serialization;
	using PELNODEX.Authorizer.Framework.XmlOperator;
	using PELNODEX.Authorizer.Framework.Utility;
	#endregion

	[XmlRootAttribute(ElementName = "request")]
	[System.SerializableAttribute()]
	public class HiperRequest
	{
		private HiperRequestHeader headerField;

		private HiperRequestContent contentField;

		/// <summary>
		/// Order 0 and 1 keep header ahead of content when the object is written out.
		/// </summary>
		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
		public HiperRequestHeader header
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

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 1)]
		public HiperRequestContent content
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
