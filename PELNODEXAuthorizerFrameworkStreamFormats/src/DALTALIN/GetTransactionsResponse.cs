/*
 * Pairs a header and a content object for data-contract serialization. Both getters create an
 * empty instance on first read, so neither ever returns null.
 */
using System.Runtime.Serialization;

namespace PELNODEX.Authorizer.Framework.StreamFormats.DALTALIN
{
    [DataContractAttribute()]
    public class GetTransactionsResponse
    {
        GetTransactionsResponseHeader _header = null;
        GetTransactionsResponseContent _content = null;

        [DataMemberAttribute(Order = 0)]
        public GetTransactionsResponseHeader Header
        {
            get
            {
                // Assigning null through the setter does not stick: the next read puts a new empty
                // header in its place, and serializing writes that empty object.
                if (_header == null)
                    _header = new GetTransactionsResponseHeader();

                return _header;
            }
            set { _header = value; }
        }

        [DataMemberAttribute(Order = 1)]
        public GetTransactionsResponseContent Content
        {
            get
            {
                if (_content == null)
                    _content = new GetTransactionsResponseContent();

                return _content;
            }
            set { _content = value; }
        }
    }
}
