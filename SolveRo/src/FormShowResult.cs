/*
 * A modal result dialog: the constructor fills the two labels, and OK, Enter and Escape all click
 * the same button, which closes the form with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SolveRo
{
    /// <summary>
    /// Shows the outcome of a transaction (its name and the host's answer or the reason it stopped) until
    /// the operator presses OK, Enter or Escape.
    /// </summary>
    public class FormShowResult : Form
    {
        private Label LBlTran;
        private Label LBlResult;
        private Button BTnOK;

        public FormShowResult(string Title, string Result)
        {
            InitializeComponent();
            // InitializeComponent must run first, because the labels filled here are only created
            // there.
            LBlTran.Text = Title;
            LBlResult.Text = Result;
        }

        private void BTnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            LBlTran = new Label();
            LBlResult = new Label();
            BTnOK = new Button();
            SuspendLayout();

            LBlTran.BorderStyle = BorderStyle.FixedSingle;
            LBlTran.Font = new Font("Tahoma", 18F, FontStyle.Bold);
            LBlTran.ForeColor = Color.Navy;
            LBlTran.Location = new Point(12, 12);
            LBlTran.Name = "LBlTran";
            LBlTran.Size = new Size(416, 40);
            LBlTran.TextAlign = ContentAlignment.MiddleCenter;

            LBlResult.Font = new Font("Tahoma", 14.25F, FontStyle.Bold);
            LBlResult.Location = new Point(12, 64);
            LBlResult.Name = "LBlResult";
            LBlResult.Size = new Size(416, 80);
            LBlResult.TextAlign = ContentAlignment.MiddleCenter;

            BTnOK.Location = new Point(168, 156);
            BTnOK.Name = "BTnOK";
            BTnOK.Size = new Size(104, 40);
            BTnOK.Text = "OK";
            BTnOK.Click += new EventHandler(BTnOK_Click);

            AcceptButton = BTnOK;
            CancelButton = BTnOK;
            BackColor = Color.LightSteelBlue;
            ClientSize = new Size(440, 208);
            ControlBox = false;
            Controls.Add(LBlTran);
            Controls.Add(LBlResult);
            Controls.Add(BTnOK);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "FormShowResult";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "ELVOTOR";
            TopMost = true;
            ResumeLayout(false);
        }
    }
}
