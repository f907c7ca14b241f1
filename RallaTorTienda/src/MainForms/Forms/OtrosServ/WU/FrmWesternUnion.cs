/*
 * A data-entry window for one transfer. The cashier picks send or payout, fills in the MTCN, the
 * names, the country, the amount and the charges, and btnRegistrar validates them. The values then
 * go to CApp.bll.ExecuteSql as WU_P_REGISTRAR on the "PDV" connection, together with CApp.usuario
 * and Program.Jornada. InitializeComponent builds the layout in code, with Ubicar placing each
 * label and field row. KeyPreview routes F12 and Esc to the two buttons.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RallaTor.GUI;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms.Forms.OtrosServ.WU
{
    /// <summary>
    /// Records a Western Union money transfer that the cashier made on Western Union's own system:
    /// a send (the sender pays the amount and the charges) or a payout (the beneficiary collects
    /// the amount). The transfer waits, by cashier, in the Western Union panel of the service
    /// screen until it is invoiced there.
    /// </summary>
    public class FrmWesternUnion : Form
    {
        private Label lblTitulo;
        private PanelControl pnDatos;
        private RadioButton rbEnvio;
        private RadioButton rbPago;
        private LabelControl lblMTCN;
        private TextEdit txtMTCN;
        private LabelControl lblRemitente;
        private TextEdit txtRemitente;
        private LabelControl lblBeneficiario;
        private TextEdit txtBeneficiario;
        private LabelControl lblPais;
        private TextEdit txtPais;
        private LabelControl lblMonto;
        private TextEdit txtMonto;
        private LabelControl lblCargos;
        private TextEdit txtCargos;
        private PanelControl pnButtons;
        private SimpleButton btnRegistrar;
        private SimpleButton btnSalir;

        public FrmWesternUnion()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblTitulo = new Label();
            this.pnDatos = new PanelControl();
            this.rbEnvio = new RadioButton();
            this.rbPago = new RadioButton();
            this.lblMTCN = new LabelControl();
            this.txtMTCN = new TextEdit();
            this.lblRemitente = new LabelControl();
            this.txtRemitente = new TextEdit();
            this.lblBeneficiario = new LabelControl();
            this.txtBeneficiario = new TextEdit();
            this.lblPais = new LabelControl();
            this.txtPais = new TextEdit();
            this.lblMonto = new LabelControl();
            this.txtMonto = new TextEdit();
            this.lblCargos = new LabelControl();
            this.txtCargos = new TextEdit();
            this.pnButtons = new PanelControl();
            this.btnRegistrar = new SimpleButton();
            this.btnSalir = new SimpleButton();
            this.SuspendLayout();
            // 
            // lblTitulo
            // 
            this.lblTitulo.Dock = DockStyle.Top;
            this.lblTitulo.Font = new Font("Arial", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new Size(560, 40);
            this.lblTitulo.Text = "Western Union";
            this.lblTitulo.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnDatos
            // 
            this.pnDatos.Controls.AddRange(new System.Windows.Forms.Control[] { this.rbEnvio, this.rbPago, this.lblMTCN, this.txtMTCN,
                this.lblRemitente, this.txtRemitente, this.lblBeneficiario, this.txtBeneficiario, this.lblPais, this.txtPais,
                this.lblMonto, this.txtMonto, this.lblCargos, this.txtCargos });
            this.pnDatos.Dock = DockStyle.Fill;
            this.pnDatos.Name = "pnDatos";
            this.rbEnvio.Checked = true;
            this.rbEnvio.Location = new Point(150, 10);
            this.rbEnvio.Name = "rbEnvio";
            this.rbEnvio.Size = new Size(120, 24);
            this.rbEnvio.Text = "Envío";
            this.rbEnvio.CheckedChanged += new EventHandler(this.rbEnvio_CheckedChanged);
            this.rbPago.Location = new Point(280, 10);
            this.rbPago.Name = "rbPago";
            this.rbPago.Size = new Size(120, 24);
            this.rbPago.Text = "Pago";
            this.lblMTCN.Name = "lblMTCN";
            this.txtMTCN.Name = "txtMTCN";
            this.lblRemitente.Name = "lblRemitente";
            this.txtRemitente.Name = "txtRemitente";
            this.lblBeneficiario.Name = "lblBeneficiario";
            this.txtBeneficiario.Name = "txtBeneficiario";
            this.lblPais.Name = "lblPais";
            this.txtPais.Name = "txtPais";
            this.lblMonto.Name = "lblMonto";
            this.txtMonto.Name = "txtMonto";
            this.lblCargos.Name = "lblCargos";
            this.txtCargos.Name = "txtCargos";
            Ubicar(this.lblMTCN, this.txtMTCN, "MTCN", 44);
            Ubicar(this.lblRemitente, this.txtRemitente, "Remitente", 78);
            Ubicar(this.lblBeneficiario, this.txtBeneficiario, "Beneficiario", 112);
            Ubicar(this.lblPais, this.txtPais, "País destino", 146);
            Ubicar(this.lblMonto, this.txtMonto, "Monto", 180);
            Ubicar(this.lblCargos, this.txtCargos, "Cargos", 214);
            // 
            // pnButtons
            // 
            this.pnButtons.Controls.Add(this.btnRegistrar);
            this.pnButtons.Controls.Add(this.btnSalir);
            this.pnButtons.Dock = DockStyle.Bottom;
            this.pnButtons.Name = "pnButtons";
            this.pnButtons.Size = new Size(560, 55);
            this.btnRegistrar.Dock = DockStyle.Right;
            this.btnRegistrar.Name = "btnRegistrar";
            this.btnRegistrar.Size = new Size(150, 51);
            this.btnRegistrar.Text = "[F12] Registrar";
            this.btnRegistrar.Click += new EventHandler(this.btnRegistrar_Click);
            this.btnSalir.Dock = DockStyle.Right;
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new Size(150, 51);
            this.btnSalir.Text = "[Esc] Salir";
            this.btnSalir.Click += new EventHandler(this.btnSalir_Click);
            // 
            // FrmWesternUnion
            // 
            this.ClientSize = new Size(560, 360);
            this.Controls.Add(this.pnDatos);
            this.Controls.Add(this.lblTitulo);
            this.Controls.Add(this.pnButtons);
            this.KeyPreview = true;
            this.Name = "FrmWesternUnion";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Western Union";
            this.KeyDown += new KeyEventHandler(this.FrmWesternUnion_KeyDown);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Sets the label 4 px below the top of its 26 px field so the text lines up with the
        /// field; for example, y = 44 puts the label at (12, 48) and the field at (150, 44).
        /// </summary>
        private static void Ubicar(LabelControl etiqueta, TextEdit texto, string caption, int y)
        {
            etiqueta.Location = new Point(12, y + 4);
            etiqueta.Text = caption;
            texto.Location = new Point(150, y);
            texto.Size = new Size(360, 26);
        }

        /// <summary>
        /// Only rbEnvio is wired, but the two radios share pnDatos and so exclude each other, which
        /// means checking rbPago also fires this handler.
        /// </summary>
        private void rbEnvio_CheckedChanged(object sender, EventArgs e)
        {
            // A payout has no charges to collect.
            txtCargos.Enabled = rbEnvio.Checked;
            // An emptied charges field makes btnRegistrar send cargos as 0.
            if (!rbEnvio.Checked)
                txtCargos.Text = string.Empty;
        }

        private void FrmWesternUnion_KeyDown(object sender, KeyEventArgs e)
        {
            // PerformClick runs the same handlers as a mouse click, so F12 passes through every
            // validation. Handled stops the key from reaching the focused editor.
            if (e.KeyCode == Keys.F12) { btnRegistrar.PerformClick(); e.Handled = true; }
            else if (e.KeyCode == Keys.Escape) { btnSalir.PerformClick(); e.Handled = true; }
        }

        private static string Texto(TextEdit t)
        {
            // Every text value sent is trimmed and has its apostrophes turned into spaces, so "
            // O'Neil " becomes "O Neil".
            return t.Text.Trim().Replace("'", " ");
        }

        private void btnRegistrar_Click(object sender, EventArgs e)
        {
            // cargos starts at 0, so a payout or a blank charges field records 0.
            decimal monto, cargos = 0;
            if (Texto(txtMTCN).Length == 0)
            {
                CApp.ShowMessage("Digite el MTCN de la transferencia", Text, false);
                txtMTCN.Focus();
                return;
            }
            // A sender is required only for a send; a payout needs just the beneficiary.
            if (Texto(txtBeneficiario).Length == 0 || (rbEnvio.Checked && Texto(txtRemitente).Length == 0))
            {
                CApp.ShowMessage("Digite el remitente y el beneficiario", Text, false);
                return;
            }
            // The amount is parsed with the current culture and must be above zero.
            if (!decimal.TryParse(txtMonto.Text, out monto) || monto <= 0)
            {
                CApp.ShowMessage("Digite el monto", Text, false);
                txtMonto.Focus();
                return;
            }
            // Blank charges are allowed; only non-blank text that fails to parse is rejected.
            if (rbEnvio.Checked && txtCargos.Text.Trim() != string.Empty && !decimal.TryParse(txtCargos.Text, out cargos))
            {
                CApp.ShowMessage("Digite los cargos del envío", Text, false);
                txtCargos.Focus();
                return;
            }
            try
            {
                QueryParams pars = new QueryParams();
                pars.AddReplaceParam("pTipo", rbEnvio.Checked ? "E" : "P");
                pars.AddReplaceParam("pMTCN", Texto(txtMTCN));
                pars.AddReplaceParam("pRemitente", Texto(txtRemitente));
                pars.AddReplaceParam("pBeneficiario", Texto(txtBeneficiario));
                pars.AddReplaceParam("pPais", Texto(txtPais));
                // Invariant culture keeps a decimal point whatever the UI culture is, so 1234,5
                // typed under a comma culture is sent as "1234.5".
                pars.AddReplaceParam("pMonto", monto.ToString(CultureInfo.InvariantCulture));
                pars.AddReplaceParam("pCargos", cargos.ToString(CultureInfo.InvariantCulture));
                pars.AddReplaceParam("pUsuario", CApp.usuario);
                pars.AddReplaceParam("pJornada", Program.Jornada.ToString());
                CApp.bll.ExecuteSql("WU_P_REGISTRAR", pars, "PDV");
                CApp.ShowMessage((rbEnvio.Checked ? "Envío" : "Pago") + " registrado, pendiente de facturar", Text, false);
                // The fields are cleared only after ExecuteSql returns without throwing; on an
                // error the entered data stays for another try. The send or payout choice is kept.
                foreach (TextEdit t in new TextEdit[] { txtMTCN, txtRemitente, txtBeneficiario, txtPais, txtMonto, txtCargos })
                    t.Text = string.Empty;
                txtMTCN.Focus();
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "ERROR", true);
            }
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
