/*
 * Validates a typed coupon against the current order and, if it passes, ties the coupon to that
 * order. Checks run in order: the coupon exists, it is not redeemed, it is not applied elsewhere,
 * and it is not expired. The first failure goes through Rechazar and leaves the dialog open for
 * another try.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RallaTor.GUI;
using RallaTor.GUI.FormBases;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms.Forms.CreditIxsavio
{
    /// <summary>
    /// Applies a coupon to the current order: the coupon must exist for this kind (TipoCupon), be
    /// neither redeemed nor applied to another order, and not be past its date. Applying ties it to
    /// the order; it is redeemed when the order is billed.
    /// </summary>
    public partial class FrmAplCupon : frmBase
    {
        public FrmAplCupon()
        {
            InitializeComponent();
            ActiveControl = txtCupon;
        }

        /// <summary>The kind of coupon this screen takes (TDA_CUPONES.TIPO).</summary>
        protected virtual string TipoCupon
        {
            // Subclasses override this to reuse the screen for another coupon kind.
            get { return "PELROTRA"; }
        }

        private void btnAplicar_Click(object sender, EventArgs e)
        {
            string cupon = txtCupon.Text.Trim();
            // A blank entry only puts the cursor back, with no message.
            if (cupon == "")
            {
                txtCupon.Focus();
                return;
            }
            // Both a line in the order and a nonzero order number are required.
            if (Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS.Count == 0 || Program.FrmMainPos.Order == 0)
            {
                CApp.ShowMessage("No ha ingresado ningún producto al pedido", lbCaption.Text, true);
                return;
            }
            string documento = Program.FrmMainPos.Order.ToString();

            QueryParams qp = new QueryParams();
            // Single quotes are doubled, the usual SQL way to keep a quote inside a quoted
            // literal.
            qp.AddReplaceParam("CUPON", cupon.Replace("'", "''"));
            qp.AddReplaceParam("TIPO", TipoCupon);
            DataSet ds = CApp.bll.getDataSet("PDV", "DatosCupon", qp);
            if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
            {
                Rechazar("El cupón no existe");
                return;
            }
            DataRow row = ds.Tables[0].Rows[0];
            string estado = Helpers.ObjToStr(row["ESTADO"]);
            if (estado == "C")
            {
                Rechazar("El cupón ya fue canjeado");
                return;
            }
            // State "A" is rejected only when another document holds the coupon. Applying it again
            // to the same order passes, and AplicarCupon runs again.
            if (estado == "A" && Helpers.ObjToStr(row["DOCUMENTO"]) != documento)
            {
                Rechazar("El cupón está aplicado a otro pedido");
                return;
            }
            // A null VENCE means no expiry. Only the date part is compared, so a coupon due today
            // is still accepted.
            if (row["VENCE"] != DBNull.Value && Convert.ToDateTime(row["VENCE"]).Date < DateTime.Today)
            {
                Rechazar("El cupón está vencido");
                return;
            }

            // The same parameters are reused, so AplicarCupon receives CUPON, TIPO and DOCUMENTO.
            qp.AddReplaceParam("DOCUMENTO", documento);
            CApp.bll.ExecuteSql("AplicarCupon", qp, "PDV");
            lblDetalle.Text = string.Format("{0}\nMonto: {1:n2}", row["DESCRIPCION"], Helpers.Nvl(row["MONTO"], 0));
            CApp.ShowMessage("Cupón aplicado", lbCaption.Text, false);
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Keeps the dialog open and selects the typed text, so the next entry replaces it.
        /// </summary>
        private void Rechazar(string mensaje)
        {
            lblDetalle.Text = mensaje;
            CApp.ShowMessage(mensaje, lbCaption.Text, true);
            txtCupon.Focus();
            txtCupon.SelectAll();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
