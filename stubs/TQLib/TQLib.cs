// Stand-in for the outside library TQLib. SolveRo's GenericRetail imports its namespace and uses none of
// its types, so the namespace is all that stands here.
namespace TQLib
{
    public static class TQLibNamespace
    {
    }
}
