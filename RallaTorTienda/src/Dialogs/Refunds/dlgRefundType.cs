/*
 * Lets the cashier pick a refund type and then records the return of the current order on the
 * server. Each time the dialog becomes visible it resets the choice, selects the first type and
 * shows the order total, reading Program.FrmMainPos. F12, Enter and Esc reach the two button
 * handlers through key preview. Accepting runs WMS_P_DEVOLUCION. Only after that call succeeds
 * does it store the type, close with OK and start a new order through the main form.
 */
using System;
using System.Windows.Forms;
using RallaTor.GUI;
using RallaTor.Utils;
using RallaTor.Model.General;

namespace RallaTor.Tienda.Dialogs.Refunds
{
    /// <summary>
    /// Checkout of a return (frmMainPOS.facturar, when the order's total is negative or a whole return
    /// of points): the cashier chooses how the customer is refunded, among the refund types of the
    /// domain "TIPO DEVOLUCION" (CG_REF_CODES), and F12 records the return of the order with that
    /// type (WMS_P_DEVOLUCION: the credit note of the returned lines, and the voucher or the cash out
    /// that the type asks for) and starts a new order. TipoDevolucion keeps the type chosen. Esc leaves
    /// the order as it is.
    /// </summary>
    public class dlgRefundType : Form
    {
        private DevExpress.XtraEditors.LabelControl lblMonto;
        private DevExpress.XtraEditors.LabelControl lblTipo;
        private DevExpress.XtraEditors.RadioGroup rgTipo;
        private DevExpress.XtraEditors.SimpleButton btnAceptar;
        private DevExpress.XtraEditors.SimpleButton btnCancelar;
        private CgRefCodes cgRefCodes1 = new CgRefCodes();

        /// <summary>The refund type chosen (RV_LOW_VALUE of "TIPO DEVOLUCION"); empty until one is accepted.</summary>
        public string TipoDevolucion = string.Empty;

        public dlgRefundType()
        {
            InitializeComponent();
            CApp.TraducirForm(this);
        }

