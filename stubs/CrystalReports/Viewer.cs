// Stand-in for Crystal Reports' WinForms viewer, CrystalDecisions.Windows.Forms.CrystalReportViewer. The .rpt
// layouts are not rendered: the viewer shows the report's name and its data, one tab per table, each table in a
// read-only grid.
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;

namespace CrystalDecisions.Windows.Forms
{
    public class CrystalReportViewer : UserControl
    {
        readonly Label title = new Label { Dock = DockStyle.Top, Height = 22, TextAlign = ContentAlignment.MiddleLeft };
        readonly TabControl pages = new TabControl { Dock = DockStyle.Fill };
        object reportSource;

        public CrystalReportViewer()
        {
            Controls.Add(pages);
            Controls.Add(title);
        }

        /// <summary>A ReportDocument, or a cached report component (ICachedReport) whose report is shown.</summary>
        public object ReportSource
        {
            get => reportSource;
            set
            {
                reportSource = value;
                ShowReport();
            }
        }

        /// <summary>Shows the report's data again, as it is now.</summary>
        public override void Refresh()
        {
            ShowReport();
            base.Refresh();
        }

        void ShowReport()
        {
            ReportDocument report = reportSource as ReportDocument;
            if (report == null && reportSource is ICachedReport cached)
                report = cached.CreateReport();

            pages.SuspendLayout();
            foreach (TabPage old in pages.TabPages)
                old.Dispose();
            pages.TabPages.Clear();
            if (report == null)
            {
                title.Text = string.Empty;
            }
            else
            {
                title.Text = report.FileName != null ? Path.GetFileNameWithoutExtension(report.FileName.Replace('\\', '/'))
                                                     : report.GetType().Name;
                foreach (Table table in report.Database.Tables)
                {
                    if (table.Data == null)
                        continue;
                    TabPage page = new TabPage(table.Name);
                    page.Controls.Add(new DataGridView
                    {
                        Dock = DockStyle.Fill,
                        ReadOnly = true,
                        AllowUserToAddRows = false,
                        AllowUserToDeleteRows = false,
                        AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells,
                        DataSource = table.Data,
                    });
                    pages.TabPages.Add(page);
                }
            }
            pages.ResumeLayout();
        }
    }
}
