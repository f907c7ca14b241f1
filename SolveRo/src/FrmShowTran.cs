/*
 * A confirmation dialog for a transaction. The caller constructs it, calls SetData to fill the
 * heading, the detail block and the total, then shows it and reads DialogResult. The OK button or
 * Enter gives OK, and the Cancel button or Escape gives Cancel. Authorization, tax, tip and cash
 * back lines appear only when the transaction carries a value for them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SolveRo.Properties;

namespace SolveRo
{
    /// <summary>
    /// Shows a transaction to the cardholder or operator for confirmation before it goes to the host: its
    /// name, the card and the amounts. OK confirms, Cancel drops it.
    /// </summary>
    public class FrmShowTran : Form
    {
        private Label LBlTran;
        private Label LBlDetail;
        private Label LBlTotal;
        private Button BTnOK;
        private Button BTnCancel;

        public FrmShowTran()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Transaction is only read here, while PWConfig is passed on by ref to TransactionName.
        /// DPP is handed to ElvoTorUtils.FormatAmount with every amount.
        /// </summary>
        public void SetData(ref ElvotorCompleteTransactionClass Transaction, int DPP, ref Configuration PWConfig, string CurrencySymbol)
        {
            LBlTran.Text = ElvoTorUtils.TransactionName(Transaction.sTTYPE, Transaction.sOriTTYPE, ref PWConfig);
            string detail = Messages.txt_AccountNo + ": " + Transaction.MaskedCardAccount + "\n";
            detail += Messages.txt_CardHolderName + ": " + Transaction.CardName + "\n";
            // Each detail line ends in a newline. An empty authorization ID, or a zero tax, tip or
            // cash back, leaves its line out, so a transaction with none of these shows only the
            // account and holder lines.
            if (Transaction.sAUTID != "")
                detail += Messages.txt_Authorization + ": " + Transaction.sAUTID + "\n";
            if (Transaction.nTaxAmount != 0)
                detail += Messages.txt_Tax + ": " + CurrencySymbol + " " + ElvoTorUtils.FormatAmount(Transaction.nTaxAmount, DPP) + "\n";
            if (Transaction.nTipAmount != 0)
                detail += Messages.txt_Tip + ": " + CurrencySymbol + " " + ElvoTorUtils.FormatAmount(Transaction.nTipAmount, DPP) + "\n";
            if (Transaction.nCashBackAmount != 0)
                detail += Messages.txt_CashBack + ": " + CurrencySymbol + " " + ElvoTorUtils.FormatAmount(Transaction.nCashBackAmount, DPP) + "\n";
            LBlDetail.Text = detail;
            // The total shows nAmount as it stands: the tax, tip and cash back listed above are
            // not added to it here.
            LBlTotal.Text = "TOTAL " + CurrencySymbol + " " + ElvoTorUtils.FormatAmount(Transaction.nAmount, DPP);
        }

        private void BTnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void BTnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void InitializeComponent()
        {
            LBlTran = new Label();
            LBlDetail = new Label();
            LBlTotal = new Label();
            BTnOK = new Button();
            BTnCancel = new Button();
            SuspendLayout();

            LBlTran.BorderStyle = BorderStyle.FixedSingle;
            LBlTran.Font = new Font("Tahoma", 18F, FontStyle.Bold);
            LBlTran.ForeColor = Color.Navy;
            LBlTran.Location = new Point(12, 12);
            LBlTran.Name = "LBlTran";
            LBlTran.Size = new Size(456, 40);
            LBlTran.TextAlign = ContentAlignment.MiddleCenter;

            LBlDetail.Font = new Font("Courier New", 11.25F, FontStyle.Bold);
            LBlDetail.Location = new Point(12, 64);
            LBlDetail.Name = "LBlDetail";
            LBlDetail.Size = new Size(456, 130);

            LBlTotal.Font = new Font("Verdana", 18F, FontStyle.Bold);
            LBlTotal.ForeColor = Color.DarkBlue;
            LBlTotal.Location = new Point(12, 200);
            LBlTotal.Name = "LBlTotal";
            LBlTotal.Size = new Size(456, 36);
            LBlTotal.TextAlign = ContentAlignment.MiddleRight;

            BTnCancel.Location = new Point(12, 252);
            BTnCancel.Name = "BTnCancel";
            BTnCancel.Size = new Size(104, 40);
            BTnCancel.Text = "C&ANCEL";
            BTnCancel.Click += new EventHandler(BTnCancel_Click);

            BTnOK.Location = new Point(364, 252);
            BTnOK.Name = "BTnOK";
            BTnOK.Size = new Size(104, 40);
            BTnOK.Text = "OK";
            BTnOK.Click += new EventHandler(BTnOK_Click);

            AcceptButton = BTnOK;
            CancelButton = BTnCancel;
            BackColor = Color.LightSteelBlue;
            ClientSize = new Size(480, 304);
            ControlBox = false;
            Controls.Add(LBlTran);
            Controls.Add(LBlDetail);
            Controls.Add(LBlTotal);
            Controls.Add(BTnCancel);
            Controls.Add(BTnOK);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "FrmShowTran";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "ELVOTOR";
            TopMost = true;
            ResumeLayout(false);
        }
    }
}
