namespace RallaTor.Tienda.MainForms.Forms.Cupones
{
    /// <summary>The coupons of the brateto app: applied to the order like the PelroTra coupons.</summary>
    public class FrmBratetoCupones : CreditIxsavio.FrmAplCupon
    {
        public FrmBratetoCupones()
        {
            lbCaption.Text = "Cupones";
            Text = lbCaption.Text;
        }

        protected override string TipoCupon
        {
            get { return "APP"; }
        }
    }
}
