/*
 * Builds a report for the current user and Jornada and handles the payment screen's
 * currency-change fields and integration buttons. ArqJornadaWU runs the stored query, copies its
 * rows into a typed dataset and binds it to a Crystal Reports viewer. The edit handlers recompute
 * dollar and change amounts from varHMasDolarVenta and varHMasDolarCompra. Each integration button
 * opens its modal form only when CApp.ValidateAccess allows it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RallaTor.GUI;
using RallaTor.GUI.FormBases;
using RallaTor.Model;
using RallaTor.Tienda.MainForms;
using RallaTor.Tienda.Reportes;
using DevExpress.XtraEditors;
using RallaTor.Tienda.MainForms.Forms.OtrosServ.TigoMoney;
using RallaTor.Tienda.MainForms.Forms.OtrosServ.RapiBAC;

namespace RallaTor.Tienda.MainForms.Forms
{
    /// <summary>
    /// Implements Payment interface form
    /// </summary>
    public partial class frmPagoServicios : frmBase
    {
        /// <summary>
        /// Runs C_REPORTE_WU_ARQ with the current user and Jornada and loads the report file from a
        /// fixed path. It fills the typed dataset and binds it to crystalReportViewer1 before
        /// refreshing the viewer and GridCRepJorn.
        /// </summary>
        private void ArqJornadaWU()
        {
            RallaTor.Utils.QueryParams oParams = new RallaTor.Utils.QueryParams();
            oParams.AddReplaceParam("pUsuario", CApp.usuario);
            oParams.AddReplaceParam("pJornada", Program.Jornada.ToString());
            DataSet ds = CApp.bll.getDataSet("PDV", "C_REPORTE_WU_ARQ", oParams);
            CR_ArqWU Rpt = new CR_ArqWU();
            dsArqWesternU Ds = new dsArqWesternU();
            Rpt.Load(@"C:\ejemplo\POS Retail 8.0.0\CR_ArqWU.rpt");
            foreach (DataRow Rowds in ds.Tables[0].Rows)
            {
                // Values are positional, so their order must match the columns of table 1. Column
                // 3 is converted to double and the other five to string.
                Ds.Tables[1].Rows.Add(new object[] { Convert.ToString(Rowds[0]), Convert.ToString(Rowds[1]), Convert.ToString(Rowds[2]), Convert.ToDouble(Rowds[3]), Convert.ToString(Rowds[4]), Convert.ToString(Rowds[5]) });
            }
            // Table 0 gets a single row holding Jornada, Caja and an empty string.
            Ds.Tables[0].Rows.Add(new string[] { Program.Jornada.ToString(), Program.Caja.ToString(), string.Empty }); //Pinza con ouput solo para que salga el DataSet
            Rpt.SetDataSource(Ds);
            crystalReportViewer1.ReportSource = Rpt;
            crystalReportViewer1.Refresh();
            GridCRepJorn.Refresh();
        }

        #region METODOS PARA CALCULAR EL TASA Y MONTO DE CONVERSION
        /// <summary>
        /// Divides the typed amount by varHMasDolarVenta to get dollars. For example, 5000 / 500
        /// shows "10", while 300 / 500 gives 0.6, which is below 1 and shows "0". Empty or
        /// non-numeric input also shows "0". The colon change is recalculated in every case.
        /// </summary>
        private void txtPagaCnCol_EditValueChanged(object sender, EventArgs e)
        {
            float MontPagaCol;
            if (txtPagaCnCol.Text != "" && float.TryParse(txtPagaCnCol.Text, out MontPagaCol))
            {
                float MontConvDol = MontPagaCol / float.Parse(varHMasDolarVenta);
                if (MontConvDol >= 1)
                {
                    txtMontDoldispNic.Text = MontConvDol.ToString();
                }
                else { txtMontDoldispNic.Text = "0"; }
            }
            else { txtMontDoldispNic.Text = "0"; }
            CalcVueltoCol();
        }
        /// <summary>
        /// Both dollar-payment fields call CalcVueltoDol, so the change stays current whichever one
        /// is edited.
        /// </summary>
        private void txtpagDolNic_EditValueChanged(object sender, EventArgs e)
        {
            CalcVueltoDol();
        }
        /// <summary>
        /// Editing the received amount recalculates the colon change, just as editing the paid
        /// amount does.
        /// </summary>
        private void txtMontRecDolNic_EditValueChanged(object sender, EventArgs e)
        {
            CalcVueltoCol();
        }
        private void txtrecDolDolNic_EditValueChanged(object sender, EventArgs e)
        {
            CalcVueltoDol();
        }
        /// <summary>
        /// Change is the available dollars minus the received dollars, times the selling rate. For
        /// example, (10 − 8) × 500 = 1000. Only the received field is checked for emptiness,
        /// because txtMontDoldispNic is always set to a number by the handler above.
        /// </summary>
        private void CalcVueltoCol()
        {
            if (txtMontRecDolNic.Text != "")
            {
                decimal CalcVuelCol = (Decimal.Parse(txtMontDoldispNic.Text) - Decimal.Parse(txtMontRecDolNic.Text)) * Decimal.Parse(varHMasDolarVenta);
                txtvueltoColNic.Text = CalcVuelCol.ToString();
            }
            else { txtvueltoColNic.Text = "0"; }
        }
        /// <summary>
        /// Uses the purchase rate rather than the selling rate. For example, (20 − 15) × 490 =
        /// 2450. If either field is empty, it shows "0".
        /// </summary>
        private void CalcVueltoDol()
        {
            if (txtrecDolDolNic.Text != "" && txtpagDolNic.Text != "")
            {
                decimal CalcVuelCol = (Decimal.Parse(txtpagDolNic.Text) - Decimal.Parse(txtrecDolDolNic.Text)) * Decimal.Parse(varHMasDolarCompra);
                txtVueltColDolNic.Text = CalcVuelCol.ToString();
            }
            else { txtVueltColDolNic.Text = "0"; }
        }
        #endregion

        /// <summary>
        /// Each integration button checks a permission code with a description. It opens the form
        /// modally only when the check returns true and does nothing otherwise.
        /// </summary>
        private void btnCNFL_Click(object sender, EventArgs e)
        {
            if (CApp.ValidateAccess("ICNFL", "Integracion CNFL"))
            {
                RallaTor.Tienda.MainForms.Forms.OtrosServ.CNFL.FrmCNFL form = new Forms.OtrosServ.CNFL.FrmCNFL();
                form.ShowDialog();
            }
            
        }

        private void btnAyA_Click(object sender, EventArgs e)
        {
            if (CApp.ValidateAccess("IAyA", "Integracion AyA"))
            {
                RallaTor.Tienda.MainForms.Forms.OtrosServ.AyA.FrmAyA form = new Forms.OtrosServ.AyA.FrmAyA();
                form.ShowDialog();
            }
            
        }

        private void btnDHL_Click(object sender, EventArgs e)
        {
            if (CApp.ValidateAccess("IDHL", "Integracion DHL"))
            {
                RallaTor.Tienda.MainForms.Forms.OtrosServ.DHL.FrmDHL form = new Forms.OtrosServ.DHL.FrmDHL();
                form.ShowDialog();
            }
            
        }

        private void btnMarchamos_Click(object sender, EventArgs e)
        {
            if (CApp.ValidateAccess("IMARCHAMOS", "Integracion Marchamos"))
            {
                RallaTor.Tienda.MainForms.Forms.OtrosServ.Marchamos.FrmMarchamos form = new Forms.OtrosServ.Marchamos.FrmMarchamos();
                form.ShowDialog();
            }
            
        }

        private void gdCtlReimpWU_Click(object sender, EventArgs e)
        {

        }

        private void btnRapiBAC_Click(object sender, EventArgs e)
        {
            if (CApp.ValidateAccess("IRAPIBAC", "Integracion RapiBAC"))
            {
                RallaTor.Tienda.MainForms.Forms.OtrosServ.RapiBAC.FrmRapibac form = new Forms.OtrosServ.RapiBAC.FrmRapibac();
                form.ShowDialog();
            }
        }

        /// <summary>
        /// Disposes the designer components container, when present, before the base form's
        /// disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
