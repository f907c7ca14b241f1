/*
 * Asks for a quantity: the caller may preset Cantidad, the user types it or uses the keypad, and
 * F12 (seen through KeyPreview), Enter in the box or Aceptar all go through btnAceptar_Click,
 * which closes with OK only for a number above zero. The caller gets the quantity back as trimmed
 * text, not as a number.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using RallaTor.GUI;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms.Controls
{
    /// <summary>
    /// The quantity calculator of the SKU entry (ctlAddSkus.ShowCalcQty, Alt+F2): the quantity of the
    /// next line, typed or keyed on the keypad; F12/Enter accepts a quantity above zero, Esc cancels.
    /// </summary>
    internal class dlgCantidad : Form
    {
        private DevExpress.XtraEditors.LabelControl lblCantidad;
        private DevExpress.XtraEditors.TextEdit txtCantidad;
        private RallaTor.Utils.NumericKeyboard numericKeyboard1;
        private DevExpress.XtraEditors.SimpleButton btnAceptar;
        private DevExpress.XtraEditors.SimpleButton btnCancelar;

        public dlgCantidad()
        {
            InitializeComponent();
            CApp.TraducirForm(this);
        }

        /// <summary>The quantity as text (the SKU entry's txtCantidad).</summary>
        public string Cantidad
        {
            // Trimmed on read, so " 3 " is checked and returned as "3".
            get { return Helpers.ObjToStr(txtCantidad.Text).Trim(); }
            set { txtCantidad.Text = value; }
        }

        private void InitializeComponent()
        {
            this.lblCantidad = new DevExpress.XtraEditors.LabelControl();
            this.txtCantidad = new DevExpress.XtraEditors.TextEdit();
            this.numericKeyboard1 = new RallaTor.Utils.NumericKeyboard();
            this.btnAceptar = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancelar = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblCantidad
            // 
            this.lblCantidad.Location = new System.Drawing.Point(12, 12);
            this.lblCantidad.Name = "lblCantidad";
            this.lblCantidad.Text = "Cantidad";
            // 
            // txtCantidad
            // 
            this.txtCantidad.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold);
            this.txtCantidad.Location = new System.Drawing.Point(12, 30);
            this.txtCantidad.Name = "txtCantidad";
            this.txtCantidad.Size = new System.Drawing.Size(180, 32);
            this.txtCantidad.TabIndex = 0;
            this.txtCantidad.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCantidad_KeyPress);
            // 
            // numericKeyboard1
            // 
            this.numericKeyboard1.Location = new System.Drawing.Point(12, 70);
            this.numericKeyboard1.Name = "numericKeyboard1";
            this.numericKeyboard1.Size = new System.Drawing.Size(180, 200);
            this.numericKeyboard1.TabStop = false;
            // 
            // btnAceptar
            // 
            this.btnAceptar.AllowFocus = false;
            this.btnAceptar.Location = new System.Drawing.Point(12, 280);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(86, 30);
            this.btnAceptar.Text = "[F12] Aceptar";
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.AllowFocus = false;
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.Location = new System.Drawing.Point(106, 280);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(86, 30);
            this.btnCancelar.Text = "[Esc] Cancelar";
            // 
            // dlgCantidad
            // 
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new System.Drawing.Size(204, 322);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.numericKeyboard1);
            this.Controls.Add(this.txtCantidad);
            this.Controls.Add(this.lblCantidad);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgCantidad";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Cantidad";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dlgCantidad_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void dlgCantidad_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F12 && e.Modifiers == Keys.None)
            {
                e.Handled = true;
                btnAceptar_Click(null, null);
            }
        }

        private void txtCantidad_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                e.Handled = true;
                btnAceptar_Click(null, null);
            }
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            decimal cantidad;
            // Text that fails in the current culture gets a second try with the invariant culture;
            // zero, negatives and text neither culture parses are rejected.
            if ((decimal.TryParse(Cantidad, NumberStyles.Number, CultureInfo.CurrentCulture, out cantidad)
                || decimal.TryParse(Cantidad, NumberStyles.Number, CultureInfo.InvariantCulture, out cantidad)) && cantidad > 0)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                CApp.ShowMessage("La cantidad debe ser un número mayor a cero", "Cantidad", true);
                txtCantidad.Focus();
                // Selecting all lets the next value typed replace the rejected one.
                txtCantidad.SelectAll();
            }
        }
    }
}
