using System;
using System.Drawing;

namespace RallaTor.Tienda.MainForms.Forms
{
    /// <summary>
    /// Consulta de Vales: the vouchers (amount, expiry, state, customer, the document that issued it and the
    /// invoice that cashed it) whose number contains what is typed, or those of a customer code.
    /// </summary>
    public class FrmVales : frmGridBase
    {
        public FrmVales()
        {
            CrearFiltro("Vale o cliente", 104, 200);
            CrearPantalla("FrmVales", "Consulta de Vales", "Vales", new Size(720, 420), false, false);
            this.Load += new EventHandler(this.FrmVales_Load);
        }

        private void FrmVales_Load(object sender, EventArgs e)
        {
            txtFiltro.Focus();
        }

        /// <summary>The vouchers whose number contains the text typed, or those of the customer of that code.</summary>
        protected override void LlenarGrid()
        {
            LlenarPorFiltro("ConsultaVales");
        }
    }
}
