/*
 * Records one Davivienda transaction for a customer ID, with a currency and an amount. The type
 * chosen in cboTipo drives the screen: Tipo reads its code, cboTipo_EditValueChanged renames the
 * product caption, and btnAceptar_Click uses the code to put the product number in one of three
 * slots. btnAceptar_Click checks the input, stores the transaction, logs it under the number it
 * returns and clears the fields for the next customer.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using RallaTor.GUI;

namespace RallaTor.Tienda.MainForms.Forms.OtrosServ.Davivienda
{
    /// <summary>
    /// Davivienda bank transactions at the till: a credit card payment, an account deposit or a
    /// loan payment, for a customer ID, in colones or dollars. Each one is recorded, with its log
    /// entry, through DaviviendaUtils, and the cashier gets its number.
    /// </summary>
    public class FrmDavivienda : Form
    {
        private Label lblTitulo;
        private PanelControl pnDatos;
        private LabelControl lblTipo;
        private ImageComboBoxEdit cboTipo;
        private LabelControl lblCedula;
        private TextEdit txtCedula;
        private LabelControl lblProducto;
        private TextEdit txtProducto;
        private LabelControl lblMoneda;
        private ImageComboBoxEdit cboMoneda;
        private LabelControl lblMonto;
        private TextEdit txtMonto;
        private LabelControl lblComentario;
        private TextEdit txtComentario;
        private PanelControl pnButtons;
        private SimpleButton btnAceptar;
        private SimpleButton btnSalir;

        public FrmDavivienda()
        {
            InitializeComponent();
            // Item values are the codes that Tipo returns and btnAceptar_Click tests (PT card, DC
            // deposit, PP loan); the first argument is the text the cashier sees.
            cboTipo.Properties.Items.Add(new ImageComboBoxItem("Pago de tarjeta", "PT"));
            cboTipo.Properties.Items.Add(new ImageComboBoxItem("Depósito a cuenta", "DC"));
            cboTipo.Properties.Items.Add(new ImageComboBoxItem("Pago de préstamo", "PP"));
            // These currency codes are passed unchanged to both the transaction and its log text.
            cboMoneda.Properties.Items.Add(new ImageComboBoxItem("Colones", "CRC"));
            cboMoneda.Properties.Items.Add(new ImageComboBoxItem("Dólares", "USD"));
            // The change handler is hooked in InitializeComponent before this, so the screen opens
            // on PT with the card caption, and on CRC.
            cboTipo.SelectedIndex = 0;
            cboMoneda.SelectedIndex = 0;
        }

        private void InitializeComponent()
        {
            this.lblTitulo = new Label();
            this.pnDatos = new PanelControl();
            this.lblTipo = new LabelControl();
            this.cboTipo = new ImageComboBoxEdit();
            this.lblCedula = new LabelControl();
            this.txtCedula = new TextEdit();
            this.lblProducto = new LabelControl();
            this.txtProducto = new TextEdit();
            this.lblMoneda = new LabelControl();
            this.cboMoneda = new ImageComboBoxEdit();
            this.lblMonto = new LabelControl();
            this.txtMonto = new TextEdit();
            this.lblComentario = new LabelControl();
            this.txtComentario = new TextEdit();
            this.pnButtons = new PanelControl();
            this.btnAceptar = new SimpleButton();
            this.btnSalir = new SimpleButton();
            this.SuspendLayout();
            // 
            // lblTitulo
            // 
            this.lblTitulo.Dock = DockStyle.Top;
            this.lblTitulo.Font = new Font("Arial", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new Size(560, 40);
            this.lblTitulo.Text = "Davivienda";
            this.lblTitulo.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnDatos
            // 
            this.pnDatos.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblTipo, this.cboTipo, this.lblCedula, this.txtCedula,
                this.lblProducto, this.txtProducto, this.lblMoneda, this.cboMoneda, this.lblMonto, this.txtMonto,
                this.lblComentario, this.txtComentario });
            this.pnDatos.Dock = DockStyle.Fill;
            this.pnDatos.Name = "pnDatos";
            this.lblTipo.Name = "lblTipo";
            this.cboTipo.Name = "cboTipo";
            this.lblCedula.Name = "lblCedula";
            this.txtCedula.Name = "txtCedula";
            this.lblProducto.Name = "lblProducto";
            this.txtProducto.Name = "txtProducto";
            this.lblMoneda.Name = "lblMoneda";
            this.cboMoneda.Name = "cboMoneda";
            this.lblMonto.Name = "lblMonto";
            this.txtMonto.Name = "txtMonto";
            this.lblComentario.Name = "lblComentario";
            this.txtComentario.Name = "txtComentario";
            Ubicar(this.lblTipo, this.cboTipo, "Transacción", 10);
            Ubicar(this.lblCedula, this.txtCedula, "Cédula", 44);
            Ubicar(this.lblProducto, this.txtProducto, "Número de tarjeta", 78);
            Ubicar(this.lblMoneda, this.cboMoneda, "Moneda", 112);
            Ubicar(this.lblMonto, this.txtMonto, "Monto", 146);
            Ubicar(this.lblComentario, this.txtComentario, "Comentario", 180);
            this.cboTipo.EditValueChanged += new EventHandler(this.cboTipo_EditValueChanged);
            // 
            // pnButtons
            // 
            this.pnButtons.Controls.Add(this.btnAceptar);
            this.pnButtons.Controls.Add(this.btnSalir);
            this.pnButtons.Dock = DockStyle.Bottom;
            this.pnButtons.Name = "pnButtons";
            this.pnButtons.Size = new Size(560, 55);
            this.btnAceptar.Dock = DockStyle.Right;
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new Size(150, 51);
            this.btnAceptar.Text = "[F12] Aceptar";
            this.btnAceptar.Click += new EventHandler(this.btnAceptar_Click);
            this.btnSalir.Dock = DockStyle.Right;
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new Size(150, 51);
            this.btnSalir.Text = "[Esc] Salir";
            this.btnSalir.Click += new EventHandler(this.btnSalir_Click);
            // 
            // FrmDavivienda
            // 
            this.ClientSize = new Size(560, 330);
            this.Controls.Add(this.pnDatos);
            this.Controls.Add(this.lblTitulo);
            this.Controls.Add(this.pnButtons);
            this.KeyPreview = true;
            this.Name = "FrmDavivienda";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Davivienda";
            this.KeyDown += new KeyEventHandler(this.FrmDavivienda_KeyDown);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Lays out one caption and editor row: the label sits 4 px below the editor's top so their
        /// text lines up, and editors start at x 170 and are 340 wide. Callers step y by 34, so the
        /// sixth row lands at 180.
        /// </summary>
        private static void Ubicar(LabelControl etiqueta, System.Windows.Forms.Control editor, string caption, int y)
        {
            etiqueta.Location = new Point(12, y + 4);
            etiqueta.Text = caption;
            editor.Location = new Point(170, y);
            editor.Size = new Size(340, 26);
        }

        private string Tipo
        {
            // Convert.ToString turns a null EditValue into an empty string, which matches none of
            // the three codes.
            get { return Convert.ToString(cboTipo.EditValue); }
        }

        private void cboTipo_EditValueChanged(object sender, EventArgs e)
        {
            // The product number asked for follows the transaction.
            lblProducto.Text = Tipo == "DC" ? "Número de cuenta" : Tipo == "PP" ? "Número de préstamo" : "Número de tarjeta";
        }

        private void FrmDavivienda_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets these keys reach the form before the focused editor sees them.
            if (e.KeyCode == Keys.F12) { btnAceptar.PerformClick(); e.Handled = true; }
            else if (e.KeyCode == Keys.Escape) { btnSalir.PerformClick(); e.Handled = true; }
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            decimal monto;
            // Apostrophes become spaces, so an ID typed as 12'34 is sent as 12 34.
            string cedula = txtCedula.Text.Trim().Replace("'", " ");
            string producto = txtProducto.Text.Trim().Replace("'", " ");
            if (cedula.Length == 0 || producto.Length == 0)
            {
                CApp.ShowMessage("Digite la cédula y el " + lblProducto.Text.ToLower(), Text, false);
                return;
            }
            // TryParse follows the current culture; an unreadable, zero or negative amount is
            // refused.
            if (!decimal.TryParse(txtMonto.Text, out monto) || monto <= 0)
            {
                CApp.ShowMessage("Digite el monto", Text, false);
                txtMonto.Focus();
                return;
            }
            try
            {
                // The button stays off while saving so a second press can't record twice; finally
                // turns it back on after success or failure.
                btnAceptar.Enabled = false;
                DaviviendaUtils utils = new DaviviendaUtils();
                string comentario = txtComentario.Text.Trim().Replace("'", " ");
                // The product number fills only the slot of its type and the other two stay empty:
                // for DC and 123 they get "", "123", "". The amount goes in invariant culture, so
                // 1500,50 typed in a comma culture is sent as 1500.50.
                string id = utils.Add_DaviviendaTran(cedula, Tipo, monto.ToString(CultureInfo.InvariantCulture),
                    Tipo == "PT" ? producto : "", Tipo == "DC" ? producto : "", Tipo == "PP" ? producto : "",
                    Convert.ToString(cboMoneda.EditValue), "0", comentario);
                // The log entry is keyed by the number the transaction returned and reads like DC
                // 123 CRC 1500.50.
                utils.Add_DaviviendaLog(id, Tipo + " " + producto + " " + Convert.ToString(cboMoneda.EditValue) + " " +
                    monto.ToString(CultureInfo.InvariantCulture), "TS");
                CApp.ShowMessage("Transacción registrada con el número " + id, Text, false);
                // The fields are cleared only after both calls succeed; on an exception they keep
                // their text so the cashier can retry.
                txtCedula.Text = string.Empty;
                txtProducto.Text = string.Empty;
                txtMonto.Text = string.Empty;
                txtComentario.Text = string.Empty;
                txtCedula.Focus();
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "ERROR", true);
            }
            finally
            {
                btnAceptar.Enabled = true;
            }
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
