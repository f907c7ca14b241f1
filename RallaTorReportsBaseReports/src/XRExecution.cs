using System.Data;
using RallaTor.Utils;

namespace RallaTor.Reports.BaseReports
{
    /// <summary>
    /// How <code>XRBase.ExecuteReport</code> runs a report: on the printer, in the preview or in the
    /// designer. The screens also name the same three ways as Print, Preview, dExecPrinterDirect and
    /// AUTO (a reprint to the configured printer).
    /// </summary>
    public enum XRExecution
    {
        XRPrint,
        XRPreview,
        XREdit,
        Print = XRPrint,
        Preview = XRPreview,
        dExecPrinterDirect = XRPrint,
        AUTO = XRPrint
    }

    /// <summary>
    /// Raised before a report table is loaded; a handler that fills the table itself sets bHandle, and
    /// the business layer is not asked for it.
    /// </summary>
    public delegate void BeforeLoadInfoEvent(QueryParams qParams, string TableName, DataSet Ds, ref bool bHandle);
}
