using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SolveRo
{
	public partial class CaptureCardData : Form
	{
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(CaptureCardData));
			this.LBlTran = new Label();
			this.PBxBank = new PictureBox();
			this.TBxAccount = new TextBox();
			this.TBxBase = new TextBox();
			this.TBxTax = new TextBox();
			this.TBxTotal = new TextBox();
			this.TBxExpDate = new TextBox();
			this.LBlAccount = new Label();
			this.LBLExpDate = new Label();
			this.pictureBox1 = new PictureBox();
			this.TBXCHName = new TextBox();
			this.LBlTitleCardHolder = new Label();
			this.LBLTitleExpDate = new Label();
			this.LBLTitleTotal = new Label();
			this.LBLTitleTaxVAT = new Label();
			this.LBLTitleBaseAmount = new Label();
			this.LBLTitleAccountNo = new Label();
			this.BTnCancel = new Button();
			this.BTNProcess = new Button();
			((ISupportInitialize)this.PBxBank).BeginInit();
			((ISupportInitialize)this.pictureBox1).BeginInit();
			base.SuspendLayout();
			this.LBlTran.AutoEllipsis = true;
			this.LBlTran.BackColor = SystemColors.GradientActiveCaption;
			this.LBlTran.BorderStyle = BorderStyle.FixedSingle;
			this.LBlTran.FlatStyle = FlatStyle.Flat;
			this.LBlTran.Font = new Font("Tahoma", 27.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.LBlTran.ForeColor = SystemColors.ActiveCaption;
			this.LBlTran.Location = new Point(180, 23);
			this.LBlTran.Name = "LBlTran";
			this.LBlTran.Size = new Size(225, 47);
			this.LBlTran.TabIndex = 1;
			this.LBlTran.Text = "VENTA";
			this.LBlTran.TextAlign = ContentAlignment.MiddleCenter;
			this.PBxBank.Image = (Image)resources.GetObject("PBxBank.Image");
			this.PBxBank.Location = new Point(1, 1);
			this.PBxBank.Name = "PBxBank";
			this.PBxBank.Size = new Size(173, 69);
			this.PBxBank.SizeMode = PictureBoxSizeMode.StretchImage;
			this.PBxBank.TabIndex = 3;
			this.PBxBank.TabStop = false;
			this.TBxAccount.AcceptsReturn = true;
			this.TBxAccount.BorderStyle = BorderStyle.FixedSingle;
			this.TBxAccount.Cursor = Cursors.Hand;
			this.TBxAccount.Font = new Font("Courier New", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.TBxAccount.Location = new Point(25, 97);
			this.TBxAccount.MaxLength = 19;
			this.TBxAccount.Name = "TBxAccount";
			this.TBxAccount.ShortcutsEnabled = false;
			this.TBxAccount.Size = new Size(222, 29);
			this.TBxAccount.TabIndex = 1;
			this.TBxAccount.WordWrap = false;
			this.TBxAccount.KeyPress += new KeyPressEventHandler(this.TBxAccount_KeyPress);
			this.TBxBase.BackColor = Color.MediumTurquoise;
			this.TBxBase.BorderStyle = BorderStyle.FixedSingle;
			this.TBxBase.Cursor = Cursors.Hand;
			this.TBxBase.Font = new Font("Courier New", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.TBxBase.ForeColor = Color.Black;
			this.TBxBase.Location = new Point(130, 211);
			this.TBxBase.Name = "TBxBase";
			this.TBxBase.ReadOnly = true;
			this.TBxBase.ShortcutsEnabled = false;
			this.TBxBase.Size = new Size(157, 29);
			this.TBxBase.TabIndex = 7;
			this.TBxBase.TabStop = false;
			this.TBxBase.Text = "0.00";
			this.TBxBase.TextAlign = HorizontalAlignment.Right;
			this.TBxBase.WordWrap = false;
			this.TBxTax.BackColor = Color.MediumTurquoise;
			this.TBxTax.BorderStyle = BorderStyle.FixedSingle;
			this.TBxTax.Cursor = Cursors.Hand;
			this.TBxTax.Font = new Font("Courier New", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.TBxTax.ForeColor = Color.Black;
			this.TBxTax.Location = new Point(130, 257);
			this.TBxTax.Name = "TBxTax";
			this.TBxTax.ReadOnly = true;
			this.TBxTax.ShortcutsEnabled = false;
			this.TBxTax.Size = new Size(157, 29);
			this.TBxTax.TabIndex = 8;
			this.TBxTax.TabStop = false;
			this.TBxTax.Text = "0.00";
			this.TBxTax.TextAlign = HorizontalAlignment.Right;
			this.TBxTax.WordWrap = false;
			this.TBxTotal.BackColor = Color.Thistle;
			this.TBxTotal.BorderStyle = BorderStyle.FixedSingle;
			this.TBxTotal.Cursor = Cursors.Hand;
			this.TBxTotal.Font = new Font("Verdana", 18f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.TBxTotal.ForeColor = Color.DarkBlue;
			this.TBxTotal.Location = new Point(130, 301);
			this.TBxTotal.Name = "TBxTotal";
			this.TBxTotal.ReadOnly = true;
			this.TBxTotal.ShortcutsEnabled = false;
			this.TBxTotal.Size = new Size(190, 37);
			this.TBxTotal.TabIndex = 9;
			this.TBxTotal.TabStop = false;
			this.TBxTotal.Text = "0.00";
			this.TBxTotal.TextAlign = HorizontalAlignment.Right;
			this.TBxTotal.WordWrap = false;
			this.TBxExpDate.AcceptsReturn = true;
			this.TBxExpDate.BorderStyle = BorderStyle.FixedSingle;
			this.TBxExpDate.Cursor = Cursors.Hand;
			this.TBxExpDate.Font = new Font("Tahoma", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.TBxExpDate.ForeColor = Color.Black;
			this.TBxExpDate.Location = new Point(25, 158);
			this.TBxExpDate.MaxLength = 4;
			this.TBxExpDate.Name = "TBxExpDate";
			this.TBxExpDate.ShortcutsEnabled = false;
			this.TBxExpDate.Size = new Size(76, 33);
			this.TBxExpDate.TabIndex = 14;
			this.TBxExpDate.Text = "0912";
			this.TBxExpDate.WordWrap = false;
			this.TBxExpDate.TextChanged += new EventHandler(this.TBxExpDate_TextChanged);
			this.TBxExpDate.KeyPress += new KeyPressEventHandler(this.TBxExpDate_KeyPress);
			this.LBlAccount.BackColor = Color.White;
			this.LBlAccount.BorderStyle = BorderStyle.FixedSingle;
			this.LBlAccount.Font = new Font("Tahoma", 18f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.LBlAccount.Location = new Point(25, 97);
			this.LBlAccount.MinimumSize = new Size(200, 2);
			this.LBlAccount.Name = "LBlAccount";
			this.LBlAccount.Size = new Size(317, 31);
			this.LBlAccount.TabIndex = 19;
			this.LBlAccount.Text = "LBlAccount";
			this.LBlAccount.Visible = false;
			this.LBLExpDate.AutoSize = true;
			this.LBLExpDate.BackColor = Color.White;
			this.LBLExpDate.BorderStyle = BorderStyle.FixedSingle;
			this.LBLExpDate.Font = new Font("Tahoma", 18f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.LBLExpDate.Location = new Point(25, 160);
			this.LBLExpDate.MinimumSize = new Size(70, 2);
			this.LBLExpDate.Name = "LBLExpDate";
			this.LBLExpDate.Size = new Size(93, 31);
			this.LBLExpDate.TabIndex = 20;
			this.LBLExpDate.Text = "ED/AT";
			this.LBLExpDate.Visible = false;
			this.pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
			this.pictureBox1.Location = new Point(411, 1);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new Size(188, 69);
			this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 22;
			this.pictureBox1.TabStop = false;
			this.TBXCHName.AcceptsReturn = true;
			this.TBXCHName.BackColor = SystemColors.Window;
			this.TBXCHName.BorderStyle = BorderStyle.FixedSingle;
			this.TBXCHName.Cursor = Cursors.Hand;
			this.TBXCHName.Font = new Font("Tahoma", 20.25f, FontStyle.Bold);
			this.TBXCHName.Location = new Point(132, 156);
			this.TBXCHName.MaxLength = 40;
			this.TBXCHName.MinimumSize = new Size(400, 2);
			this.TBXCHName.Name = "TBXCHName";
			this.TBXCHName.ShortcutsEnabled = false;
			this.TBXCHName.Size = new Size(400, 40);
			this.TBXCHName.TabIndex = 23;
			this.TBXCHName.WordWrap = false;
			this.LBlTitleCardHolder.AutoSize = true;
			this.LBlTitleCardHolder.Font = new Font("Tahoma", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.LBlTitleCardHolder.Location = new Point(136, 133);
			this.LBlTitleCardHolder.Name = "LBlTitleCardHolder";
			this.LBlTitleCardHolder.Size = new Size(128, 18);
			this.LBlTitleCardHolder.TabIndex = 29;
			this.LBlTitleCardHolder.Text = "Card Holder Name";
			this.LBLTitleExpDate.AutoSize = true;
			this.LBLTitleExpDate.Font = new Font("Tahoma", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.LBLTitleExpDate.Location = new Point(31, 134);
			this.LBLTitleExpDate.Name = "LBLTitleExpDate";
			this.LBLTitleExpDate.Size = new Size(73, 18);
			this.LBLTitleExpDate.TabIndex = 28;
			this.LBLTitleExpDate.Text = "Exp. Date";
			this.LBLTitleTotal.AutoSize = true;
			this.LBLTitleTotal.Font = new Font("Tahoma", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.LBLTitleTotal.Location = new Point(51, 309);
			this.LBLTitleTotal.Name = "LBLTitleTotal";
			this.LBLTitleTotal.Size = new Size(66, 25);
			this.LBLTitleTotal.TabIndex = 27;
			this.LBLTitleTotal.Text = "Total";
			this.LBLTitleTaxVAT.AutoSize = true;
			this.LBLTitleTaxVAT.Font = new Font("Tahoma", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.LBLTitleTaxVAT.Location = new Point(42, 259);
			this.LBLTitleTaxVAT.Name = "LBLTitleTaxVAT";
			this.LBLTitleTaxVAT.Size = new Size(78, 18);
			this.LBLTitleTaxVAT.TabIndex = 26;
			this.LBLTitleTaxVAT.Text = "Tax / VAT";
			this.LBLTitleBaseAmount.AutoSize = true;
			this.LBLTitleBaseAmount.Font = new Font("Tahoma", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.LBLTitleBaseAmount.Location = new Point(24, 217);
			this.LBLTitleBaseAmount.Name = "LBLTitleBaseAmount";
			this.LBLTitleBaseAmount.Size = new Size(96, 18);
			this.LBLTitleBaseAmount.TabIndex = 25;
			this.LBLTitleBaseAmount.Text = "Base Amount";
			this.LBLTitleAccountNo.AutoSize = true;
			this.LBLTitleAccountNo.Font = new Font("Tahoma", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.LBLTitleAccountNo.Location = new Point(28, 74);
			this.LBLTitleAccountNo.Name = "LBLTitleAccountNo";
			this.LBLTitleAccountNo.Size = new Size(76, 18);
			this.LBLTitleAccountNo.TabIndex = 24;
			this.LBLTitleAccountNo.Text = "Account #";
			this.BTnCancel.Location = new Point(12, 360);
			this.BTnCancel.Name = "BTnCancel";
			this.BTnCancel.Size = new Size(93, 35);
			this.BTnCancel.TabIndex = 108;
			this.BTnCancel.TabStop = false;
			this.BTnCancel.Text = "C&ANCEL";
			this.BTnCancel.Click += new EventHandler(this.BTnCancel_Click);
			this.BTNProcess.Location = new Point(439, 349);
			this.BTNProcess.Name = "BTNProcess";
			this.BTNProcess.Size = new Size(93, 46);
			this.BTNProcess.TabIndex = 107;
			this.BTNProcess.TabStop = false;
			this.BTNProcess.Text = "OK";
			this.BTNProcess.Click += new EventHandler(this.button1_Click);
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(611, 402);
			base.ControlBox = false;
			base.Controls.Add(this.BTnCancel);
			base.Controls.Add(this.BTNProcess);
			base.Controls.Add(this.LBlTitleCardHolder);
			base.Controls.Add(this.LBLTitleExpDate);
			base.Controls.Add(this.LBLTitleTotal);
			base.Controls.Add(this.LBLTitleTaxVAT);
			base.Controls.Add(this.LBLTitleBaseAmount);
			base.Controls.Add(this.LBLTitleAccountNo);
			base.Controls.Add(this.TBXCHName);
			base.Controls.Add(this.pictureBox1);
			base.Controls.Add(this.LBLExpDate);
			base.Controls.Add(this.LBlAccount);
			base.Controls.Add(this.TBxExpDate);
			base.Controls.Add(this.TBxTotal);
			base.Controls.Add(this.TBxTax);
			base.Controls.Add(this.TBxBase);
			base.Controls.Add(this.TBxAccount);
			base.Controls.Add(this.PBxBank);
			base.Controls.Add(this.LBlTran);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.KeyPreview = true;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "CaptureCardData";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterParent;
			base.TopMost = true;
			base.FormClosing += new FormClosingEventHandler(this.CaptureCardData_FormClosing);
			base.Load += new EventHandler(this.CaptureCardData_Load);
			base.KeyPress += new KeyPressEventHandler(this.CaptureCardData_KeyPress);
			((ISupportInitialize)this.PBxBank).EndInit();
			((ISupportInitialize)this.pictureBox1).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private IContainer components;

		private Label LBlTran;

		private PictureBox PBxBank;

		private TextBox TBxAccount;

		private TextBox TBxBase;

		private TextBox TBxTax;

		private TextBox TBxTotal;

		private TextBox TBxExpDate;

		private Label LBlAccount;

		private Label LBLExpDate;

		private PictureBox pictureBox1;

		private TextBox TBXCHName;

		private Label LBlTitleCardHolder;

		private Label LBLTitleExpDate;

		private Label LBLTitleTotal;

		private Label LBLTitleTaxVAT;

		private Label LBLTitleBaseAmount;

		private Label LBLTitleAccountNo;

		private Button BTnCancel;

		private Button BTNProcess;
	}
}
