namespace RallaTor.Tienda.MainForms.Forms.OtrosServ.DHL
{
    /// <summary>
    /// Payment of DHL shipments, by guide number.
    /// </summary>
    public class FrmDHL : FrmPagoServicioExterno
    {
        public FrmDHL() : base("DHL", "Pago de envíos DHL", "Número de guía", "RDH")
        {
            Name = "FrmDHL";
        }
    }
}
