// Stand-in for Microsoft's Report Viewer for Windows Forms, whose namespace Microsoft.Reporting.WinForms the
// RapiBAC screen imports and uses no type of: the namespace is all that stands here.
namespace Microsoft.Reporting.WinForms
{
    public static class MicrosoftReportingWinFormsNamespace
    {
    }
}
