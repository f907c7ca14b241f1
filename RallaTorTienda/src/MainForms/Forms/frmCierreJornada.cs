/*
 * Part of the day-closing form: it shows a per-cashier report for the current journey in a modal
 * viewer, opens the credit installments report window, and releases designer components on
 * dispose. The report is built from two data sets, company data and cashier records, and the
 * viewer opens only when both return rows.
 */
using System;
using System.Windows.Forms;
using RallaTor.GUI;
using RallaTor.GUI.FormBases;
using RallaTor.Tienda.MainForms.Classes;
using System.Transactions;
using System.Data;
using System.Timers;

using RallaTor.Utils;
using RallaTor.Tienda.MainForms.EVERTECEPS;
using RallaTor.Tienda.EpsEvertec;
using EvertecWmsBNCR.Classes;
using RallaTor.Framework.CallWirePos;
using RallaTor.Tienda.MainForms.Forms.CreditIxsavio;

namespace RallaTor.Tienda.MainForms.Forms
{
    public partial class frmCierreJornada : frmBase
    {
        private void sbtnReporteRCG_Click(object sender, EventArgs e)
        {
            CrystalDecisions.CrystalReports.Engine.ReportDocument Reporte = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
            Reporte.Load(CApp.ExeDir + "CRRegistroCajero.rpt");
            DataSet DetReport = new DataSet();

            // When the company query returns no rows, the method ends with no report and no
            // message.
            DetReport = CApp.bll.getDataSet("PDV", "WMS_EMPRESAS");
            if (DetReport.Tables.Count > 0 && DetReport.Tables[0].Rows.Count > 0)
            {
                Reporte.Database.Tables["WMS_EMPRESAS"].SetDataSource(DetReport.Tables[0]);

                DataSet QueryReport = new DataSet();

                QueryParams qp = new QueryParams();
                // The current journey number fills the JORNADA placeholder, so only that journey's
                // cashier records are returned.
                qp.AddReplaceParam("JORNADA", Program.Jornada.ToString());

                QueryReport = CApp.bll.getDataSet("PDV", "ObtRegCajRepD", qp);

                if (QueryReport.Tables.Count > 0 && QueryReport.Tables[0].Rows.Count > 0)
                {
                    Reporte.Database.Tables["WMS_V_REGISTRO_CAJEROS"].SetDataSource(QueryReport.Tables[0]);
                    // Both report tables are bound before Refresh, so the report draws from these
                    // data sets.
                    Reporte.Refresh();
                    var newFrmReporte = new FrmReporte(Reporte);
                    newFrmReporte.ShowDialog();
                }
                else
                {
                    // Shown only when company data exists but the journey has no cashier records.
                    CApp.ShowMessage("No hay datos para mostrar", "Registro Por Cajero Dolares", false);
                }

            }
            
          
        }

        private void btnCredCuotsEk_Click(object sender, EventArgs e)
        {
            var FrmObj = new FrmRepCrediCuotsEk();

            FrmObj.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, not during finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
