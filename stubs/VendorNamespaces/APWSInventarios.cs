// Stand-in for the outside inventory web-service client APWSInventarios, whose namespace the RapiBAC screen
// imports and uses no type of: the namespace is all that stands here.
namespace APWSInventarios
{
    public static class APWSInventariosNamespace
    {
    }
}
