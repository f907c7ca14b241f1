/*
 * Lists the invoices of the customer whose NIT is typed in, between two dates, and turns them into
 * one consolidated invoice of the open shift. LlenarGrid looks up the customer and fills the grid,
 * keeping the customer in socio; btnConsolidar_Click relies on that value and on the listed rows.
 * Both steps build their parameters through Fechas, so the list and the consolidation use the same
 * parameter names and formats.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RallaTor.GUI;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms.Forms.CierreConsol
{
    /// <summary>
    /// Consolidación de Facturas: lists a customer's (by NIT) invoices between two dates that are in no
    /// consolidated invoice yet, and gathers them into one consolidated invoice (FC) of the open shift, whose total
    /// is theirs.
    /// </summary>
    public class frmConsolidacion : frmGridBase
    {
        private TextEdit txtNit;
        private DateEdit dteDesde;
        private DateEdit dteHasta;
        /// <summary>
        /// Customer found for the typed NIT. It stays null when no customer matched, and
        /// btnConsolidar_Click then refuses to run.
        /// </summary>
        private decimal? socio;

        public frmConsolidacion()
        {
            this.txtNit = new TextEdit();
            this.dteDesde = new DateEdit();
            this.dteHasta = new DateEdit();
            this.txtNit.Location = new Point(52, 11);
            this.txtNit.Name = "txtNit";
            this.txtNit.Size = new Size(130, 20);
            this.txtNit.TabIndex = 0;
            // The NIT box uses the base form's filter key handler.
            this.txtNit.KeyDown += new KeyEventHandler(this.txtFiltro_KeyDown);
            this.dteDesde.Location = new Point(230, 11);
            this.dteDesde.Name = "dteDesde";
            this.dteDesde.Size = new Size(110, 20);
            this.dteDesde.TabIndex = 1;
            this.dteHasta.Location = new Point(388, 11);
            this.dteHasta.Name = "dteHasta";
            this.dteHasta.Size = new Size(110, 20);
            this.dteHasta.TabIndex = 2;
            CrearFiltro(506, 3, Etiqueta("lblNit", "NIT", 12, 0, 14), txtNit, Etiqueta("lblDesde", "Desde", 190, 0, 14), dteDesde,
                Etiqueta("lblHasta", "Hasta", 348, 0, 14), dteHasta);
            CrearPantalla("frmConsolidacion", "Consolidación de Facturas", "Facturas", new Size(780, 420), false, false,
                Boton("btnConsolidar", "&Consolidar", 12, 100, 5, this.btnConsolidar_Click));
            this.Load += new EventHandler(this.frmConsolidacion_Load);
        }

        private void frmConsolidacion_Load(object sender, EventArgs e)
        {
            // The default range runs from the first of the current month to today; on the 17th it
            // covers days 1 to 17.
            dteDesde.EditValue = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            dteHasta.EditValue = DateTime.Today;
        }

        /// <summary>The customer's invoices between the two dates that are in no consolidated invoice yet.</summary>
        protected override void LlenarGrid()
        {
            // socio is cleared before the lookup, so a NIT with no customer leaves it null.
            // Consolidation is then refused even though dsDatos still holds the previous result.
            socio = null;
            gcDatos.DataSource = null;
            socio = SocioPorNit(Helpers.ObjToStr(txtNit.EditValue).Trim());
            if (!socio.HasValue)
                return;
            dsDatos = CApp.bll.getDataSet("PDV", "FacturasConsolidar", Fechas());
            gcDatos.DataSource = dsDatos.Tables[0];
        }

        /// <summary>The customer and the two dates (each as YYYY-MM-DD).</summary>
        private QueryParams Fechas()
        {
            // An empty or non-date editor falls back to today.
            DateTime desde = dteDesde.EditValue is DateTime ? (DateTime)dteDesde.EditValue : DateTime.Today;
            DateTime hasta = dteHasta.EditValue is DateTime ? (DateTime)dteHasta.EditValue : DateTime.Today;
            QueryParams qp = new QueryParams();
            // socio.Value throws when socio is null, so callers must check HasValue first.
            // Invariant culture keeps the number and date text the same under any regional
            // setting.
            qp.AddReplaceParam("SOCIO", socio.Value.ToString(CultureInfo.InvariantCulture));
            qp.AddReplaceParam("DESDE", desde.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            qp.AddReplaceParam("HASTA", hasta.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            return qp;
        }

        private void btnConsolidar_Click(object sender, EventArgs e)
        {
            // The row count checked here is from the last listing. The dates are read again from
            // the editors by Fechas below.
            if (!socio.HasValue || dsDatos == null || dsDatos.Tables[0].Rows.Count == 0)
            {
                CApp.ShowMessage("No hay facturas que consolidar", "Consolidación de Facturas", true);
                return;
            }
            decimal jornada;
            // Nothing is consolidated unless JornadaAbierta returns true and supplies the shift
            // number.
            if (!JornadaAbierta(out jornada))
                return;
            try
            {
                QueryParams qp = Fechas();
                ParametrosCaja(qp, jornada);
                CApp.bll.ExecuteSql("ConsolidarFacturas", qp, "PDV");
                CApp.ShowMessage("Facturas consolidadas", "Consolidación de Facturas");
                // The grid is reloaded only on success. After an exception it still shows the
                // earlier rows.
                LlenarGrid();
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "Consolidación de Facturas", true);
            }
        }
    }
}
