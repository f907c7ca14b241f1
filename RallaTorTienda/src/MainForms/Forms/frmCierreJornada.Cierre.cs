using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using RallaTor.GUI;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms.Forms
{
    /// <summary>
    /// The shift close: what the cashier's open shift took per payment type, the close itself, and the
    /// cashier register and CrediCuotas reports (in the other piece). The log-in opens it with Init(null).
    /// </summary>
    public partial class frmCierreJornada
    {
        private DataSet dsResumen;
        private decimal? jornada;

        public frmCierreJornada()
        {
            InitializeComponent();
        }

        /// <summary>Shows the cashier's open shift and what it took per payment type.</summary>
        public override void Init(object[] pArgs)
        {
            base.Init(pArgs);
            jornada = Program.Jornada;
            lblJornada.Text = jornada.HasValue ? "Jornada " + jornada.Value.ToString(CultureInfo.InvariantCulture) + "  -  Caja " + Program.Caja : "Sin jornada abierta";
            btnCerrarJornada.Enabled = jornada.HasValue;
            sbtnReporteRCG.Enabled = jornada.HasValue;
            btnCredCuotsEk.Enabled = jornada.HasValue;
            gcResumen.DataSource = null;
            lblTotal.Text = string.Empty;
            if (!jornada.HasValue)
                return;
            try
            {
                QueryParams qp = new QueryParams();
                qp.AddReplaceParam("JORNADA", jornada.Value.ToString(CultureInfo.InvariantCulture));
                dsResumen = CApp.bll.getDataSet("PDV", "ResumenJornada", qp);
                gcResumen.DataSource = dsResumen.Tables[0];
                decimal total = 0;
                foreach (DataRow row in dsResumen.Tables[0].Rows)
                    total += row["VALOR"] is DBNull ? 0 : Convert.ToDecimal(row["VALOR"]);
                lblTotal.Text = "Total de la jornada: " + total.ToString("N2", CultureInfo.CurrentCulture);
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "Cerrar Jornada", true);
            }
        }

        /// <summary>Closes the shift after asking; the register then has no open shift for the cashier.</summary>
        private void btnCerrarJornada_Click(object sender, EventArgs e)
        {
            if (CApp.ShowMessage("¿Cerrar la jornada " + jornada + "?", "Cerrar Jornada", false, true) != DialogResult.OK)
                return;
            try
            {
                QueryParams qp = new QueryParams();
                qp.AddReplaceParam("JORNADA", jornada.Value.ToString(CultureInfo.InvariantCulture));
                CApp.bll.ExecuteSql("CerrarJornada", qp, "PDV");
                Program.CerrarJornada();
                CApp.ShowMessage("Jornada cerrada", "Cerrar Jornada");
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "Cerrar Jornada", true);
            }
        }
    }
}
