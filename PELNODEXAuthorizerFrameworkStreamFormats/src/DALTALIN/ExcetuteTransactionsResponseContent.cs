/*
 * Data contract for ExecuteTransactions response content, made of five ordered lists of Field
 * entries, any of which may be absent.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PELNODEX.Authorizer.Framework.StreamFormats.DALTALIN
{
	[DataContract]
	public class ExcetuteTransactionsResponseContent
	{
		/// <summary>
		/// EmitDefaultValue = false leaves a list out only when it is null; an empty but non-null
		/// list is still written as an empty element.
		/// </summary>
		[DataMember(Order = 0, EmitDefaultValue = false)]
		public System.Collections.Generic.List<Field> ResponseFields { get; set; }

		[DataMember(Order = 1, EmitDefaultValue = false)]
		public System.Collections.Generic.List<Field> Affiliates { get; set; }

		[DataMember(Order = 2, EmitDefaultValue = false)]
		public System.Collections.Generic.List<Field> RequiredFields { get; set; }

		[DataMember(Order = 3, EmitDefaultValue = false)]
		public System.Collections.Generic.List<Field> Invoice { get; set; }

		[DataMember(Order = 4, EmitDefaultValue = false)]
		public System.Collections.Generic.List<Field> InvoiceDetail { get; set; }
	}
}
