namespace RallaTor.Tienda.MainForms.Forms
{
    /// <summary>
    /// The business-layer modules the payment screen runs its named queries in; the name of a member
    /// (Modules.PDV.ToString()) is the module argument of CApp.bll.
    /// </summary>
    public enum Modules
    {
        PDV
    }
}
