namespace RallaTor.Tienda.MainForms.Forms.OtrosServ.CNFL
{
    /// <summary>
    /// Payment of the electricity bills of CNFL (Compañía Nacional de Fuerza y Luz), by service number (NIS).
    /// </summary>
    public class FrmCNFL : FrmPagoServicioExterno
    {
        public FrmCNFL() : base("CNFL", "Pago de electricidad CNFL", "Número de servicio (NIS)", "RCN")
        {
            Name = "FrmCNFL";
        }
    }
}
