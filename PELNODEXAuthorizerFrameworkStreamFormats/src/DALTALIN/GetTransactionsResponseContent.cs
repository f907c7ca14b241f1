/*
 * Data contract for GetTransactions response content: a list of transactions and a configuration,
 * each left out of the output when it is null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PELNODEX.Authorizer.Framework.StreamFormats.DALTALIN
{
	[DataContract]
	public class GetTransactionsResponseContent
	{
		/// <summary>
		/// Numbering starts at 1 here; only the relative order of the members affects the
		/// serialized sequence.
		/// </summary>
		[DataMember(Order = 1, EmitDefaultValue = false)]
		public System.Collections.Generic.List<Transaccion> Transactions { get; set; }
		
		[DataMember(Order = 2, EmitDefaultValue = false)]
		public Configuracion Configuration { get; set; }
	}
}
