using System.Data.OracleClient;

namespace RallaTor.DAL.Oracle.General
{
    /// <summary>
    /// DAL module General: its named queries are the CG_QUERIES rows of DALMODULE 'General'; the
    /// saved filters of the list toolbars (Filters.CG_USER_FILTERS) go through this adapter.
    /// </summary>
    public class General : OracleDAL
    {
        public OracleDataAdapter adpCG_USER_FILTERS;

        public General()
        {
            adpCG_USER_FILTERS = TableAdapters.Create(cnn, "CG_USER_FILTERS", new string[] { "FILTER_NAME", "MODULE_NAME", "USER_ID" }, new string[] {
                "FILTER_NAME", "WHERE_CLAUSE", "ORDERBY_CLAUSE", "USER_ID", "MODULE_NAME", "PRIVATE_FILTER", "LAST_USED", "FILTER_DATA" });
        }
    }
}
