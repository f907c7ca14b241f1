/*
 * Builds the keyboard in code: a grid of eleven equal columns holds one button per character of
 * filas, then a bottom row with backspace, space and clear keys, while Aceptar and Cancelar close
 * the dialog. Every character key, space included, shares tecla_Click, which takes the character
 * from the button's Tag, so a key types whatever its Tag holds and not its caption.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace RallaTor.Utils
{
    /// <summary>
    /// The on-screen keyboard of a touch screen: the caller puts the field's text in Texto, shows the
    /// form and, when it closes with OK, takes Texto's text back. Each key types into Texto at the
    /// caret; the keys never take the focus from it.
    /// </summary>
    public class FrmKeyboard : Form
    {
        /// <summary>
        /// Each string is one keyboard row, one key per character from left to right; each holds
        /// eleven characters, one for each grid column.
        /// </summary>
        private static readonly string[] filas = {
            "1234567890-",
            "QWERTYUIOP@",
            "ASDFGHJKLÑ.",
            "ZXCVBNM,_/#"
        };

        public TextBox Texto;
        private TableLayoutPanel tabla;
        private SimpleButton btnEspacio;
        private SimpleButton btnBorrar;
        private SimpleButton btnLimpiar;
        private SimpleButton btnAceptar;
        private SimpleButton btnCancelar;

        public FrmKeyboard()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Texto = new TextBox();
            this.tabla = new TableLayoutPanel();
            this.btnEspacio = new SimpleButton();
            this.btnBorrar = new SimpleButton();
            this.btnLimpiar = new SimpleButton();
            this.btnAceptar = new SimpleButton();
            this.btnCancelar = new SimpleButton();
            this.SuspendLayout();
            // 
            // Texto
            // 
            this.Texto.Font = new Font("Arial", 18F);
            this.Texto.Location = new Point(8, 8);
            this.Texto.Name = "Texto";
            this.Texto.Size = new Size(744, 35);
            this.Texto.TabIndex = 0;
            this.Texto.KeyDown += new KeyEventHandler(this.Texto_KeyDown);
            // 
            // tabla
            // 
            this.tabla.ColumnCount = 11;
            this.tabla.RowCount = filas.Length + 1;
            for (int i = 0; i < this.tabla.ColumnCount; i++)
                this.tabla.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F / this.tabla.ColumnCount));
            for (int i = 0; i < this.tabla.RowCount; i++)
                this.tabla.RowStyles.Add(new RowStyle(SizeType.Percent, 100F / this.tabla.RowCount));
            this.tabla.Location = new Point(8, 52);
            this.tabla.Name = "tabla";
            this.tabla.Size = new Size(744, 300);
            for (int fila = 0; fila < filas.Length; fila++)
                for (int col = 0; col < filas[fila].Length; col++)
                {
                    SimpleButton tecla = NuevaTecla("tecla" + fila + "_" + col, filas[fila][col].ToString());
                    tecla.Click += new EventHandler(this.tecla_Click);
                    this.tabla.Controls.Add(tecla, col, fila);
                }
            // 
            // btnBorrar
            // 
            this.AjustarTecla(this.btnBorrar, "btnBorrar", "←");
            this.btnBorrar.Click += new EventHandler(this.btnBorrar_Click);
            this.tabla.Controls.Add(this.btnBorrar, 0, filas.Length);
            this.tabla.SetColumnSpan(this.btnBorrar, 2);
            // 
            // btnEspacio
            // 
            this.AjustarTecla(this.btnEspacio, "btnEspacio", "Espacio");
            this.btnEspacio.Tag = " ";
            this.btnEspacio.Click += new EventHandler(this.tecla_Click);
            this.tabla.Controls.Add(this.btnEspacio, 2, filas.Length);
            this.tabla.SetColumnSpan(this.btnEspacio, 7);
            // 
            // btnLimpiar
            // 
            this.AjustarTecla(this.btnLimpiar, "btnLimpiar", "Limpiar");
            this.btnLimpiar.Click += new EventHandler(this.btnLimpiar_Click);
            this.tabla.Controls.Add(this.btnLimpiar, 9, filas.Length);
            this.tabla.SetColumnSpan(this.btnLimpiar, 2);
            // 
            // btnAceptar
            // 
            this.btnAceptar.AllowFocus = false;
            this.btnAceptar.DialogResult = DialogResult.OK;
            this.btnAceptar.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.btnAceptar.Location = new Point(476, 360);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new Size(135, 42);
            this.btnAceptar.Text = "Aceptar";
            // 
            // btnCancelar
            // 
            this.btnCancelar.AllowFocus = false;
            this.btnCancelar.DialogResult = DialogResult.Cancel;
            this.btnCancelar.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.btnCancelar.Location = new Point(617, 360);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new Size(135, 42);
            this.btnCancelar.Text = "Cancelar";
            // 
            // FrmKeyboard
            // 
            this.AcceptButton = this.btnAceptar;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new Size(760, 410);
            this.Controls.Add(this.Texto);
            this.Controls.Add(this.tabla);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.btnCancelar);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmKeyboard";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Teclado";
            this.Shown += new EventHandler(this.FrmKeyboard_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private SimpleButton NuevaTecla(string nombre, string texto)
        {
            SimpleButton tecla = new SimpleButton();
            AjustarTecla(tecla, nombre, texto);
            tecla.Tag = texto;
            return tecla;
        }

        private void AjustarTecla(SimpleButton tecla, string nombre, string texto)
        {
            tecla.AllowFocus = false;
            tecla.Dock = DockStyle.Fill;
            tecla.Font = new Font("Arial", 14F, FontStyle.Bold);
            tecla.Name = nombre;
            tecla.Text = texto;
        }

        private void FrmKeyboard_Shown(object sender, EventArgs e)
        {
            Texto.Focus();
            Texto.SelectionStart = Texto.TextLength;
            Texto.SelectionLength = 0;
        }

        /// <summary>Types the key's character over the selection of Texto.</summary>
        private void tecla_Click(object sender, EventArgs e)
        {
            string caracter = (string)((Control)sender).Tag;
            // The key is skipped when the text would grow past MaxLength: with MaxLength 10, 10
            // characters and 2 of them selected, typing one gives 10 - 2 + 1 = 9, which is
            // allowed.
            if (Texto.MaxLength > 0 && Texto.TextLength - Texto.SelectionLength + caracter.Length > Texto.MaxLength)
                return;
            int inicio = Texto.SelectionStart;
            Texto.Text = Texto.Text.Remove(inicio, Texto.SelectionLength).Insert(inicio, caracter);
            // Setting Text moves the caret, so it is put back just after the inserted text; inicio
            // 3 and one character leave it at 4.
            Texto.SelectionStart = inicio + caracter.Length;
            Texto.SelectionLength = 0;
            Texto.Focus();
        }

        /// <summary>Deletes the selection, or the character before the caret.</summary>
        private void btnBorrar_Click(object sender, EventArgs e)
        {
            int inicio = Texto.SelectionStart;
            if (Texto.SelectionLength > 0)
                Texto.Text = Texto.Text.Remove(inicio, Texto.SelectionLength);
            else if (inicio > 0)
                Texto.Text = Texto.Text.Remove(--inicio, 1);
            // With no selection and the caret at 5, the character at index 4 is removed and the
            // caret ends at 4; at 0 nothing changes.
            Texto.SelectionStart = inicio;
            Texto.SelectionLength = 0;
            Texto.Focus();
        }

        private void btnLimpiar_Click(object sender, EventArgs e)
        {
            Texto.Text = string.Empty;
            Texto.Focus();
        }

        private void Texto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter in the text box closes the modal form with OK, as Aceptar does; Handled
                // keeps the key from reaching the text box.
                DialogResult = DialogResult.OK;
                e.Handled = true;
            }
        }
    }
}
