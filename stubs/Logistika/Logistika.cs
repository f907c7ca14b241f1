// Stand-in for the outside library Logistika. Idioma (022) imports its namespace Logistika.Controls and uses
// none of its types, so the namespace is all that stands here.
namespace Logistika.Controls
{
    public static class LogistikaControlsNamespace
    {
    }
}
