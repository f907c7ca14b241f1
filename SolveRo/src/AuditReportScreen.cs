/*
 * Copies textReport into a read-only, unwrapped text box when the form loads; the button or Escape
 * closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SolveRo
{
    /// <summary>
    /// Shows the text of the audit report on screen instead of printing it.
    /// </summary>
    public class AuditReportScreen : Form
    {
        public string textReport = "";

        private TextBox TBxReport;
        private Button BTnClose;

        public AuditReportScreen()
        {
            InitializeComponent();
        }

        private void AuditReportScreen_Load(object sender, EventArgs e)
        {
            // textReport must be set before the form is shown; bare line feeds become
            // Environment.NewLine so the multiline box breaks lines.
            TBxReport.Text = textReport.Replace("\n", Environment.NewLine);
        }

        private void BTnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            TBxReport = new TextBox();
            BTnClose = new Button();
            SuspendLayout();

            TBxReport.Font = new Font("Courier New", 10F);
            TBxReport.Location = new Point(12, 12);
            TBxReport.Multiline = true;
            TBxReport.Name = "TBxReport";
            TBxReport.ReadOnly = true;
            TBxReport.ScrollBars = ScrollBars.Both;
            TBxReport.Size = new Size(560, 480);
            TBxReport.WordWrap = false;

            BTnClose.Location = new Point(468, 504);
            BTnClose.Name = "BTnClose";
            BTnClose.Size = new Size(104, 36);
            BTnClose.Text = "&CLOSE";
            BTnClose.Click += new EventHandler(BTnClose_Click);

            CancelButton = BTnClose;
            BackColor = Color.LightSteelBlue;
            ClientSize = new Size(584, 552);
            Controls.Add(TBxReport);
            Controls.Add(BTnClose);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AuditReportScreen";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Audit Report";
            Load += new EventHandler(AuditReportScreen_Load);
            ResumeLayout(false);
        }
    }
}
