// Stand-in for the outside library RALLATOR.DEL, whose namespace frmNumTarjeta imports and uses no type of: the
// namespace is all that stands here.
namespace RALLATOR.DEL
{
    public static class RALLATORDELNamespace
    {
    }
}
