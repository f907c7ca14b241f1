namespace RallaTor.Tienda.MainForms.Forms.OtrosServ.AyA
{
    /// <summary>
    /// Payment of the water bills of AyA (Acueductos y Alcantarillados), by service number.
    /// </summary>
    public class FrmAyA : FrmPagoServicioExterno
    {
        public FrmAyA() : base("AYA", "Pago de agua AyA", "Número de servicio", "RAY")
        {
            Name = "FrmAyA";
        }
    }
}
