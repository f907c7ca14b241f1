// Stand-in for the outside library RallaTorPed (its PIN-pad screens), whose namespace
// RallaTorPed.GUI.Pinpad.MiFarmaRapiBAC the RapiBAC screen imports and uses no type of: the namespace is all that
// stands here.
namespace RallaTorPed.GUI.Pinpad.MiFarmaRapiBAC
{
    public static class RallaTorPedGUIPinpadMiFarmaRapiBACNamespace
    {
    }
}
