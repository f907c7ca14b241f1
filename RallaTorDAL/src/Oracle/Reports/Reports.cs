namespace RallaTor.DAL.Oracle.Reports
{
    /// <summary>DAL module Reports: its named queries are the CG_QUERIES rows of DALMODULE 'Reports'.</summary>
    public class Reports : OracleDAL
    {
    }
}
