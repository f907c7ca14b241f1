// Stand-in for EVERTEC's payment libraries (EVERTECbt, EVERTECEPS, EVERTECeps and its FormularioDePOS, the Claro
// Nicaragua APL, EvertecWmsBNCR), whose namespaces the payment, service payment and shift closing screens import and
// use no type of: the namespaces are all that stands here. The card dialogs EVERTECeps.FrmEmisor/FrmEmisor2 that
// the payment screen opens are not written here.
namespace EVERTECbt
{
    public static class EVERTECbtNamespace
    {
    }
}

namespace EVERTECEPS
{
    public static class EVERTECEPSNamespace
    {
    }
}

namespace EVERTECeps
{
    public static class EVERTECepsNamespace
    {
    }
}

namespace EVERTECeps.FormularioDePOS
{
    public static class EVERTECepsFormularioDePOSNamespace
    {
    }
}

namespace EVERTEC.ClaroNicaragua.APL
{
    public static class EVERTECClaroNicaraguaAPLNamespace
    {
    }
}

namespace EvertecWmsBNCR.Classes
{
    public static class EvertecWmsBNCRClassesNamespace
    {
    }
}
