/*
 * Carries the request fields of an ExecuteTransactions call as one list, which IsRequired makes
 * mandatory when deserializing.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PELNODEX.Authorizer.Framework.StreamFormats.DALTALIN
{
	[DataContract]
	public class ExecuteTransactionsRequestContent
	{
		[DataMember(Order = 0, IsRequired = true)]
		public System.Collections.Generic.List<Field> RequestFields { get; set; }
	}
}
