// Stand-in for LARO's service payment, point-of-sale forms and pharmacy loyalty libraries (LARO.PagoServ.Cliente,
// LARO.POS.Forms, LaroFidelidadFarmacia.Poslib), whose namespaces the RallaTorTienda screens import and use no type of: the
// namespaces are all that stands here.
namespace LARO.PagoServ.Cliente
{
    public static class LAROPagoServClienteNamespace
    {
    }
}

namespace LARO.POS.Forms
{
    public static class LAROPOSFormsNamespace
    {
    }
}

namespace LaroFidelidadFarmacia.Poslib
{
    public static class LaroFidelidadFarmaciaPoslibNamespace
    {
    }
}
