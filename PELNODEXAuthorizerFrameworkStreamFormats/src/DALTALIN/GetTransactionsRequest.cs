/*
 * Request for GetTransactions whose only member is a header that is created on first read.
 */
using System.Runtime.Serialization;

namespace PELNODEX.Authorizer.Framework.StreamFormats.DALTALIN
{
	/// <summary>
	/// Plantilla para Gettransactions.
	/// </summary>
	[DataContract]
	public class GetTransactionsRequest
	{
		[DataMember(Order = 0, IsRequired = true)]
		public GetTransactionsRequestHeader Header 
		{
			get 
			{
				// Because of this lazy creation, the getter never returns null, even after null
				// has been assigned, so serialization always writes a header element.
				if (_header == null) _header = new GetTransactionsRequestHeader();
				return _header; 
			}
			set 
			{ 
				_header = value; 
			}
		}
		private GetTransactionsRequestHeader _header = null;
	}
}
