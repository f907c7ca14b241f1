// Stand-in for the outside library BNCRLite, whose namespace BNCRLite.Properties the RapiBAC screen imports and
// uses no type of: the namespace is all that stands here.
namespace BNCRLite.Properties
{
    public static class BNCRLitePropertiesNamespace
    {
    }
}
