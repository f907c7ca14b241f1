/*
 * Lets the cashier put a financing plan on the order open in the main sales form, or take it off.
 * Init reads the order's current plan and total, then loads the plan list into the grid.
 * MostrarCuota recomputes the instalment preview whenever grid focus moves. Aplicar and Quitar
 * each run one PDV statement keyed by the same document number, then go through Cerrar. Init must
 * run before any button, since documento and total are set only there.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RallaTor.GUI;
using RallaTor.GUI.FormBases;
using RallaTor.Utils;
using DevExpress.XtraGrid.Views.Base;

namespace RallaTor.Tienda.MainForms.Forms.FormaPago
{
    /// <summary>
    /// Financing and card surcharge of the current order: the cashier picks a plan (instalments and
    /// surcharge percentage) and the order keeps it (ESCENARIO_FINANCIERA, CUOTAS,
    /// PORCENTAJE_INTERES); Quitar takes it off.
    /// </summary>
    public partial class frmFinanciamiento : frmBase
    {
        /// <summary>
        /// Order number captured once in Init; both write statements use it, so the dialog acts on
        /// the order that was current when it opened.
        /// </summary>
        private string documento;
        /// <summary>
        /// Stays 0 when the query returns no row, so the preview then shows the surcharge on zero.
        /// </summary>
        private decimal total;

        public frmFinanciamiento()
        {
            InitializeComponent();
        }

        public override void Init(object[] pArgs)
        {
            base.Init(pArgs);
            documento = Program.FrmMainPos.Order.ToString();
            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("DOCUMENTO", documento);
            DataSet actual = CApp.bll.getDataSet("PDV", "FinanciamientoDocto", qp);
            lblActual.Text = "Sin financiamiento";
            if (actual != null && actual.Tables.Count > 0 && actual.Tables[0].Rows.Count > 0)
            {
                DataRow row = actual.Tables[0].Rows[0];
                total = Convert.ToDecimal(Helpers.Nvl(row["TOTAL"], 0));
                // A row without a plan still supplies the total but keeps the "Sin financiamiento"
                // text.
                if (row["ESCENARIO_FINANCIERA"] != DBNull.Value)
                    lblActual.Text = string.Format("Plan actual: {0}, {1} cuotas, recargo {2:n2}%", row["ESCENARIO_FINANCIERA"], Helpers.Nvl(row["CUOTAS"], 0), Helpers.Nvl(row["PORCENTAJE_INTERES"], 0));
            }
            lblTotal.Text = string.Format("Total del pedido: {0:n2}", total);

            DataSet planes = CApp.bll.getDataSet("PDV", "EscenariosFinancieros");
            gcEscenarios.DataSource = planes != null && planes.Tables.Count > 0 ? planes.Tables[0] : null;
            // Shows the preview for whichever row is focused right after binding, without waiting
            // for the user to move focus.
            MostrarCuota();
        }

        /// <summary>The total with the focused plan's surcharge and the amount of each instalment.</summary>
        private void MostrarCuota()
        {
            object cuotas = gvEscenarios.GetFocusedRowCellValue("CUOTAS");
            if (cuotas == null || cuotas == DBNull.Value)
            {
                lblCuota.Text = "";
                return;
            }
            decimal porcentaje = Convert.ToDecimal(Helpers.Nvl(gvEscenarios.GetFocusedRowCellValue("PORCENTAJE_INTERES"), 0));
            // A plan with zero or negative instalments is treated as one, which keeps the division
            // below from failing.
            decimal n = Math.Max(1, Convert.ToDecimal(cuotas));
            // Example: total 1000 with 12% gives 1120.00; at 3 instalments each is 373.33, so the
            // rounded instalments sum to 1119.99.
            decimal financiado = Math.Round(total * (1 + porcentaje / 100), 2);
            lblCuota.Text = string.Format("Total financiado: {0:n2}   {1} cuotas de {2:n2}", financiado, n, Math.Round(financiado / n, 2));
        }

        private void gvEscenarios_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            MostrarCuota();
        }

        private void btnAplicar_Click(object sender, EventArgs e)
        {
            object escenario = gvEscenarios.GetFocusedRowCellValue("ESCENARIO");
            // With no plan focused, the dialog shows a message, writes nothing and stays open.
            if (escenario == null || escenario == DBNull.Value)
            {
                CApp.ShowMessage("Seleccione un plan de financiamiento", "Financiamiento", true);
                return;
            }
            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("DOCUMENTO", documento);
            qp.AddReplaceParam("ESCENARIO", escenario.ToString());
            CApp.bll.ExecuteSql("AplicarFinanciamiento", qp, "PDV");
            Cerrar();
        }

        private void btnQuitar_Click(object sender, EventArgs e)
        {
            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("DOCUMENTO", documento);
            // Runs even when the order has no plan, with no check beforehand.
            CApp.bll.ExecuteSql("QuitarFinanciamiento", qp, "PDV");
            Cerrar();
        }

        private void Cerrar()
        {
            // The main form reloads the order the statement just changed before this dialog
            // reports OK.
            Program.FrmMainPos.RefreshData();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
