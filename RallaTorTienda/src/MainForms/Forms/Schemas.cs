namespace RallaTor.Tienda.MainForms.Forms
{
    /// <summary>
    /// The module names passed to CApp.bll as strings (the DALMODULE of the named queries).
    /// </summary>
    public static class Schemas
    {
        public const string PDV = "PDV";
    }
}
