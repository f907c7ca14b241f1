/*
 * Instacredit instalment screen: the FrmPagoCuots base does the work, and this class only sets the
 * caption and reports INSTACREDIT as Empresa.
 */
namespace RallaTor.Tienda.MainForms.Forms.Instacredit
{
    /// <summary>Collects instalments of Instacredit credits (see FrmPagoCuots).</summary>
    public class FrmPagoCuotsI : CreditIxsavio.FrmPagoCuots
    {
        public FrmPagoCuotsI()
        {
            lbCaption.Text = "Pago Cuotas Crédito Instacredit";
            Text = lbCaption.Text;
        }

        protected override string Empresa
        {
            get { return "INSTACREDIT"; }
        }
    }
}
