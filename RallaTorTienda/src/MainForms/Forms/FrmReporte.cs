/*
 * Shows a caller-supplied report document in a viewer that fills a maximized form, then titles the
 * form with the report's file name.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;

namespace RallaTor.Tienda.MainForms.Forms
{
    /// <summary>
    /// Shows a Crystal report that the caller has loaded and filled (the cashier register of the shift close,
    /// the marchamos report) in a report viewer, as a dialog.
    /// </summary>
    public class FrmReporte : Form
    {
        private CrystalReportViewer crvReporte;
        private ReportDocument reporte;

        public FrmReporte(ReportDocument pReporte)
        {
            // InitializeComponent must run first because it creates crvReporte; setting
            // ReportSource before it would hit a null field.
            InitializeComponent();
            reporte = pReporte;
            crvReporte.ReportSource = pReporte;
        }

        private void InitializeComponent()
        {
            this.crvReporte = new CrystalReportViewer();
            this.SuspendLayout();
            // 
            // crvReporte
            // 
            this.crvReporte.Dock = DockStyle.Fill;
            this.crvReporte.Name = "crvReporte";
            this.crvReporte.TabIndex = 0;
            // 
            // FrmReporte
            // 
            this.ClientSize = new Size(800, 600);
            this.Controls.Add(this.crvReporte);
            this.Name = "FrmReporte";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Reporte";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.FrmReporte_Load);
            this.ResumeLayout(false);
        }

        private void FrmReporte_Load(object sender, EventArgs e)
        {
            // For "C:\Rep\Caja.rpt" the title becomes "Caja"; without a file name it stays
            // "Reporte".
            if (reporte != null && reporte.FileName != null)
                Text = System.IO.Path.GetFileNameWithoutExtension(reporte.FileName.Replace('\\', '/'));
        }
    }
}
