/*
 * The amount is worked out again from the typed digits on every change: the key filter lets only
 * digits and backspace in, TypedAmount divides the digit string by 100, and the label beside the
 * currency symbol shows the formatted result. The caller sets the limits with SetParams before
 * showing the form, may preload a value with SetAmount, and reads nAmount after an OK result. OK
 * is refused with a beep while there are too few digits, or while the amount is zero and zero is
 * not allowed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SolveRo
{
    /// <summary>
    /// Asks for one amount. Digits are typed as on a terminal keypad: the amount is the digits in hundredths
    /// ("1250" is 12.50), shown as ElvoTorUtils.FormatAmount shows it for the decimal places given.
    /// </summary>
    public class AmountEntry : Form
    {
        /// <summary>
        /// Set only when OK is accepted; after Cancel it keeps the 0 from SetParams.
        /// </summary>
        public double nAmount;

        private int MinDigits = 1;
        private int DPP = 2;
        private bool AllowZero;

        private Label LBlTitle;
        private Label LBlSymbol;
        private Label LBlAmount;
        private TextBox TBxAmount;
        private Button BTnOK;
        private Button BTnCancel;

        public AmountEntry()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Title, least and most digits, decimal places, whether 0 is accepted, currency symbol. Clears the
        /// amount.
        /// </summary>
        public void SetParams(string Title, int _MinDigits, int MaxDigits, int _DPP, bool _AllowZero, string CurrencySymbol)
        {
            LBlTitle.Text = Title;
            MinDigits = _MinDigits;
            TBxAmount.MaxLength = MaxDigits;
            DPP = _DPP;
            AllowZero = _AllowZero;
            LBlSymbol.Text = CurrencySymbol;
            nAmount = 0;
            TBxAmount.Text = "";
            // Setting Text to an already empty text raises no TextChanged, so the handler is
            // called directly to refresh the label; it does not read its arguments.
            TBxAmount_TextChanged(null, null);
        }

        public void SetAmount(double Amount)
        {
            // Turns the amount back into hundredths digits: 12.5 becomes the typed digits 1250.
            TBxAmount.Text = Math.Round(Amount * 100).ToString("0");
        }

        private double TypedAmount()
        {
            // Empty text counts as 0; otherwise "1250" gives 1250 / 100.0 = 12.5.
            return TBxAmount.Text == "" ? 0 : long.Parse(TBxAmount.Text) / 100.0;
        }

        private void TBxAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any key other than a digit or backspace is swallowed, and with shortcuts turned off
            // keyboard pasting is blocked as well, so typed text holds only digits.
            if ("0123456789\b".IndexOf(e.KeyChar) == -1)
                e.Handled = true;
        }

        private void TBxAmount_TextChanged(object sender, EventArgs e)
        {
            LBlAmount.Text = ElvoTorUtils.FormatAmount(TypedAmount(), DPP);
        }

        private void BTnOK_Click(object sender, EventArgs e)
        {
            double amount = TypedAmount();
            // MinDigits counts typed characters, not value: with MinDigits 3, "50" is refused even
            // though it is 0.50, and "000" passes the count but is 0, so it needs AllowZero.
            if (TBxAmount.Text.Length < MinDigits || (amount == 0 && !AllowZero))
            {
                Microsoft.VisualBasic.Interaction.Beep();
                TBxAmount.Focus();
                return;
            }
            nAmount = amount;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void BTnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void AmountEntry_Shown(object sender, EventArgs e)
        {
            TBxAmount.Focus();
        }

        private void InitializeComponent()
        {
            LBlTitle = new Label();
            LBlSymbol = new Label();
            LBlAmount = new Label();
            TBxAmount = new TextBox();
            BTnOK = new Button();
            BTnCancel = new Button();
            SuspendLayout();

            LBlTitle.BorderStyle = BorderStyle.FixedSingle;
            LBlTitle.Font = new Font("Tahoma", 14.25F, FontStyle.Bold);
            LBlTitle.ForeColor = Color.Navy;
            LBlTitle.Location = new Point(12, 12);
            LBlTitle.Name = "LBlTitle";
            LBlTitle.Size = new Size(416, 36);
            LBlTitle.TextAlign = ContentAlignment.MiddleCenter;

            LBlSymbol.Font = new Font("Tahoma", 18F, FontStyle.Bold);
            LBlSymbol.Location = new Point(12, 64);
            LBlSymbol.Name = "LBlSymbol";
            LBlSymbol.Size = new Size(80, 36);
            LBlSymbol.TextAlign = ContentAlignment.MiddleRight;

            LBlAmount.BackColor = Color.White;
            LBlAmount.BorderStyle = BorderStyle.FixedSingle;
            LBlAmount.Font = new Font("Verdana", 18F, FontStyle.Bold);
            LBlAmount.ForeColor = Color.DarkBlue;
            LBlAmount.Location = new Point(98, 64);
            LBlAmount.Name = "LBlAmount";
            LBlAmount.Size = new Size(240, 36);
            LBlAmount.TextAlign = ContentAlignment.MiddleRight;

            TBxAmount.Font = new Font("Courier New", 14.25F, FontStyle.Bold);
            TBxAmount.Location = new Point(98, 112);
            TBxAmount.MaxLength = 12;
            TBxAmount.Name = "TBxAmount";
            TBxAmount.ShortcutsEnabled = false;
            TBxAmount.Size = new Size(240, 29);
            TBxAmount.TextAlign = HorizontalAlignment.Right;
            TBxAmount.KeyPress += new KeyPressEventHandler(TBxAmount_KeyPress);
            TBxAmount.TextChanged += new EventHandler(TBxAmount_TextChanged);

            BTnCancel.Location = new Point(12, 160);
            BTnCancel.Name = "BTnCancel";
            BTnCancel.Size = new Size(104, 40);
            BTnCancel.Text = "C&ANCEL";
            BTnCancel.Click += new EventHandler(BTnCancel_Click);

            BTnOK.Location = new Point(324, 160);
            BTnOK.Name = "BTnOK";
            BTnOK.Size = new Size(104, 40);
            BTnOK.Text = "OK";
            BTnOK.Click += new EventHandler(BTnOK_Click);

            AcceptButton = BTnOK;
            CancelButton = BTnCancel;
            BackColor = Color.LightSteelBlue;
            ClientSize = new Size(440, 212);
            ControlBox = false;
            Controls.Add(LBlTitle);
            Controls.Add(LBlSymbol);
            Controls.Add(LBlAmount);
            Controls.Add(TBxAmount);
            Controls.Add(BTnCancel);
            Controls.Add(BTnOK);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "AmountEntry";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "ELVOTOR";
            TopMost = true;
            Shown += new EventHandler(AmountEntry_Shown);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
