/*
 * Collects credit instalments for the "VELRIVIA" company: it relabels the caption and window and
 * overrides Empresa, leaving all collection logic to FrmPagoCuots.
 */
namespace RallaTor.Tienda.MainForms.Forms.VelriViaits
{
    /// <summary>Collects instalments of VELRIVIAITOS credits (see FrmPagoCuots).</summary>
    public class FrmPagoCuotsM : CreditIxsavio.FrmPagoCuots
    {
        public FrmPagoCuotsM()
        {
            lbCaption.Text = "Pago Cuotas VELRIVIAITOS";
            Text = lbCaption.Text;
        }

        protected override string Empresa
        {
            get { return "VELRIVIA"; }
        }
    }
}
