// Stand-in for the outside library Logistika. Idioma (RallaTorGUI) imports its namespace Logistika.Controls, and the RallaTorTienda
// screens Logistika, Logistika.GUI, Logistika.GUIControls and its Devexpress* namespaces; none of their types is
// used, so the namespaces are all that stands here (a marker type in each innermost one).
namespace Logistika.Controls
{
    public static class LogistikaControlsNamespace
    {
    }
}

namespace Logistika.GUI
{
    public static class LogistikaGUINamespace
    {
    }
}

namespace Logistika.GUIControls.DevexpressGrid
{
    public static class LogistikaDevexpressGridNamespace
    {
    }
}

namespace Logistika.GUIControls.DevexpressTreeList
{
    public static class LogistikaDevexpressTreeListNamespace
    {
    }
}

namespace Logistika.GUIControls.DevexpressVerticalGrid
{
    public static class LogistikaDevexpressVerticalGridNamespace
    {
    }
}
