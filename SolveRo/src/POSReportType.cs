/*
 * Report kinds with explicitly fixed numeric values from zero to four.
 */
namespace SolveRo
{
    public enum POSReportType
    {
        AuditReport = 0,
        TotalsReport = 1,
        VoucherReport = 2,
        ConfigReport = 3,
        SettlementReport = 4
    }
}
