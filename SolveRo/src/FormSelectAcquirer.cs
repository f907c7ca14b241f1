/*
 * Shows a modal picker with up to twelve acquirer buttons and an optional "all acquirers" button,
 * and reports the choice through ACQResult. The caller fills the form with SetAcqData before
 * showing it. Each button click, or the matching key press, stores a number in ACQResult, sets
 * DialogResult to OK and closes the form: 1–12 for a slot, or 99 for all. Escape instead sets
 * Cancel and leaves ACQResult at 0. On load, a logo file found next to the executable is shown in
 * the top-left picture box, which otherwise stays hidden.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolveRo.Properties;
using System.IO;

namespace SolveRo
{
    public class FormSelectAcquirer : Form
    {
        /// <summary>
        /// Stays 0 until a choice is made. Values 1–12 are 1-based positions in the list given to
        /// SetAcqData, because button N shows entry N-1, so ACQResult - 1 indexes that list. 99
        /// means all acquirers, and Escape resets the value to 0.
        /// </summary>
        public int ACQResult = 0;

        private IContainer components = null;
        private Button BTNAcq1;
        private PictureBox PBxBank;
        private Label LBlTran;
        private Label label1;
        private Button BTNAcq2;
        private Button BTNAcq3;
        private Button BTNAcq4;
        private Button BTNAcq5;
        private Button BTNAcq6;
        private Button BTNAcq7;
        private Button BTNAcq8;
        private Button BTNAcq9;
        private Button BTNAcq10;
        private Button BTNAcq12;
        private Button BTNAcq11;
        private Button BTnAllAquirer;
        private PictureBox pictureBox1;

        public FormSelectAcquirer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Every slot handler follows this pattern and differs only in the number it stores.
        /// ACQResult is written before the form closes, so the value is in place when the caller's
        /// ShowDialog returns.
        /// </summary>
        private void BTNAcq1_Click(object sender, EventArgs e)
        {
            ACQResult = 1;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void BTNAcq2_Click(object sender, EventArgs e)
        {
            ACQResult = 2;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void BTNAcq3_Click(object sender, EventArgs e)
        {
            ACQResult = 3;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void BTNAcq4_Click(object sender, EventArgs e)
        {
            ACQResult = 4;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void BTNAcq5_Click(object sender, EventArgs e)
        {
            ACQResult = 5;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void BTNAcq6_Click(object sender, EventArgs e)
        {
            ACQResult = 6;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void BTNAcq7_Click(object sender, EventArgs e)
        {
            ACQResult = 7;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void BTNAcq8_Click(object sender, EventArgs e)
        {
            ACQResult = 8;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void BTNAcq9_Click(object sender, EventArgs e)
        {
            ACQResult = 9;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void BTNAcq10_Click(object sender, EventArgs e)
        {
            ACQResult = 10;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void BTNAcq11_Click(object sender, EventArgs e)
        {
            ACQResult = 11;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void BTNAcq12_Click(object sender, EventArgs e)
        {
            ACQResult = 12;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Maps '0'–'9' and uppercase 'A'–'C' to the buttons, but only while the target button is
        /// visible, so a key for a slot SetAcqData never filled does nothing and stays unhandled.
        /// Lowercase letters match no case. The click handlers are called with null sender and
        /// arguments, which they never read.
        /// </summary>
        private void FormSelectAcquirer_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;
            switch (e.KeyChar)
            {
                case '0':
                    if (BTnAllAquirer.Visible)
                    {
                        e.Handled = true;
                        BTnAllAquirer_Click(null, null);
                    }
                    break;

                case '1':
                    if (BTNAcq1.Visible)
                    {
                        e.Handled = true;
                        BTNAcq1_Click(null, null);
                    }
                    break;

                case '2':
                    if (BTNAcq2.Visible)
                    {
                        e.Handled = true;
                        BTNAcq2_Click(null, null);
                    }
                    break;

                case '3':
                    if (BTNAcq3.Visible)
                    {
                        e.Handled = true;
                        BTNAcq3_Click(null, null);
                    }
                    break;

                case '4':
                    if (BTNAcq4.Visible)
                    {
                        e.Handled = true;
                        BTNAcq4_Click(null, null);
                    }
                    break;

                case '5':
                    if (BTNAcq5.Visible)
                    {
                        e.Handled = true;
                        BTNAcq5_Click(null, null);
                    }
                    break;

                case '6':
                    if (BTNAcq6.Visible)
                    {
                        e.Handled = true;
                        BTNAcq6_Click(null, null);
                    }
                    break;

                case '7':
                    if (BTNAcq7.Visible)
                    {
                        e.Handled = true;
                        BTNAcq7_Click(null, null);
                    }
                    break;

                case '8':
                    if (BTNAcq8.Visible)
                    {
                        e.Handled = true;
                        BTNAcq8_Click(null, null);
                    }
                    break;

                case '9':
                    if (BTNAcq9.Visible)
                    {
                        e.Handled = true;
                        BTNAcq9_Click(null, null);
                    }
                    break;

                case 'A':
                    if (BTNAcq10.Visible)
                    {
                        e.Handled = true;
                        BTNAcq10_Click(null, null);
                    }
                    break;

                case 'B':
                    if (BTNAcq11.Visible)
                    {
                        e.Handled = true;
                        BTNAcq11_Click(null, null);
                    }
                    break;

                case 'C':
                    if (BTNAcq12.Visible)
                    {
                        e.Handled = true;
                        BTNAcq12_Click(null, null);
                    }
                    break;
            }
            // Character code 27 is Escape. It is checked outside the switch, so it applies
            // whatever buttons are shown. Setting DialogResult to Cancel ends the modal dialog,
            // and ACQResult is forced back to 0 so the caller cannot read a stale slot.
            if (e.KeyChar == 27)
            {
                DialogResult = DialogResult.Cancel;
                ACQResult = 0;
            }
        }

        /// <summary>
        /// Reveals one button per list entry, in list order, for at most the first twelve entries;
        /// any later entries get no button. A null list returns before anything is shown, even the
        /// all-acquirers button. An empty list with bShowAllAcquirer true shows only that button.
        /// For example, with three entries, buttons 1–3 become visible, the Count &gt; 3 check
        /// fails, and the method returns.
        /// </summary>
        public void SetAcqData(ref List<ValidAcquirerClass> ValidAcquirers, bool bShowAllAcquirer)
        {
            if (ValidAcquirers == null)
                return;
            if (bShowAllAcquirer)
                BTnAllAquirer.Visible = true;
            if (ValidAcquirers.Count > 0)
            {
                BTNAcq1.Visible = true;
                BTNAcq1.Text = "1- " + ValidAcquirers[0].AQRecord.AQName;
            }
            // Each later check could only fail once an earlier one has, so the method returns at
            // the first missing entry instead of testing the remaining slots.
            if (ValidAcquirers.Count > 1)
            {
                BTNAcq2.Visible = true;
                BTNAcq2.Text = "2- " + ValidAcquirers[1].AQRecord.AQName;
            }
            else
                return;

            if (ValidAcquirers.Count > 2)
            {
                BTNAcq3.Visible = true;
                BTNAcq3.Text = "3- " + ValidAcquirers[2].AQRecord.AQName;
            }
            else
                return;

            if (ValidAcquirers.Count > 3)
            {
                BTNAcq4.Visible = true;
                BTNAcq4.Text = "4- " + ValidAcquirers[3].AQRecord.AQName;
            }
            else
                return;

            if (ValidAcquirers.Count > 4)
            {
                BTNAcq5.Visible = true;
                BTNAcq5.Text = "5- " + ValidAcquirers[4].AQRecord.AQName;
            }
            else
                return;

            if (ValidAcquirers.Count > 5)
            {
                BTNAcq6.Visible = true;
                BTNAcq6.Text = "6- " + ValidAcquirers[5].AQRecord.AQName;
            }
            else
                return;

            if (ValidAcquirers.Count > 6)
            {
                BTNAcq7.Visible = true;
                BTNAcq7.Text = "7- " + ValidAcquirers[6].AQRecord.AQName;
            }
            else
                return;

            if (ValidAcquirers.Count > 7)
            {
                BTNAcq8.Visible = true;
                BTNAcq8.Text = "8- " + ValidAcquirers[7].AQRecord.AQName;
            }
            else
                return;

            if (ValidAcquirers.Count > 8)
            {
                BTNAcq9.Visible = true;
                BTNAcq9.Text = "9- " + ValidAcquirers[8].AQRecord.AQName;
            }
            else
                return;

            // Slots 10–12 are labelled A, B and C rather than 10–12, so each caption begins with
            // the single key that the KeyPress switch maps to that button.
            if (ValidAcquirers.Count > 9)
            {
                BTNAcq10.Visible = true;
                BTNAcq10.Text = "A- " + ValidAcquirers[9].AQRecord.AQName;
            }
            else
                return;

            if (ValidAcquirers.Count > 10)
            {
                BTNAcq11.Visible = true;
                BTNAcq11.Text = "B- " + ValidAcquirers[10].AQRecord.AQName;
            }
            else
                return;

            if (ValidAcquirers.Count > 11)
            {
                BTNAcq12.Visible = true;
                BTNAcq12.Text = "C- " + ValidAcquirers[11].AQRecord.AQName;
            }
        }

        /// <summary>
        /// 99 lies outside the slot range 1–12, so a caller can tell "all acquirers" apart from any
        /// list position.
        /// </summary>
        private void BTnAllAquirer_Click(object sender, EventArgs e)
        {
            ACQResult = 99;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// The logo path is the executable's directory plus a fixed file name. The image goes into
        /// pictureBox1, which starts hidden, so when the file is missing that box and its designer
        /// image are never shown.
        /// </summary>
        private void FormSelectAcquirer_Load(object sender, EventArgs e)
        {
            if (System.IO.File.Exists(System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + @"\banklogocolor.png"))
            {
                Image im = new Bitmap((System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + @"\banklogocolor.png"));
                pictureBox1.Image = im;
                pictureBox1.Visible = true;
            }
        }

        /// <summary>
        /// Disposes only the image of PBxBank, the top-right picture box, and only when that box is
        /// visible. The logo loaded into pictureBox1 is not touched here.
        /// </summary>
        private void FormSelectAcquirer_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (PBxBank.Visible) PBxBank.Image.Dispose();
        }

        /// <summary>
        /// Disposes the designer component container, when one exists, before the base form
        /// releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays the slot buttons out in two columns of six: slots 1–6 at x 12 and slots 7–12 at x
        /// 258, each row 56 pixels below the last, starting at y 176. The all-acquirers button sits
        /// centred above them at y 117. Every button starts hidden with TabStop off, so a choice is
        /// made by clicking or by a shortcut key. The form is a fixed, topmost dialog with no
        /// control box.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormSelectAcquirer));
            BTNAcq1 = new Button();
            PBxBank = new PictureBox();
            LBlTran = new Label();
            label1 = new Label();
            BTNAcq2 = new Button();
            BTNAcq3 = new Button();
            BTNAcq4 = new Button();
            BTNAcq5 = new Button();
            BTNAcq6 = new Button();
            BTNAcq7 = new Button();
            BTNAcq8 = new Button();
            BTNAcq9 = new Button();
            BTNAcq10 = new Button();
            BTNAcq12 = new Button();
            BTNAcq11 = new Button();
            BTnAllAquirer = new Button();
            pictureBox1 = new PictureBox();
            ((ISupportInitialize)PBxBank).BeginInit();
            ((ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();

            BTNAcq1.Location = new Point(12, 176);
            BTNAcq1.Name = "BTNAcq1";
            BTNAcq1.Size = new Size(215, 50);
            BTNAcq1.TabIndex = 108;
            BTNAcq1.TabStop = false;
            BTNAcq1.Text = "1- Adquirente 1";
            BTNAcq1.Visible = false;
            BTNAcq1.Click += new EventHandler(BTNAcq1_Click);

            PBxBank.BackColor = Color.Transparent;
            PBxBank.Image = Resources.Elvotor;
            PBxBank.Location = new Point(373, 6);
            PBxBank.Name = "PBxBank";
            PBxBank.Size = new Size(100, 50);
            PBxBank.SizeMode = PictureBoxSizeMode.StretchImage;
            PBxBank.TabIndex = 110;
            PBxBank.TabStop = false;

            LBlTran.AutoEllipsis = true;
            LBlTran.BackColor = Color.Transparent;
            LBlTran.BorderStyle = BorderStyle.Fixed3D;
            LBlTran.FlatStyle = FlatStyle.Flat;
            LBlTran.Font = new Font("Tahoma", 20F, FontStyle.Bold);
            LBlTran.ForeColor = Color.Navy;
            LBlTran.Location = new Point(119, 6);
            LBlTran.Name = "LBlTran";
            LBlTran.Size = new Size(248, 50);
            LBlTran.TabIndex = 109;
            LBlTran.Text = "VENTA";
            LBlTran.TextAlign = ContentAlignment.MiddleCenter;

            label1.AutoEllipsis = true;
            label1.BackColor = Color.Transparent;
            label1.BorderStyle = BorderStyle.Fixed3D;
            label1.FlatStyle = FlatStyle.Flat;
            label1.Font = new Font("Tahoma", 20F, FontStyle.Bold);
            label1.ForeColor = Color.MidnightBlue;
            label1.Location = new Point(12, 59);
            label1.Name = "label1";
            label1.Size = new Size(461, 47);
            label1.TabIndex = 111;
            label1.Text = "SELECCIONE EL ADQUIRENTE";
            label1.TextAlign = ContentAlignment.MiddleCenter;

            BTNAcq2.Location = new Point(12, 232);
            BTNAcq2.Name = "BTNAcq2";
            BTNAcq2.Size = new Size(215, 50);
            BTNAcq2.TabIndex = 112;
            BTNAcq2.TabStop = false;
            BTNAcq2.Text = "2- Adquirente 2";
            BTNAcq2.Visible = false;
            BTNAcq2.Click += new EventHandler(BTNAcq2_Click);

            BTNAcq3.Location = new Point(12, 288);
            BTNAcq3.Name = "BTNAcq3";
            BTNAcq3.Size = new Size(215, 50);
            BTNAcq3.TabIndex = 113;
            BTNAcq3.TabStop = false;
            BTNAcq3.Text = "3- Adquirente 3";
            BTNAcq3.Visible = false;
            BTNAcq3.Click += new EventHandler(BTNAcq3_Click);

            BTNAcq4.Location = new Point(12, 344);
            BTNAcq4.Name = "BTNAcq4";
            BTNAcq4.Size = new Size(215, 50);
            BTNAcq4.TabIndex = 114;
            BTNAcq4.TabStop = false;
            BTNAcq4.Text = "4- Adquirente 4";
            BTNAcq4.Visible = false;
            BTNAcq4.Click += new EventHandler(BTNAcq4_Click);

            BTNAcq5.Location = new Point(12, 400);
            BTNAcq5.Name = "BTNAcq5";
            BTNAcq5.Size = new Size(215, 50);
            BTNAcq5.TabIndex = 115;
            BTNAcq5.TabStop = false;
            BTNAcq5.Text = "5- Adquirente 5";
            BTNAcq5.Visible = false;
            BTNAcq5.Click += new EventHandler(BTNAcq5_Click);

            BTNAcq6.Location = new Point(13, 456);
            BTNAcq6.Name = "BTNAcq6";
            BTNAcq6.Size = new Size(215, 50);
            BTNAcq6.TabIndex = 116;
            BTNAcq6.TabStop = false;
            BTNAcq6.Text = "6- Adquirente 6";
            BTNAcq6.Visible = false;
            BTNAcq6.Click += new EventHandler(BTNAcq6_Click);

            BTNAcq7.Location = new Point(258, 176);
            BTNAcq7.Name = "BTNAcq7";
            BTNAcq7.Size = new Size(215, 50);
            BTNAcq7.TabIndex = 117;
            BTNAcq7.TabStop = false;
            BTNAcq7.Text = "7- Adquirente 7";
            BTNAcq7.Visible = false;
            BTNAcq7.Click += new EventHandler(BTNAcq7_Click);

            BTNAcq8.Location = new Point(258, 232);
            BTNAcq8.Name = "BTNAcq8";
            BTNAcq8.Size = new Size(215, 50);
            BTNAcq8.TabIndex = 118;
            BTNAcq8.TabStop = false;
            BTNAcq8.Text = "8- Adquirente 8";
            BTNAcq8.Visible = false;
            BTNAcq8.Click += new EventHandler(BTNAcq8_Click);

            BTNAcq9.Location = new Point(258, 288);
            BTNAcq9.Name = "BTNAcq9";
            BTNAcq9.Size = new Size(215, 50);
            BTNAcq9.TabIndex = 119;
            BTNAcq9.TabStop = false;
            BTNAcq9.Text = "9- Adquirente 9";
            BTNAcq9.Visible = false;
            BTNAcq9.Click += new EventHandler(BTNAcq9_Click);

            BTNAcq10.Location = new Point(258, 344);
            BTNAcq10.Name = "BTNAcq10";
            BTNAcq10.Size = new Size(215, 50);
            BTNAcq10.TabIndex = 120;
            BTNAcq10.TabStop = false;
            BTNAcq10.Text = "A- Adquirente 10";
            BTNAcq10.Visible = false;
            BTNAcq10.Click += new EventHandler(BTNAcq10_Click);

            BTNAcq12.Location = new Point(258, 456);
            BTNAcq12.Name = "BTNAcq12";
            BTNAcq12.Size = new Size(215, 50);
            BTNAcq12.TabIndex = 122;
            BTNAcq12.TabStop = false;
            BTNAcq12.Text = "C- Adquirente 12";
            BTNAcq12.Visible = false;
            BTNAcq12.Click += new EventHandler(BTNAcq12_Click);

            BTNAcq11.Location = new Point(258, 400);
            BTNAcq11.Name = "BTNAcq11";
            BTNAcq11.Size = new Size(215, 50);
            BTNAcq11.TabIndex = 121;
            BTNAcq11.TabStop = false;
            BTNAcq11.Text = "B- Adquirente 11";
            BTNAcq11.Visible = false;
            BTNAcq11.Click += new EventHandler(BTNAcq11_Click);

            BTnAllAquirer.Location = new Point(81, 117);
            BTnAllAquirer.Name = "BTnAllAquirer";
            BTnAllAquirer.Size = new Size(335, 50);
            BTnAllAquirer.TabIndex = 123;
            BTnAllAquirer.TabStop = false;
            BTnAllAquirer.Text = "0- Todos los Adquirentes";
            BTnAllAquirer.Visible = false;
            BTnAllAquirer.Click += new EventHandler(BTnAllAquirer_Click);

            pictureBox1.BackColor = Color.Transparent;
            pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
            pictureBox1.Location = new Point(13, 6);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(100, 50);
            pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox1.TabIndex = 124;
            pictureBox1.TabStop = false;
            pictureBox1.Visible = false;

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.LightSteelBlue;
            BackgroundImage = Resources.Fondo;
            BackgroundImageLayout = ImageLayout.Stretch;
            ClientSize = new Size(489, 521);
            ControlBox = false;
            Controls.Add(pictureBox1);
            Controls.Add(BTnAllAquirer);
            Controls.Add(BTNAcq12);
            Controls.Add(BTNAcq11);
            Controls.Add(BTNAcq10);
            Controls.Add(BTNAcq9);
            Controls.Add(BTNAcq8);
            Controls.Add(BTNAcq7);
            Controls.Add(BTNAcq6);
            Controls.Add(BTNAcq5);
            Controls.Add(BTNAcq4);
            Controls.Add(BTNAcq3);
            Controls.Add(BTNAcq2);
            Controls.Add(label1);
            Controls.Add(PBxBank);
            Controls.Add(LBlTran);
            Controls.Add(BTNAcq1);
            DoubleBuffered = true;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormSelectAcquirer";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            FormClosing += new FormClosingEventHandler(FormSelectAcquirer_FormClosing);
            Load += new EventHandler(FormSelectAcquirer_Load);
            KeyPress += new KeyPressEventHandler(FormSelectAcquirer_KeyPress);
            ((ISupportInitialize)PBxBank).EndInit();
            ((ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
        }
    }
}
