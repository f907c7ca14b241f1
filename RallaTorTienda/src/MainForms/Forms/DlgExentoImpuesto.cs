/*
 * Prompts for the number of an exemption certificate and returns either OK, with the trimmed
 * number in TxtConstancia, or Cancel. F12, Enter in the box and the accept button all run the same
 * check. That check refuses an empty or blank number and keeps the dialog open. Esc and the cancel
 * button set Cancel without any check.
 */
using System;
using System.Windows.Forms;
using RallaTor.GUI;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms.Forms
{
    /// <summary>
    /// Asks the number of the tax-exemption certificate of an order (frmMainPOS, Alt+E). F12 accepts
    /// when a number is entered (the caller then takes the taxes off the order and records
    /// TxtConstancia); Esc cancels and the exemption is not applied. The billing screen keeps one
    /// instance, so each showing starts empty.
    /// </summary>
    public class DlgExentoImpuesto : Form
    {
        private DevExpress.XtraEditors.LabelControl lblConstancia;
        /// <summary>
        /// Public so that the caller can read the number after OK. It holds at most 50 characters
        /// and has already been trimmed by then.
        /// </summary>
        public DevExpress.XtraEditors.TextEdit TxtConstancia;
        private DevExpress.XtraEditors.SimpleButton btnAceptar;
        private DevExpress.XtraEditors.SimpleButton btnCancelar;

        public DlgExentoImpuesto()
        {
            InitializeComponent();
            CApp.TraducirForm(this);
        }

        /// <summary>
        /// Both buttons are built with AllowFocus off, so focus stays in the text box. KeyPreview
        /// lets the form's KeyDown see F12 and Esc before the box does.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblConstancia = new DevExpress.XtraEditors.LabelControl();
            this.TxtConstancia = new DevExpress.XtraEditors.TextEdit();
            this.btnAceptar = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancelar = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblConstancia
            // 
            this.lblConstancia.Location = new System.Drawing.Point(12, 20);
            this.lblConstancia.Name = "lblConstancia";
            this.lblConstancia.Text = "Número de constancia de exención";
            // 
            // TxtConstancia
            // 
            this.TxtConstancia.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.TxtConstancia.Location = new System.Drawing.Point(12, 40);
            this.TxtConstancia.Name = "TxtConstancia";
            this.TxtConstancia.Properties.MaxLength = 50;
            this.TxtConstancia.Size = new System.Drawing.Size(310, 26);
            this.TxtConstancia.TabIndex = 0;
            this.TxtConstancia.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtConstancia_KeyPress);
            // 
            // btnAceptar
            // 
            this.btnAceptar.AllowFocus = false;
            this.btnAceptar.Location = new System.Drawing.Point(122, 78);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(96, 30);
            this.btnAceptar.Text = "[F12] Aceptar";
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.AllowFocus = false;
            this.btnCancelar.Location = new System.Drawing.Point(226, 78);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(96, 30);
            this.btnCancelar.Text = "[Esc] Cancelar";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // DlgExentoImpuesto
            // 
            this.ClientSize = new System.Drawing.Size(336, 120);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.TxtConstancia);
            this.Controls.Add(this.lblConstancia);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgExentoImpuesto";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Exento de Impuesto";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DlgExentoImpuesto_KeyDown);
            this.VisibleChanged += new System.EventHandler(this.DlgExentoImpuesto_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void DlgExentoImpuesto_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                TxtConstancia.Text = string.Empty;
                TxtConstancia.Focus();
            }
        }

        private void DlgExentoImpuesto_KeyDown(object sender, KeyEventArgs e)
        {
            // Only bare keys count, so Shift+F12 or Ctrl+Esc do nothing here.
            if (e.Modifiers != Keys.None) return;
            if (e.KeyCode == Keys.F12)
            {
                e.Handled = true;
                btnAceptar_Click(null, null);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                btnCancelar_Click(null, null);
            }
        }

        private void TxtConstancia_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                e.Handled = true;
                btnAceptar_Click(null, null);
            }
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            // A number made only of spaces counts as empty, and the dialog stays open with focus
            // back in the box.
            if (Helpers.ObjToStr(TxtConstancia.Text).Trim() == string.Empty)
            {
                CApp.ShowMessage("Ingrese el número de constancia de exención", "Exento de Impuesto", true);
                TxtConstancia.Focus();
                return;
            }
            TxtConstancia.Text = TxtConstancia.Text.Trim();
            // When the form is shown with ShowDialog, setting DialogResult closes it and returns
            // OK to the caller.
            DialogResult = DialogResult.OK;
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
