/*
 * Collects instalment payments for one credit company. Consultar loads the customer's pending
 * instalments, shows the name and presets the amount to the first balance. Focusing another row
 * moves the amount to that row's balance. Pagar records the payment against the focused instalment
 * and calls Consultar again to show the new balances.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using RallaTor.GUI;
using RallaTor.GUI.FormBases;
using RallaTor.Utils;
using DevExpress.XtraGrid.Views.Base;

namespace RallaTor.Tienda.MainForms.Forms.CreditIxsavio
{
    /// <summary>
    /// Collects instalments of a customer's credit: finds the instalments still owed by the
    /// customer's identification and records the amount paid against the one chosen, in the till
    /// and shift. The credit company is Empresa (Brateto/IXSAVIO here; Instacredit and VELRIVIAITOS
    /// in their own screens).
    /// </summary>
    public partial class FrmPagoCuots : frmBase
    {
        public FrmPagoCuots()
        {
            InitializeComponent();
            ActiveControl = txtIdentificacion;
        }

        /// <summary>The credit company of the instalments (CR_CUOTAS.EMPRESA).</summary>
        protected virtual string Empresa
        {
            // Subclasses override this for other credit companies.
            get { return "IXSAVIO"; }
        }

        private void Consultar()
        {
            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("EMPRESA", Empresa);
            qp.AddReplaceParam("IDENTIFICACION", txtIdentificacion.Text.Trim().Replace("'", "''"));
            DataSet ds = CApp.bll.getDataSet("PDV", "CR_CUOTAS_PENDIENTES", qp);
            DataTable cuotas = ds != null && ds.Tables.Count > 0 ? ds.Tables[0] : null;
            // The grid is bound even when cuotas is null, so the previous customer's rows
            // disappear.
            gcCuotas.DataSource = cuotas;
            if (cuotas == null || cuotas.Rows.Count == 0)
            {
                lblNombre.Text = "El cliente no tiene cuotas pendientes";
                txtMonto.EditValue = null;
                return;
            }
            // The name and the starting amount come from the first row only.
            lblNombre.Text = Helpers.ObjToStr(cuotas.Rows[0]["NOMBRE"]);
            txtMonto.EditValue = cuotas.Rows[0]["SALDO"];
        }

        private void btnConsultar_Click(object sender, EventArgs e)
        {
            // A blank identification only refocuses the box.
            if (txtIdentificacion.Text.Trim() == "")
            {
                txtIdentificacion.Focus();
                return;
            }
            Consultar();
        }

        private void gvCuotas_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            object saldo = gvCuotas.GetFocusedRowCellValue("SALDO");
            // A null or DBNull balance leaves the current amount as it is.
            if (saldo != null && saldo != DBNull.Value)
                txtMonto.EditValue = saldo;
        }

        private void btnPagar_Click(object sender, EventArgs e)
        {
            object credito = gvCuotas.GetFocusedRowCellValue("CREDITO");
            if (credito == null || credito == DBNull.Value)
            {
                CApp.ShowMessage("Seleccione la cuota a pagar", lbCaption.Text, true);
                return;
            }
            decimal saldo = Convert.ToDecimal(gvCuotas.GetFocusedRowCellValue("SALDO"));
            decimal monto;
            // With a balance of 150.00, amounts of 0 or 200 are rejected, and 150 or 80.50 are
            // accepted. TryParse uses the current culture, while the query gets the invariant
            // form.
            if (!decimal.TryParse(Helpers.ObjToStr(txtMonto.EditValue), out monto) || monto <= 0 || monto > saldo)
            {
                CApp.ShowMessage(string.Format("El monto debe ser mayor que cero y no mayor que el saldo de la cuota ({0:n2})", saldo), lbCaption.Text, true);
                txtMonto.Focus();
                return;
            }
            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("EMPRESA", Empresa);
            qp.AddReplaceParam("CREDITO", credito.ToString().Replace("'", "''"));
            qp.AddReplaceParam("CUOTA", Helpers.ObjToStr(gvCuotas.GetFocusedRowCellValue("CUOTA")));
            qp.AddReplaceParam("MONTO", monto.ToString(CultureInfo.InvariantCulture));
            // With no till or shift set, 0 is sent.
            qp.AddReplaceParam("CAJA", Helpers.ObjToStr(Helpers.Nvl(Program.Caja, 0)));
            qp.AddReplaceParam("JORNADA", Helpers.ObjToStr(Helpers.Nvl(Program.Jornada, 0)));
            qp.AddReplaceParam("USUARIO", CApp.usuario);
            CApp.bll.ExecuteSql("CR_PAGO_CUOTA", qp, "PDV");
            // Runs after the payment is recorded, with the same parameters.
            CApp.bll.ExecuteSql("CR_SALDO_CUOTA", qp, "PDV");
            CApp.ShowMessage(string.Format("Pago de {0:n2} aplicado al crédito {1}", monto, credito), lbCaption.Text, false);
            // Reloading puts the focus back on the first row and resets the amount to its balance.
            Consultar();
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
