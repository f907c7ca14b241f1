/*
 * Shows the CrediCuotas EK payments of the current shift in a grid, with a total label above it.
 * The constructor builds the label, hands it to CrearPantalla and hooks Load to the base Buscar.
 * The LlenarGrid override queries the rows for Program.Jornada, binds them and sums VALOR into the
 * label.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using DevExpress.XtraEditors;
using RallaTor.GUI;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms.Forms
{
    /// <summary>
    /// The CrediCuotas EK report of the shift close: each CrediCuotas payment of the cashier's open shift, and
    /// their total.
    /// </summary>
    public class FrmRepCrediCuotsEk : frmGridBase
    {
        private LabelControl lblTotal;

        public FrmRepCrediCuotsEk()
        {
            this.lblTotal = new LabelControl();
            this.lblTotal.Location = new Point(12, 16);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new Size(300, 16);
            // The label must exist before this call because CrearPantalla receives it to place on
            // the screen.
            CrearPantalla("FrmRepCrediCuotsEk", "Reporte CrediCuotas", "Pagos", new Size(640, 380), false, false, this.lblTotal);
            this.Load += new EventHandler(this.FrmRepCrediCuotsEk_Load);
        }

        private void FrmRepCrediCuotsEk_Load(object sender, EventArgs e)
        {
            Buscar();
        }

        /// <summary>The CrediCuotas EK payments (payment type 34) of the cashier's open shift.</summary>
        protected override void LlenarGrid()
        {
            decimal? jornada = Program.Jornada;
            QueryParams qp = new QueryParams();
            // Invariant culture keeps a dot as the decimal mark (12.5, not 12,5). With no open
            // shift, the literal NULL is substituted.
            qp.AddReplaceParam("JORNADA", jornada.HasValue ? jornada.Value.ToString(CultureInfo.InvariantCulture) : "NULL");
            dsDatos = CApp.bll.getDataSet("PDV", "RepCrediCuotsEk", qp);
            gcDatos.DataSource = dsDatos.Tables[0];
            decimal total = 0;
            foreach (DataRow row in dsDatos.Tables[0].Rows)
                total += row["VALOR"] is DBNull ? 0 : Convert.ToDecimal(row["VALOR"]);
            // The total is shown in the user's culture with two decimals, e.g. 1234.5 becomes
            // "Total: 1,234.50" under en-US.
            lblTotal.Text = "Total: " + total.ToString("N2", CultureInfo.CurrentCulture);
        }
    }
}
