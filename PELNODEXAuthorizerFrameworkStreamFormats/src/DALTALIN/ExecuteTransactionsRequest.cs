/*
 * Pairs a mandatory header with optional field content for an ExecuteTransactions call.
 */
using System.Runtime.Serialization;

namespace PELNODEX.Authorizer.Framework.StreamFormats.DALTALIN
{
	/// <summary>
	/// Plantilla de peticion para ExecuteTransactions.
	/// </summary>
	[DataContract]
	public class ExecuteTransactionsRequest
	{

		/// <summary>
		/// IsRequired makes deserialization fail when the Header element is missing.
		/// </summary>
		[DataMember(Name = "Header", Order = 0, IsRequired = true)]
		public ExecuteTransactionsRequestHeader Header { get; set; }

		/// <summary>
		/// A null Content is left out of the output, and its absence is accepted when reading.
		/// </summary>
		[DataMember(Name = "Content", Order = 1, IsRequired = false, EmitDefaultValue = false)]
		public ExecuteTransactionsRequestContent Content { get; set; }

	}
}
