/*
 * Captures payment card data in a modal dialog, either from keystrokes a card reader types into
 * the form or from values passed in by the caller. The caller sets the title with SetTransaction,
 * resets state with SetAmounts, and can then pre-fill the card with SetAccountData. The form-level
 * KeyPress handler gathers every character into RawData and cuts out track 1 and track 2 once
 * their sentinels appear. The parsed tracks then fill the public card fields and the labels. The
 * dialog closes only through the OK or Cancel paths, which set bCloseForm and a DialogResult; the
 * caller then reads the public fields.
 */
using SolveRo.Properties;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SolveRo
{
	public partial class CaptureCardData : Form
	{
		public CaptureCardData()
		{
			// InitializeComponent must run first, because it creates the labels whose fixed
			// designer texts are replaced here by localized resource strings.
			this.InitializeComponent();
			this.LBLTitleAccountNo.Text = Messages.txt_AccountNo;
			this.LBLTitleBaseAmount.Text = Messages.txt_BaseAmount;
			this.LBLTitleTaxVAT.Text = Messages.txt_TaxVAT;
			this.LBLTitleExpDate.Text = Messages.txt_ExpDateShort;
			this.LBlTitleCardHolder.Text = Messages.txt_CardHolderName;
		}

		/// <summary>
		/// Names the transaction the card is asked for.
		/// </summary>
		public void SetTransaction(char TTYPE, char ORITTYPE, ref Configuration PWConfig)
		{
			this.LBlTran.Text = ElvoTorUtils.TransactionName(TTYPE, ORITTYPE, ref PWConfig);
		}

		public void SetAccountData(string T1, string T2, string CNAME, string CACCT, string CEDATE)
		{
			// Card data is taken only when a track is present, or when both the account and the
			// expiry are non-empty; otherwise the call changes nothing.
			if (T1 != "" || T2 != "" || (CACCT != "" && CEDATE != ""))
			{
				this.Track1Data = T1;
				this.Track2Data = T2;
				this.CardName = CNAME;
				this.CardExpDate = CEDATE;
				this.CardAccount = CACCT;
				// Track 1 is preferred over track 2. If parsing fails, the fields keep the raw
				// values passed in, but the controls are left as they were and OK stays as it was.
				if (this.Track1Data != "")
				{
					string accountType = "";
					if (ElvoTorUtils.ParseTrack1(this.Track1Data, ref this.CardAccount, ref this.CardExpDate, ref this.CardName, ref accountType))
					{
						this.TBxAccount.Text = this.CardAccount;
						this.TBxExpDate.Text = this.CardExpDate;
						this.TBXCHName.Text = this.CardName;
						this.TBXCHName.ReadOnly = true;
						this.LBlAccount.Text = accountType;
						this.LBlAccount.Visible = true;
						this.LBLExpDate.Visible = true;
						this.LBLExpDate.Text = this.CardExpDate;
						this.TBxExpDate.Visible = false;
						this.BTNProcess.Enabled = true;
						return;
					}
				}
				else if (this.Track2Data != "")
				{
					string accountType = "";
					if (ElvoTorUtils.ParseTrack2(this.Track2Data, ref this.CardAccount, ref this.CardExpDate, ref this.CardName, ref accountType))
					{
						this.TBxAccount.Text = this.CardAccount;
						this.TBxExpDate.Text = this.CardExpDate;
						this.LBlAccount.Text = accountType;
						this.LBlAccount.Visible = true;
						this.LBLExpDate.Visible = true;
						this.LBLExpDate.Text = this.CardExpDate;
						this.TBxExpDate.Visible = false;
						this.BTNProcess.Enabled = true;
						return;
					}
				}
				else
				{
					// The account is set before the expiry because setting TBxExpDate.Text raises
					// TBxExpDate_TextChanged. That handler can enable OK only if it already sees
					// at least 5 account characters and a 4-character expiry.
					this.TBxAccount.Text = CACCT;
					CEDATE = CEDATE ?? "";
					this.TBxExpDate.Text = CEDATE;
					this.TBXCHName.Text = CNAME;
				}
			}
		}

		/// <summary>
		/// Clears the track data, the card name and the expiry, and restores the editable controls.
		/// Calling it after SetAccountData would erase what that call stored.
		/// </summary>
		public void SetAmounts(decimal _BaseAmt, decimal _TaxAmt, decimal _TotalAmt)
		{
			this.BaseAmt = _BaseAmt;
			this.TaxAmt = _TaxAmt;
			this.TotalAmt = _TotalAmt;
			this.TipAmt = 0m;
			this.TBxBase.Text = Convert.ToString(_BaseAmt);
			this.TBxTax.Text = Convert.ToString(_TaxAmt);
			this.TBxTotal.Text = Convert.ToString(_TotalAmt);
			this.RawData = "";
			this.Track1Data = "";
			this.Track2Data = "";
			this.Track3Data = "";
			this.CardName = "";
			this.CardExpDate = "";
			this.RawData = "";
			this.LBlAccount.Visible = false;
			this.LBLExpDate.Visible = false;
			this.TBxExpDate.Visible = true;
			this.TBxAccount.Visible = true;
			this.TBXCHName.Text = "";
			this.TBXCHName.ReadOnly = false;
			this.LBLExpDate.Text = "";
			this.TBxExpDate.Text = "";
		}

		private void button1_Click(object sender, EventArgs e)
		{
			// With no track data, the account comes from the text box. CardExpDate is only ever
			// set by a swipe, by SetAccountData or by TBxExpDate_TextChanged.
			if (this.Track1Data == "" && this.Track2Data == "")
			{
				this.CardAccount = this.TBxAccount.Text.Trim();
			}
			if (!(this.Track1Data == "") || !(this.Track2Data == "") || (this.CardAccount.Length >= 5 && this.CardExpDate.Length == 4))
			{
				if (this.CardName == "")
				{
					this.CardName = this.TBXCHName.Text.Trim();
				}
				// bCloseForm is set before DialogResult: on Mono, setting DialogResult raises
				// FormClosing at once.
				this.bCloseForm = true;
				base.DialogResult = DialogResult.OK;
				base.Close();
			}
		}

		private void CaptureCardData_Load(object sender, EventArgs e)
		{
			// Seeds the keystroke timer so that the first Enter is measured from the moment the
			// dialog opened.
			this.LastCharTime = DateTime.Now;
		}

		private void CaptureCardData_KeyPress(object sender, KeyPressEventArgs e)
		{
			int num = -1;
			int num2 = -1;
			int num3 = -1;
			int num4 = -1;
			string accountType = "";
			e.Handled = false;
			string text = "";
			if (e.KeyChar == '\n' || e.KeyChar == '\r')
			{
				// An Enter that arrives within half a second of the previous key is swallowed. A
				// slower Enter presses OK when it is enabled, and then falls through, so its
				// character is also appended to RawData.
				if ((DateTime.Now - this.LastCharTime).TotalSeconds <= 0.5)
				{
					e.Handled = true;
					return;
				}
				e.Handled = true;
				if (this.BTNProcess.Enabled)
				{
					this.button1_Click(null, null);
				}
			}
			this.LastCharTime = DateTime.Now;
			if (e.KeyChar == '\u001b')
			{
				this.BTnCancel_Click(null, null);
				return;
			}
			// Backspace after a swipe discards the whole swipe and returns to manual entry.
			// Without track data, the Backspace falls through and is appended to RawData like any
			// other key.
			if (e.KeyChar == '\b' && (!(this.Track1Data == "") || !(this.Track2Data == "")))
			{
				this.RawData = "";
				this.Track2Data = "";
				this.Track1Data = "";
				this.CardAccount = "";
				this.CardExpDate = "";
				this.CardName = "";
				this.TBxAccount.Text = "";
				this.TBXCHName.Text = "";
				this.TBXCHName.ReadOnly = false;
				this.TBxExpDate.Text = "";
				this.LBlAccount.Text = "";
				this.LBlAccount.Visible = false;
				this.LBLExpDate.Visible = false;
				this.TBxAccount.Visible = true;
				this.TBxExpDate.Visible = true;
				this.BTnCancel.Enabled = true;
				this.BTNProcess.Enabled = false;
				this.TBxAccount.Focus();
				return;
			}
			this.RawData += e.KeyChar.ToString();
			if (this.Track1Data == "")
			{
				// The start of track 1 is "%B", or failing that the first "B". The end is the
				// first "?" of "?\r\n", then of "?;", then any "?". For example, RawData
				// "%B12^AB^2512?" gives a start of 0 and an end of 12, so track 1 is the whole
				// 13-character string.
				num = this.RawData.IndexOf("%B");
				if (num == -1)
				{
					num = this.RawData.IndexOf("B");
				}
				if (num != -1)
				{
					num2 = this.RawData.IndexOf("?\r\n");
					if (num2 == -1)
					{
						num2 = this.RawData.IndexOf("?;");
						if (num2 == -1)
						{
							num2 = this.RawData.IndexOf("?");
						}
					}
					if (num2 != -1)
					{
						this.Track1Data = this.RawData.Substring(num, num2 - num + 1);
						if (ElvoTorUtils.ParseTrack1(this.Track1Data, ref this.CardAccount, ref this.CardExpDate, ref this.CardName, ref accountType))
						{
							this.TBxAccount.Text = this.CardAccount;
							this.TBxExpDate.Text = this.CardExpDate;
							this.TBXCHName.Text = this.CardName;
							this.TBXCHName.ReadOnly = true;
							this.LBlAccount.Text = accountType;
							this.LBlAccount.Visible = true;
							this.LBLExpDate.Visible = true;
							this.LBLExpDate.Text = this.CardExpDate;
							this.TBxExpDate.Visible = false;
							this.BTNProcess.Enabled = true;
						}
					}
				}
			}
			if (this.Track2Data == "")
			{
				// Track 2 runs from the first ";" through the next "?" inclusive. RawData is then
				// cut down to what follows it.
				num3 = this.RawData.IndexOf(";");
				if (num3 != -1)
				{
					text = this.RawData.Substring(num3, this.RawData.Length - num3);
					num4 = text.IndexOf("?");
					if (num4 != -1)
					{
						this.Track2Data = text.Substring(0, num4 + 1);
						this.RawData = this.RawData.Substring(num3 + this.Track2Data.Length, this.RawData.Length - (num3 + this.Track2Data.Length));
						// OK is enabled as soon as track 2 has been cut out, even if it then fails
						// to parse. The controls are filled from track 2 only when no track 1 was
						// read.
						this.BTNProcess.Enabled = true;
						if (this.Track1Data == "" && ElvoTorUtils.ParseTrack2(this.Track2Data, ref this.CardAccount, ref this.CardExpDate, ref this.CardName, ref accountType))
						{
							this.TBxAccount.Text = this.CardAccount;
							this.TBxExpDate.Text = this.CardExpDate;
							this.LBlAccount.Text = accountType;
							this.LBlAccount.Visible = true;
							this.TBxAccount.Visible = false;
							this.LBLExpDate.Visible = true;
							this.LBLExpDate.Text = this.CardExpDate;
							this.TBxExpDate.Visible = false;
						}
					}
				}
			}
		}

		private void BTnCancel_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show(Messages.txt_CancelTransaction + "?", "ELVOTOR", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				this.bCloseForm = true;
				base.DialogResult = DialogResult.Cancel;
				base.Close();
			}
		}

		private void CaptureCardData_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Every close request is cancelled unless the OK or Cancel path has set bCloseForm
			// first, so the dialog can't be closed any other way.
			if (!this.bCloseForm)
			{
				e.Cancel = true;
			}
		}

		private void TBxAccount_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Only the ten ASCII digits pass; any other KeyChar is marked handled so the box drops
			// it.
			if ("0123456789".IndexOf(e.KeyChar) == -1)
			{
				e.Handled = true;
			}
		}

		private void TBxExpDate_KeyPress(object sender, KeyPressEventArgs e)
		{
			if ("0123456789".IndexOf(e.KeyChar) == -1)
			{
				e.Handled = true;
			}
		}

		private void TBxExpDate_TextChanged(object sender, EventArgs e)
		{
			// OK is enabled for manual entry only when there is no track data, the account has at
			// least 5 characters and the expiry has exactly 4.
			if (this.TBxAccount.Text.Length >= 5 && this.TBxExpDate.Text.Length == 4 && this.Track1Data == "" && this.Track2Data == "")
			{
				this.CardAccount = this.TBxAccount.Text.Trim();
				this.CardExpDate = this.TBxExpDate.Text.Trim();
				// Swaps the two halves of the typed digits: "1225" is stored as "2512".
				this.CardExpDate = this.CardExpDate.Substring(2, 2) + this.CardExpDate.Substring(0, 2);
				this.BTNProcess.Enabled = true;
			}
		}

		private void bindingSource1_CurrentChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Every key the form previews is appended here until a track is cut out of it. After track
		/// 2 is cut out, only the characters that followed it remain.
		/// </summary>
		public string RawData = "";

		public string Track1Data = "";

		public string Track2Data = "";

		public string Track3Data = "";

		public string CardAccount = "";

		public string CardName = "";

		public string CardExpDate = "";

		private string MaskedAccount;

		/// <summary>
		/// The account as a voucher shows it: as set, else masked from CardAccount.
		/// </summary>
		public string sMaskedAccount
		{
			// A set value wins. An account shorter than 4 characters yields "".
			get { return this.MaskedAccount ?? (this.CardAccount.Length >= 4 ? ElvoTorUtils.MaskAccount(this.CardAccount) : ""); }
			set { this.MaskedAccount = value; }
		}

		public decimal BaseAmt;

		public decimal TaxAmt;

		public decimal TotalAmt;

		public decimal TipAmt;

		/// <summary>
		/// The time of the last key the form saw, used to tell a fast Enter from a slow one.
		/// </summary>
		private DateTime LastCharTime;

		/// <summary>
		/// Set only just before the OK or Cancel path closes the form. CaptureCardData_FormClosing
		/// lets the close proceed only when this is true.
		/// </summary>
		private bool bCloseForm;
	}
}
