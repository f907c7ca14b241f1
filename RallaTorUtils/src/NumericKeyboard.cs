using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace RallaTor.Utils
{
    /// <summary>
    /// The on-screen numeric keypad of a touch screen (frmLogin): each key types into the control that has
    /// the focus, as the keyboard would (the digits, backspace and Enter); the keys never take the focus.
    /// </summary>
    public class NumericKeyboard : UserControl
    {
        private static readonly string[] teclas = { "7", "8", "9", "4", "5", "6", "1", "2", "3", "←", "0", "Enter" };
        private static readonly string[] envios = { "7", "8", "9", "4", "5", "6", "1", "2", "3", "{BACKSPACE}", "0", "{ENTER}" };

        private TableLayoutPanel tabla;

        public NumericKeyboard()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.tabla = new TableLayoutPanel();
            this.SuspendLayout();
            this.tabla.ColumnCount = 3;
            this.tabla.RowCount = 4;
            for (int i = 0; i < 3; i++)
                this.tabla.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33F));
            for (int i = 0; i < 4; i++)
                this.tabla.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tabla.Dock = DockStyle.Fill;
            for (int i = 0; i < teclas.Length; i++)
            {
                SimpleButton tecla = new SimpleButton();
                tecla.AllowFocus = false;
                tecla.Dock = DockStyle.Fill;
                tecla.Font = new Font("Tahoma", 12F, FontStyle.Bold);
                tecla.Name = "tecla" + i;
                tecla.Tag = envios[i];
                tecla.Text = teclas[i];
                tecla.Click += new EventHandler(this.tecla_Click);
                this.tabla.Controls.Add(tecla, i % 3, i / 3);
            }
            this.Controls.Add(this.tabla);
            this.Name = "NumericKeyboard";
            this.Size = new Size(180, 200);
            this.ResumeLayout(false);
        }

        private void tecla_Click(object sender, EventArgs e)
        {
            // The key goes to the focused control as the keyboard's would (key down, its character, key
            // up), through the control's own message handling: Mono's SendKeys types nothing.
            Control destino = FindForm();
            while (destino is ContainerControl && ((ContainerControl)destino).ActiveControl != null)
                destino = ((ContainerControl)destino).ActiveControl;
            if (destino == null || destino == FindForm())
                return;
            string envio = (string)((Control)sender).Tag;
            Keys tecla = envio == "{BACKSPACE}" ? Keys.Back : envio == "{ENTER}" ? Keys.Enter : Keys.D0 + (envio[0] - '0');
            char caracter = envio == "{BACKSPACE}" ? '\b' : envio == "{ENTER}" ? '\r' : envio[0];
            Enviar(destino, 0x100, (int)tecla);  // WM_KEYDOWN
            if (!destino.IsDisposed)
                Enviar(destino, 0x102, caracter);  // WM_CHAR
            if (!destino.IsDisposed)
                Enviar(destino, 0x101, (int)tecla);  // WM_KEYUP
        }

        private static void Enviar(Control destino, int mensaje, int valor)
        {
            Message m = Message.Create(destino.Handle, mensaje, (IntPtr)valor, IntPtr.Zero);
            destino.WindowTarget.OnMessage(ref m);
        }
    }
}