        private void InitializeComponent()
        {
            this.lblMonto = new DevExpress.XtraEditors.LabelControl();
            this.lblTipo = new DevExpress.XtraEditors.LabelControl();
            this.rgTipo = new DevExpress.XtraEditors.RadioGroup();
            this.btnAceptar = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancelar = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblMonto
            // 
            this.lblMonto.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblMonto.Appearance.Options.UseFont = true;
            this.lblMonto.Location = new System.Drawing.Point(12, 12);
            this.lblMonto.Name = "lblMonto";
            this.lblMonto.Text = "Monto a devolver";
            // 
            // lblTipo
            // 
            this.lblTipo.Location = new System.Drawing.Point(12, 44);
            this.lblTipo.Name = "lblTipo";
            this.lblTipo.Text = "Tipo de devolución";
            // 
            // rgTipo
            // 
            this.rgTipo.Location = new System.Drawing.Point(12, 62);
            this.rgTipo.Name = "rgTipo";
            this.rgTipo.Size = new System.Drawing.Size(420, 36);
            this.rgTipo.TabIndex = 0;
            // 
            // btnAceptar
            // 
            this.btnAceptar.AllowFocus = false;
            this.btnAceptar.Location = new System.Drawing.Point(232, 110);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(96, 30);
            this.btnAceptar.Text = "[F12] Aceptar";
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.AllowFocus = false;
            this.btnCancelar.Location = new System.Drawing.Point(336, 110);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(96, 30);
            this.btnCancelar.Text = "[Esc] Cancelar";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // dlgRefundType
            // 
            this.ClientSize = new System.Drawing.Size(444, 152);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.rgTipo);
            this.Controls.Add(this.lblTipo);
            this.Controls.Add(this.lblMonto);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgRefundType";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Tipo de Devolución";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dlgRefundType_KeyDown);
            this.VisibleChanged += new System.EventHandler(this.dlgRefundType_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>Each showing reads the types (once) and the amount of the order being returned.</summary>
        private void dlgRefundType_VisibleChanged(object sender, EventArgs e)
        {
            if (!Visible)
                return;
            // The list loads only while the radio group has no items, so later showings reuse it.
            // If the domain returns no rows, the list stays empty and the query runs again on the
            // next showing.
            if (rgTipo.Properties.Items.Count == 0)
            {
                QueryParams qp = new QueryParams();
                qp.AddReplaceParam("RV_DOMAIN", "TIPO DEVOLUCION");
                cgRefCodes1.Clear();
                Helpers.Merge(CApp.bll.getTypedDataSet(cgRefCodes1.GetType(), cgRefCodes1.DOMAINS.TableName, qp), cgRefCodes1);
                // Each item's value is RV_LOW_VALUE, which btnAceptar_Click later reads as
                // EditValue, and its caption is RV_MEANING.
                foreach (CgRefCodes.DOMAINSRow tipo in cgRefCodes1.DOMAINS)
                    rgTipo.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(tipo.RV_LOW_VALUE, Helpers.ObjToStr(tipo["RV_MEANING"])));
            }
            TipoDevolucion = string.Empty;
            // Selecting the first type lets an immediate F12 use it. The value -1 leaves nothing
            // selected when the list is empty.
            rgTipo.SelectedIndex = rgTipo.Properties.Items.Count > 0 ? 0 : -1;

            decimal total = 0;
            // The DBNull test comes first because the typed TOTAL property throws on a null cell.
            // For example, a total of -1234.5 is shown as 1,234.50, with the culture's separators.
            if (Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS.Count > 0 && Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0]["TOTAL"] != DBNull.Value)
                total = Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].TOTAL;
            lblMonto.Text = string.Format(CApp.TraducirPalabra("Monto a devolver: {0:n2}"), Math.Abs(total));
            rgTipo.Focus();
        }

        private void dlgRefundType_KeyDown(object sender, KeyEventArgs e)
        {
            // Any modifier cancels handling, so Shift+Enter or Ctrl+F12 do nothing here.
            if (e.Modifiers != Keys.None) return;
            if (e.KeyCode == Keys.F12 || e.KeyCode == Keys.Enter)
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

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            string tipo = Helpers.ObjToStr(rgTipo.EditValue);
            // An empty value means no type is selected, and it stops here before any server call.
            if (tipo == string.Empty)
            {
                CApp.ShowMessage("Seleccione el tipo de devolución", Text, true);
                return;
            }
            if (Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS.Count == 0)
            {
                CApp.ShowMessage("No ha ingresado ningún producto al pedido", Text, true);
                return;
            }

            try
            {
                QueryParams qp = new QueryParams();
                qp.AddReplaceParam("DOCUMENTO", Program.FrmMainPos.Order.ToString());
                qp.AddReplaceParam("TIPO", Helpers.scm(tipo));
                qp.AddReplaceParam("USUARIO", Helpers.scm(CApp.usuario));
                // An empty CAJA, or a JORNADA with no value, is sent as the text NULL.
                qp.AddReplaceParam("CAJA", Helpers.ObjToStr(Program.Caja) == string.Empty ? "NULL" : Program.Caja.ToString());
                decimal? jornada = Program.Jornada;
                qp.AddReplaceParam("JORNADA", jornada.HasValue ? jornada.Value.ToString() : "NULL");
                CApp.bll.ExecuteSql("WMS_P_DEVOLUCION", qp, "PDV");
            }
            catch (Exception ex)
            {
                // After a failure the dialog stays open, TipoDevolucion stays empty and the order
                // is left as it was.
                CApp.ShowMessage(ex.Message, Text, true);
                return;
            }

            TipoDevolucion = tipo;
            // Setting DialogResult closes the modal dialog only after this handler returns, so the
            // message and newOrder still run first.
            DialogResult = DialogResult.OK;
            CApp.ShowMessage("La devolución fue registrada", Text, true);
            Program.FrmMainPos.newOrder();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
