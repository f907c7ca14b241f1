// Stand-in for the OPOS MSR COM interop library OposMSR_1_9_Lib, whose namespace the RapiBAC screen imports and
// uses no type of: the namespace is all that stands here.
namespace OposMSR_1_9_Lib
{
    public static class OposMSR19LibNamespace
    {
    }
}
