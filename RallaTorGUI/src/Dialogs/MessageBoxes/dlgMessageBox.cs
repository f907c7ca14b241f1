/*
 * Lays out a bold title, a message label anchored on all four sides, and two equal buttons pinned
 * to the bottom corners. The form is topmost and centred on the screen, and it sees every key
 * first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace RallaTor.GUI.Dialogs.MessageBoxes
{
    /// <summary>
    /// The program's message box. CApp keeps one and fills it for each message: Title, Message and the
    /// captions of btnAceptar and btnCancelar (hidden when only an answer of OK is asked for). F12 or
    /// Enter answers with btnAceptar (OK), Esc with btnCancelar (Cancel).
    /// </summary>
    public class dlgMessageBox : Form
    {
        public LabelControl Title;
        public LabelControl Message;
        public SimpleButton btnAceptar;
        public SimpleButton btnCancelar;

        public dlgMessageBox()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Title = new LabelControl();
            this.Message = new LabelControl();
            this.btnAceptar = new SimpleButton();
            this.btnCancelar = new SimpleButton();
            this.SuspendLayout();
            // 
            // Title
            // 
            this.Title.AutoSize = false;
            this.Title.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            this.Title.Location = new Point(12, 12);
            this.Title.Name = "Title";
            this.Title.Size = new Size(436, 22);
            // 
            // Message
            // 
            this.Message.AutoSize = false;
            this.Message.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Message.Font = new Font("Tahoma", 9F);
            this.Message.Location = new Point(12, 42);
            this.Message.Name = "Message";
            this.Message.Size = new Size(436, 104);
            // 
            // btnAceptar
            // 
            this.btnAceptar.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnAceptar.DialogResult = DialogResult.OK;
            this.btnAceptar.Location = new Point(238, 156);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new Size(210, 28);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnCancelar.DialogResult = DialogResult.Cancel;
            this.btnCancelar.Location = new Point(12, 156);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new Size(210, 28);
            // 
            // dlgMessageBox
            // 
            this.AcceptButton = this.btnAceptar;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new Size(460, 196);
            this.Controls.Add(this.Title);
            this.Controls.Add(this.Message);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.btnCancelar);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgMessageBox";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.KeyDown += new KeyEventHandler(this.dlgMessageBox_KeyDown);
            this.ResumeLayout(false);
        }

        private void dlgMessageBox_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview routes F12 here before the focused control gets it; PerformClick then
            // closes the form with btnAceptar's OK result.
            if (e.KeyCode == Keys.F12)
                btnAceptar.PerformClick();
        }
    }
}
