// Stand-in for the outside GUI control libraries LBaseGUICtrls_v2 and GUICtrlBases (GUICtrlBases.TreeUtils), whose
// namespaces ctlValesyCR and the payment screen import and use no type of: the namespaces are all that stands here.
namespace LBaseGUICtrls_v2
{
    public static class LBaseGUICtrlsv2Namespace
    {
    }
}

namespace GUICtrlBases.TreeUtils
{
    public static class GUICtrlBasesTreeUtilsNamespace
    {
    }
}
