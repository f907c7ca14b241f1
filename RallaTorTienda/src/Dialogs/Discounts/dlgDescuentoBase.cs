/*
 * A subclass calls CrearPantalla to build the controls, then LeerMaximo to fetch the ceiling, and
 * sets consultaDescuento. Both queries start with DOCUMENTO set to the open order and then take
 * whatever ParametrosDescuento adds, so the maximum and the applied discount use the same keys.
 * Accepting checks the percentage against maximo, runs the update, refreshes the main screen and
 * closes with OK.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using RallaTor.GUI;
using RallaTor.Utils;

namespace RallaTor.Tienda.Dialogs.Discounts
{
    /// <summary>
    /// The common half of the discount dialogs of the open order (by order, by line): a percentage at most
    /// the maximum allowed; F12 applies it (consultaDescuento) and reloads the order, Esc leaves it. The
    /// subclass reads what takes the discount in Init, sets mensaje when it takes none, and gives its
    /// parameters (ParametrosDescuento).
    /// </summary>
    public class dlgDescuentoBase : RallaTor.GUI.FormBases.frmBase
    {
        protected DevExpress.XtraEditors.LabelControl lblDescripcion;
        protected DevExpress.XtraEditors.LabelControl lblMaximo;
        protected DevExpress.XtraEditors.LabelControl lblPorcentaje;
        protected DevExpress.XtraEditors.TextEdit txtPorcentaje;
        protected DevExpress.XtraEditors.SimpleButton btnAceptar;
        protected DevExpress.XtraEditors.SimpleButton btnCancelar;
        /// <summary>
        /// A non-null value means nothing can take the discount: Shown reports it and cancels, and
        /// Aceptar does nothing.
        /// </summary>
        protected string mensaje = null;
        /// <summary>
        /// Upper bound for the percentage, set by LeerMaximo; while it stays 0, only a percentage
        /// of exactly 0 passes the check in btnAceptar_Click.
        /// </summary>
        protected decimal maximo = 0;

        /// <summary>The query that applies the discount (DescuentoPedido, DescuentoLinea).</summary>
        protected string consultaDescuento;

        /// <summary>The parameters, after DOCUMENTO, of the queries of the maximum and of the discount.</summary>
        protected virtual void ParametrosDescuento(QueryParams qp)
        {
        }

        /// <summary>Reads the maximum discount allowed (consulta) and shows it with the text of the first label.</summary>
        protected void LeerMaximo(string consulta, string descripcion)
        {
            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("DOCUMENTO", Program.FrmMainPos.Order.ToString());
            // The same parameters are built again in btnAceptar_Click, so the maximum and the
            // update see the same keys.
            ParametrosDescuento(qp);
            // Helpers.Nvl is given 0 as the fallback, which then allows only a 0 discount; the
            // query runs with the same "PDV" argument as the update.
            maximo = Convert.ToDecimal(Helpers.Nvl(CApp.bll.GetSingleValue(consulta, qp, "PDV"), 0));

            lblDescripcion.Text = descripcion;
            // The format is translated first and then filled, so a maximum of 15 shows with two
            // decimals, as 15.00 in a culture using a dot.
            lblMaximo.Text = string.Format(CApp.TraducirPalabra("Descuento máximo permitido: {0:n2}%"), maximo);
        }

        /// <summary>Builds the dialog; the first label (named nombreEtiqueta) tells what takes the discount.</summary>
        protected void CrearPantalla(string nombre, string titulo, string nombreEtiqueta)
        {
            // Must run before LeerMaximo, which writes into lblDescripcion and lblMaximo, and
            // before the form is shown, since it also wires the key and Shown handlers.
            this.lblDescripcion = new DevExpress.XtraEditors.LabelControl();
            this.lblMaximo = new DevExpress.XtraEditors.LabelControl();
            this.lblPorcentaje = new DevExpress.XtraEditors.LabelControl();
            this.txtPorcentaje = new DevExpress.XtraEditors.TextEdit();
            this.btnAceptar = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancelar = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblDescripcion
            // 
            this.lblDescripcion.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblDescripcion.Appearance.Options.UseFont = true;
            this.lblDescripcion.Location = new System.Drawing.Point(12, 12);
            // The field is still lblDescripcion whatever name the caller passes; only the
            // control's Name changes.
            this.lblDescripcion.Name = nombreEtiqueta;
            // 
            // lblMaximo
            // 
            this.lblMaximo.Location = new System.Drawing.Point(12, 36);
            this.lblMaximo.Name = "lblMaximo";
            // 
            // lblPorcentaje
            // 
            this.lblPorcentaje.Location = new System.Drawing.Point(12, 66);
            this.lblPorcentaje.Name = "lblPorcentaje";
            this.lblPorcentaje.Text = "Porcentaje de descuento";
            // 
            // txtPorcentaje
            // 
            this.txtPorcentaje.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.txtPorcentaje.Location = new System.Drawing.Point(160, 60);
            this.txtPorcentaje.Name = "txtPorcentaje";
            this.txtPorcentaje.Properties.Mask.EditMask = "n2";
            this.txtPorcentaje.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtPorcentaje.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtPorcentaje.Size = new System.Drawing.Size(120, 26);
            this.txtPorcentaje.TabIndex = 0;
            // Enter in the box applies the discount directly, since this form sets no
            // AcceptButton.
            this.txtPorcentaje.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPorcentaje_KeyPress);
            // 
            // btnAceptar
            // 
            this.btnAceptar.AllowFocus = false;
            this.btnAceptar.Location = new System.Drawing.Point(160, 100);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(96, 30);
            this.btnAceptar.Text = "[F12] Aceptar";
            // Clicks and the F12 and Enter keys all end in btnAceptar_Click; neither button takes
            // focus, so typing stays in txtPorcentaje.
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.AllowFocus = false;
            this.btnCancelar.Location = new System.Drawing.Point(264, 100);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(96, 30);
            this.btnCancelar.Text = "[Esc] Cancelar";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // form
            // 
            this.ClientSize = new System.Drawing.Size(372, 142);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.txtPorcentaje);
            this.Controls.Add(this.lblPorcentaje);
            this.Controls.Add(this.lblMaximo);
            this.Controls.Add(this.lblDescripcion);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            // Lets dlgDescuentoBase_KeyDown see F12 and Esc before txtPorcentaje does.
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = nombre;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = titulo;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dlgDescuentoBase_KeyDown);
            // Uses Shown so that mensaje is checked only once the dialog is on screen.
            this.Shown += new System.EventHandler(this.dlgDescuentoBase_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
            CApp.TraducirForm(this);
        }

        /// <summary>What takes no discount is told as the dialog opens, and the dialog closes.</summary>
        private void dlgDescuentoBase_Shown(object sender, EventArgs e)
        {
            if (mensaje != null)
            {
                CApp.ShowMessage(mensaje, Text, true);
                // Setting DialogResult on a modal form closes it, so the dialog returns Cancel
                // without waiting for input.
                DialogResult = DialogResult.Cancel;
                return;
            }
            txtPorcentaje.Focus();
        }

        private void dlgDescuentoBase_KeyDown(object sender, KeyEventArgs e)
        {
            // A key pressed with Ctrl, Shift or Alt is left to the default handling.
            if (e.Modifiers != Keys.None) return;
            if (e.KeyCode == Keys.F12)
            {
                // Handled stops the key from going on to the focused control after the form acts
                // on it.
                e.Handled = true;
                btnAceptar_Click(null, null);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                btnCancelar_Click(null, null);
            }
        }

        private void txtPorcentaje_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPress sees Enter as the carriage-return character; only Enter typed inside the
            // box applies here.
            if (e.KeyChar == (char)Keys.Enter)
            {
                e.Handled = true;
                btnAceptar_Click(null, null);
            }
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            // Blocks F12 or Enter from applying anything while the dialog is closing because of
            // mensaje.
            if (mensaje != null)
                return;
            // Commits the typed text to EditValue before it is read, with 0 as the Nvl fallback.
            txtPorcentaje.DoValidate();
            decimal porcentaje = Convert.ToDecimal(Helpers.Nvl(txtPorcentaje.EditValue, 0m));
            // Both ends are allowed: with maximo 10, a value of 10 is applied, while 10.01 or -1
            // is refused and the box keeps focus.
            if (porcentaje < 0 || porcentaje > maximo)
            {
                CApp.ShowMessage(string.Format(CApp.TraducirPalabra("El descuento debe estar entre 0 y {0:n2}%"), maximo), Text, false);
                txtPorcentaje.Focus();
                return;
            }

            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("DOCUMENTO", Program.FrmMainPos.Order.ToString());
            ParametrosDescuento(qp);
            // Invariant culture keeps the decimal point, so 7.5 is sent as "7.5" even where the
            // culture writes 7,5.
            qp.AddReplaceParam("PORCENTAJE", porcentaje.ToString(CultureInfo.InvariantCulture));
            CApp.bll.ExecuteSql(consultaDescuento, qp, "PDV");
            // The update runs before the refresh, so the main screen reloads the order with the
            // discount already applied.
            Program.FrmMainPos.RefreshData();
            DialogResult = DialogResult.OK;
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
