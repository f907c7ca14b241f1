// Stand-in for DevExpress: the DevExpress.Data enums the program uses, and the DevExpress.Data.Filtering
// namespace that it only imports.
namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }

    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
}

namespace DevExpress.Data.Filtering
{
    // The program only imports this namespace.
    internal static class NamespaceMarker { }
}
