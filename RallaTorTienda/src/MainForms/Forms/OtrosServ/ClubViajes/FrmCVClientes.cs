/*
 * Collects the traveller's identification, name, phone and e-mail for one order. The fields are
 * prefilled from the traveller already stored for that order or, failing that, from the order's
 * customer row. Accepting checks the required fields and the e-mail pattern, then runs
 * BorrarClienteViaje and RegistrarClienteViaje with the order number before closing with continuar
 * set. Cancelling closes with continuar false. F12 and Esc reach the same two handlers through the
 * form's KeyDown.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using RallaTor.GUI;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms.Forms.OtrosServ.ClubViajes
{
    /// <summary>
    /// The traveller of an order with Club de Viajes products (frmMainPOS checkout, when the order holds
    /// travel items): identification, name, phone and e-mail of the customer who travels, taken from
    /// what the order already has (ClienteViajePedido) or else from the order's customer. F12 records
    /// them for the order (RegistrarClienteViaje) and sets continuar, so checkout goes on; Esc stops
    /// checkout.
    /// </summary>
    public class FrmCVClientes : Form
    {
        private DevExpress.XtraEditors.LabelControl lblPedido;
        private DevExpress.XtraEditors.LabelControl lblIdentificacion;
        private DevExpress.XtraEditors.TextEdit txtIdentificacion;
        private DevExpress.XtraEditors.LabelControl lblNombre;
        private DevExpress.XtraEditors.TextEdit txtNombre;
        private DevExpress.XtraEditors.LabelControl lblTelefono;
        private DevExpress.XtraEditors.TextEdit txtTelefono;
        private DevExpress.XtraEditors.LabelControl lblCorreo;
        private DevExpress.XtraEditors.TextEdit txtCorreo;
        private DevExpress.XtraEditors.SimpleButton btnAceptar;
        private DevExpress.XtraEditors.SimpleButton btnCancelar;
        /// <summary>
        /// The order number given to the constructor; every query here is keyed on it.
        /// </summary>
        private string documento;

        /// <summary>True once the traveller is recorded: checkout may go on.</summary>
        public bool continuar = false;

        public FrmCVClientes(string pDocumento)
        {
            InitializeComponent();
            CApp.TraducirForm(this);
            documento = pDocumento;
            // Translation runs on the template before the order number is inserted, so the number
            // itself is never passed to TraducirPalabra.
            lblPedido.Text = string.Format(CApp.TraducirPalabra("Pedido {0}: datos del cliente que viaja"), pDocumento);
            CargarDatos();
        }

        /// <summary>The traveller already recorded for the order, or else the order's customer.</summary>
        private void CargarDatos()
        {
            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("DOCUMENTO", documento);
            DataSet ds = CApp.bll.getDataSet("PDV", "ClienteViajePedido", qp);
            // Only the first row of ClienteViajePedido is used. A null DataSet or an empty table
            // drops through to the customer fallback.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                DataRow r = ds.Tables[0].Rows[0];
                txtIdentificacion.Text = Helpers.ObjToStr(r["IDENTIFICACION"]);
                txtNombre.Text = Helpers.ObjToStr(r["NOMBRE"]);
                txtTelefono.Text = Helpers.ObjToStr(r["TELEFONO"]);
                txtCorreo.Text = Helpers.ObjToStr(r["CORREO"]);
            }
            else if (Program.FrmMainPos != null && Program.FrmMainPos.DsPedido.WMS_SOCIOS.Count > 0)
            {
                DataRow s = Program.FrmMainPos.DsPedido.WMS_SOCIOS[0];
                txtIdentificacion.Text = Helpers.ObjToStr(s["NIT"]);
                txtNombre.Text = Helpers.ObjToStr(s["NOMBRE"]);
                txtTelefono.Text = Helpers.ObjToStr(s["TELEFONOS"]);
                txtCorreo.Text = Helpers.ObjToStr(s["EMAIL"]);
            }
        }

        /// <summary>
        /// KeyPreview lets the form's KeyDown see F12 and Esc before the focused text box does.
        /// AllowFocus false on both buttons keeps focus in the fields.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblPedido = new DevExpress.XtraEditors.LabelControl();
            this.lblIdentificacion = new DevExpress.XtraEditors.LabelControl();
            this.txtIdentificacion = new DevExpress.XtraEditors.TextEdit();
            this.lblNombre = new DevExpress.XtraEditors.LabelControl();
            this.txtNombre = new DevExpress.XtraEditors.TextEdit();
            this.lblTelefono = new DevExpress.XtraEditors.LabelControl();
            this.txtTelefono = new DevExpress.XtraEditors.TextEdit();
            this.lblCorreo = new DevExpress.XtraEditors.LabelControl();
            this.txtCorreo = new DevExpress.XtraEditors.TextEdit();
            this.btnAceptar = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancelar = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblPedido
            // 
            this.lblPedido.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblPedido.Appearance.Options.UseFont = true;
            this.lblPedido.Location = new System.Drawing.Point(12, 12);
            this.lblPedido.Name = "lblPedido";
            // 
            // lblIdentificacion
            // 
            this.lblIdentificacion.Location = new System.Drawing.Point(12, 44);
            this.lblIdentificacion.Name = "lblIdentificacion";
            this.lblIdentificacion.Text = "Identificación";
            // 
            // txtIdentificacion
            // 
            this.txtIdentificacion.Location = new System.Drawing.Point(110, 40);
            this.txtIdentificacion.Name = "txtIdentificacion";
            this.txtIdentificacion.Properties.MaxLength = 30;
            this.txtIdentificacion.Size = new System.Drawing.Size(240, 20);
            this.txtIdentificacion.TabIndex = 0;
            // 
            // lblNombre
            // 
            this.lblNombre.Location = new System.Drawing.Point(12, 72);
            this.lblNombre.Name = "lblNombre";
            this.lblNombre.Text = "Nombre";
            // 
            // txtNombre
            // 
            this.txtNombre.Location = new System.Drawing.Point(110, 68);
            this.txtNombre.Name = "txtNombre";
            this.txtNombre.Properties.MaxLength = 200;
            this.txtNombre.Size = new System.Drawing.Size(240, 20);
            this.txtNombre.TabIndex = 1;
            // 
            // lblTelefono
            // 
            this.lblTelefono.Location = new System.Drawing.Point(12, 100);
            this.lblTelefono.Name = "lblTelefono";
            this.lblTelefono.Text = "Teléfono";
            // 
            // txtTelefono
            // 
            this.txtTelefono.Location = new System.Drawing.Point(110, 96);
            this.txtTelefono.Name = "txtTelefono";
            this.txtTelefono.Properties.MaxLength = 30;
            this.txtTelefono.Size = new System.Drawing.Size(240, 20);
            this.txtTelefono.TabIndex = 2;
            // 
            // lblCorreo
            // 
            this.lblCorreo.Location = new System.Drawing.Point(12, 128);
            this.lblCorreo.Name = "lblCorreo";
            this.lblCorreo.Text = "Correo";
            // 
            // txtCorreo
            // 
            this.txtCorreo.Location = new System.Drawing.Point(110, 124);
            this.txtCorreo.Name = "txtCorreo";
            this.txtCorreo.Properties.MaxLength = 100;
            this.txtCorreo.Size = new System.Drawing.Size(240, 20);
            this.txtCorreo.TabIndex = 3;
            // 
            // btnAceptar
            // 
            this.btnAceptar.AllowFocus = false;
            this.btnAceptar.Location = new System.Drawing.Point(150, 156);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(96, 30);
            this.btnAceptar.Text = "[F12] Continuar";
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.AllowFocus = false;
            this.btnCancelar.Location = new System.Drawing.Point(254, 156);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(96, 30);
            this.btnCancelar.Text = "[Esc] Cancelar";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // FrmCVClientes
            // 
            this.ClientSize = new System.Drawing.Size(362, 198);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.txtCorreo);
            this.Controls.Add(this.lblCorreo);
            this.Controls.Add(this.txtTelefono);
            this.Controls.Add(this.lblTelefono);
            this.Controls.Add(this.txtNombre);
            this.Controls.Add(this.lblNombre);
            this.Controls.Add(this.txtIdentificacion);
            this.Controls.Add(this.lblIdentificacion);
            this.Controls.Add(this.lblPedido);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCVClientes";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Club de Viajes";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmCVClientes_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void FrmCVClientes_KeyDown(object sender, KeyEventArgs e)
        {
            // Any modifier cancels the shortcut, so Shift+F12 or Ctrl+Esc does nothing here.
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

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            string identificacion = Helpers.ObjToStr(txtIdentificacion.Text).Trim();
            string nombre = Helpers.ObjToStr(txtNombre.Text).Trim();
            string correo = Helpers.ObjToStr(txtCorreo.Text).Trim();
            // Phone and e-mail are optional, but identification and name are not. When both are
            // missing, focus goes to identification first.
            if (identificacion == string.Empty || nombre == string.Empty)
            {
                CApp.ShowMessage("Ingrese la identificación y el nombre del cliente que viaja", Text, true);
                (identificacion == string.Empty ? txtIdentificacion : txtNombre).Focus();
                return;
            }
            // The e-mail is matched only when one was typed and Program.regexEmail is set; with an
            // empty pattern, any text is accepted.
            if (correo != string.Empty && Helpers.ObjToStr(Program.regexEmail) != string.Empty && !Regex.IsMatch(correo, Program.regexEmail))
            {
                CApp.ShowMessage("El correo no es válido", Text, true);
                txtCorreo.Focus();
                return;
            }

            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("DOCUMENTO", documento);
            // The delete runs while qp holds only DOCUMENTO. The same qp, with the traveller
            // fields then added, feeds RegistrarClienteViaje.
            CApp.bll.ExecuteSql("BorrarClienteViaje", qp, "PDV");
            // Every traveller value and the user name pass through Helpers.scm before going into
            // the query.
            qp.AddReplaceParam("IDENTIFICACION", Helpers.scm(identificacion));
            qp.AddReplaceParam("NOMBRE", Helpers.scm(nombre));
            qp.AddReplaceParam("TELEFONO", Helpers.scm(Helpers.ObjToStr(txtTelefono.Text).Trim()));
            qp.AddReplaceParam("CORREO", Helpers.scm(correo));
            qp.AddReplaceParam("USUARIO", Helpers.scm(CApp.usuario));
            CApp.bll.ExecuteSql("RegistrarClienteViaje", qp, "PDV");

            // continuar becomes true only here, after both statements have run.
            continuar = true;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            continuar = false;
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
