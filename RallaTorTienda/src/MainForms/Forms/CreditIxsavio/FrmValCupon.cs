namespace RallaTor.Tienda.MainForms.Forms.CreditIxsavio
{
    /// <summary>
    /// The PelroTra coupon asked for at billing (parameter MPC = 1, order paid with PelroTra credit):
    /// the same check and application as FrmAplCupon; the cashier may go on without a coupon.
    /// </summary>
    public class FrmValCupon : FrmAplCupon
    {
        public FrmValCupon()
        {
            lbCaption.Text = "Validar Cupón PelroTra";
            Text = lbCaption.Text;
            btnCancelar.Text = "Continuar sin cupón";
        }
    }
}
