/*
 * Wraps a header and an optional content object for data-contract serialization, with the header
 * always written first.
 */
using PELNODEX.Authorizer.Framework.StreamFormats.iQwera;
using System.Runtime.Serialization;

namespace PELNODEX.Authorizer.Framework.StreamFormats.DALTALIN
{
    [DataContractAttribute()]
    public class ExecuteTransactionsResponse
    {
        #region Miembros

        ExcecuteTransactionsResponseHeader _header;
        ExcetuteTransactionsResponseContent _content;

        #endregion

        #region Propiedades

        [DataMemberAttribute(Order = 0)]
        public ExcecuteTransactionsResponseHeader Header
        {
            get { return _header; }
            set { _header = value; }
        }

        /// <summary>
        /// When Content is null its element is omitted, and a message without it reads back with
        /// Content null, so callers must check it before use.
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false, IsRequired = false, Order = 1)]
        public ExcetuteTransactionsResponseContent Content
        {
            get { return _content; }
            set { _content = value; }
        }

        #endregion
    }
}
