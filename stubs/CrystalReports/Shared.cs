// Stand-in for Crystal Reports' namespace CrystalDecisions.Shared: the request that a cached report's cache key
// is asked for, and ExportOptions, which the program names only as the type of a toolbox bitmap.
namespace CrystalDecisions.Shared
{
    public class RequestContext
    {
    }

    public class ExportOptions
    {
    }
}
