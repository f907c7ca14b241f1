/*
 * Lets the cashier look up, create or correct the electronic-invoice customer for one
 * identification and writes it to the PDV database. On Load the identification from the caller is
 * reduced to digits and looked up; pressing Enter in the identification box repeats the lookup for
 * whatever was typed. Accepting validates type, length, name and e-mail, then updates the row when
 * FE_ExisteCliente counts one and inserts it otherwise. Only after that write are the result
 * properties set and the form closed with OK. F12 and Esc reach the same two buttons through the
 * form's key preview.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RallaTor.GUI;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms.Forms.FacturaElect
{
    /// <summary>
    /// The customer of the electronic invoice (the receiver that Hacienda knows, table FE_CLIENTES):
    /// the caller puts the identification in mIdentificacion and shows the form; the cashier creates
    /// the customer, corrects its data or types another identification. When it is
    /// saved, mCon_Datos is true and mIdentificacion holds the saved identification (digits only);
    /// when the form is left without saving, mCon_Datos is false.
    /// </summary>
    public class FrmClienteFE : Form
    {
        private static readonly Regex formatoCorreo = new Regex(@"^[_a-zA-Z0-9-]+(\.[_a-zA-Z0-9-]+)*@[a-zA-Z0-9-]+(\.[a-zA-Z0-9-]+)*(\.[a-zA-Z]{2,4})$");

        /// <summary>
        /// Set by the caller; Guardar replaces it with the digits-only identification it saved.
        /// </summary>
        private string vIdentificacion = string.Empty;
        /// <summary>
        /// Reset on every Load and on cancel; only Guardar sets it, after its statement has run.
        /// </summary>
        private bool vCon_Datos = false;

        private System.ComponentModel.IContainer components = null;
        private PanelControl pnCaption;
        private Label lbCaption;
        private LabelControl lblTipo;
        private ComboBox cbxTipoIdentificacion;
        private LabelControl lblIdentificacion;
        private TextEdit txtIdentificacion;
        private LabelControl lblNombre;
        private TextEdit txtNombre;
        private LabelControl lblCorreo;
        private TextEdit txtCorreo;
        private LabelControl lblTelefono;
        private TextEdit txtTelefono;
        private PanelControl pnButtons;
        private SimpleButton btnAceptar;
        private SimpleButton btnCancelar;

        public FrmClienteFE()
        {
            InitializeComponent();
        }

        #region Properties

        /// <summary>The identification of the customer: given by the caller, read back after OK.</summary>
        public string mIdentificacion
        {
            get { return vIdentificacion; }
            set { vIdentificacion = Helpers.ObjToStr(value); }
        }

        /// <summary>True when the customer was saved.</summary>
        public bool mCon_Datos
        {
            get { return vCon_Datos; }
        }

        #endregion Properties

        #region Methods

        private static string SoloDigitos(string texto)
        {
            // Drops every non-digit, so '1-0234-0567' becomes '102340567'.
            return Regex.Replace(Helpers.ObjToStr(texto), "[^0-9]", "");
        }

        /// <summary>The identification type of the code selected in the combo (01 to 04).</summary>
        private string TipoSeleccionado()
        {
            // With no selection the type defaults to 01. Otherwise the code is the first two
            // characters of the item text, so '03 - DIMEX' gives '03'; the items must keep that
            // prefix.
            int indice = cbxTipoIdentificacion.SelectedIndex;
            if (indice < 0)
                return "01";
            return cbxTipoIdentificacion.Items[indice].ToString().Substring(0, 2);
        }

        private void SeleccionarTipo(string tipo)
        {
            // The first item whose text starts with the code is selected; an unknown code leaves
            // the selection unchanged.
            for (int i = 0; i < cbxTipoIdentificacion.Items.Count; i++)
                if (cbxTipoIdentificacion.Items[i].ToString().StartsWith(tipo))
                {
                    cbxTipoIdentificacion.SelectedIndex = i;
                    return;
                }
        }

        /// <summary>
        /// Shows the data of the customer with that identification, when there is one; otherwise
        /// only the identification, and the type its length implies.
        /// </summary>
        private void CargarCliente(string identificacion)
        {
            // The other fields are emptied first, so an identification with no stored customer
            // never shows the previous customer's data.
            txtIdentificacion.EditValue = identificacion;
            txtNombre.EditValue = null;
            txtCorreo.EditValue = null;
            txtTelefono.EditValue = null;
            // The type is guessed from the length until a stored row overrides it: 10 digits gives
            // 02, more than 10 gives 03, and anything else, including 9 digits or empty, gives 01.
            // 04 is never guessed.
            SeleccionarTipo(identificacion.Length == 10 ? "02" : identificacion.Length > 10 ? "03" : "01");
            if (identificacion == string.Empty)
                return;

            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("pIDENTIFICACION", identificacion);
            DataSet ds = CApp.bll.getDataSet("PDV", "FE_DatosCliente", qp);
            // Only the first row is used, and its stored type replaces the guess.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                DataRow row = ds.Tables[0].Rows[0];
                SeleccionarTipo(Helpers.ObjToStr(row["TIPO_IDENTIFICACION"]));
                txtNombre.EditValue = Helpers.ObjToStr(row["NOMBRE"]);
                txtCorreo.EditValue = Helpers.ObjToStr(row["CORREO"]);
                txtTelefono.EditValue = Helpers.ObjToStr(row["TELEFONO"]);
            }
        }

        /// <summary>
        /// Checks the data the way Hacienda takes it: a physical id has 9 digits, a legal id and a
        /// NITE 10, a DIMEX 11 or 12; the name is required; the e-mail must be an address.
        /// </summary>
        private bool ValidarDatos()
        {
            // The length rule is applied to the digits only, so dashes or spaces in the box don't
            // count: '3-101-123456' has 10 digits and fits type 02.
            string identificacion = SoloDigitos(Helpers.ObjToStr(txtIdentificacion.EditValue));
            string tipo = TipoSeleccionado();
            bool largoValido = (tipo == "01" && identificacion.Length == 9)
                || ((tipo == "02" || tipo == "04") && identificacion.Length == 10)
                || (tipo == "03" && (identificacion.Length == 11 || identificacion.Length == 12));
            if (!largoValido)
            {
                CApp.ShowMessage("La identificación no corresponde al tipo de identificación", "Cliente - Factura Electrónica", true);
                txtIdentificacion.Focus();
                return false;
            }
            if (Helpers.ObjToStr(txtNombre.EditValue).Trim() == string.Empty)
            {
                CApp.ShowMessage("Digite el nombre del cliente", "Cliente - Factura Electrónica", true);
                txtNombre.Focus();
                return false;
            }
            // The phone is never validated and may stay empty.
            if (!formatoCorreo.IsMatch(Helpers.ObjToStr(txtCorreo.EditValue).Trim()))
            {
                CApp.ShowMessage("Digite un correo electrónico válido", "Cliente - Factura Electrónica", true);
                txtCorreo.Focus();
                return false;
            }
            return true;
        }

        /// <summary>Creates the customer, or updates it when the identification is already known.</summary>
        private void Guardar()
        {
            string identificacion = SoloDigitos(Helpers.ObjToStr(txtIdentificacion.EditValue));
            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("pIDENTIFICACION", identificacion);
            qp.AddReplaceParam("pTIPO_IDENTIFICACION", TipoSeleccionado());
            // The values go inside quoted literals of the statement, so their quotes are doubled.
            qp.AddReplaceParam("pNOMBRE", Helpers.ObjToStr(txtNombre.EditValue).Trim().ToUpper().Replace("'", "''"));
            qp.AddReplaceParam("pCORREO", Helpers.ObjToStr(txtCorreo.EditValue).Trim().Replace("'", "''"));
            qp.AddReplaceParam("pTELEFONO", SoloDigitos(Helpers.ObjToStr(txtTelefono.EditValue)));
            qp.AddReplaceParam("pUSUARIO", CApp.usuario);

            // One parameter set serves both the existence count and the statement that follows it.
            if (Convert.ToInt32(CApp.bll.GetSingleValue("FE_ExisteCliente", qp, "PDV")) > 0)
                CApp.bll.ExecuteSql("FE_ActualizarCliente", qp, "PDV");
            else
                CApp.bll.ExecuteSql("FE_InsertarCliente", qp, "PDV");

            // Reached only after the insert or update returns; an exception leaves mCon_Datos
            // false and the form open.
            vIdentificacion = identificacion;
            vCon_Datos = true;
        }

        #endregion Methods

        #region Events

        private void FrmClienteFE_Load(object sender, EventArgs e)
        {
            // Reset here so a result saved during an earlier showing does not carry over.
            vCon_Datos = false;
            // The translation empties the combos: the identification types are put back after it.
            object[] tipos = new object[cbxTipoIdentificacion.Items.Count];
            cbxTipoIdentificacion.Items.CopyTo(tipos, 0);
            CApp.TraducirForm(this);
            // The re-added items have no selection, so TipoSeleccionado returns '01' until
            // CargarCliente selects a type.
            cbxTipoIdentificacion.Items.AddRange(tipos);
            try
            {
                // A failed lookup shows the message, and the data can still be typed by hand.
                CargarCliente(SoloDigitos(vIdentificacion));
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "Cliente - Factura Electrónica", true);
            }
        }

        private void FrmClienteFE_Shown(object sender, EventArgs e)
        {
            // A customer with no name on file starts at the name box; a known one starts at the
            // e-mail box.
            if (Helpers.ObjToStr(txtNombre.EditValue) == string.Empty)
                txtNombre.Focus();
            else
                txtCorreo.Focus();
        }

        private void txtIdentificacion_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // The key is marked handled, and focus moves to the name even when the lookup
                // fails.
                e.Handled = true;
                try
                {
                    CargarCliente(SoloDigitos(Helpers.ObjToStr(txtIdentificacion.EditValue)));
                }
                catch (Exception ex)
                {
                    CApp.ShowMessage(ex.Message, "Cliente - Factura Electrónica", true);
                }
                txtNombre.Focus();
            }
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            if (!ValidarDatos())
                return;
            try
            {
                Guardar();
                // Setting DialogResult closes the dialog only after a successful save; a failed
                // save shows the message and leaves the form open.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "Cliente - Factura Electrónica", true);
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            vCon_Datos = false;
            DialogResult = DialogResult.Cancel;
        }

        private void FrmClienteFE_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets these keys reach the form from any field, and PerformClick runs the
            // same handlers as the buttons, validation included.
            switch (e.KeyCode)
            {
                case Keys.F12:
                    btnAceptar.PerformClick();
                    break;
                case Keys.Escape:
                    btnCancelar.PerformClick();
                    break;
            }
        }

        #endregion Events

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The buttons can't take focus, so the keys are the keyboard route to them. The type items
        /// carry the two-digit code that TipoSeleccionado reads.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnCaption = new DevExpress.XtraEditors.PanelControl();
            this.lbCaption = new System.Windows.Forms.Label();
            this.lblTipo = new DevExpress.XtraEditors.LabelControl();
            this.cbxTipoIdentificacion = new System.Windows.Forms.ComboBox();
            this.lblIdentificacion = new DevExpress.XtraEditors.LabelControl();
            this.txtIdentificacion = new DevExpress.XtraEditors.TextEdit();
            this.lblNombre = new DevExpress.XtraEditors.LabelControl();
            this.txtNombre = new DevExpress.XtraEditors.TextEdit();
            this.lblCorreo = new DevExpress.XtraEditors.LabelControl();
            this.txtCorreo = new DevExpress.XtraEditors.TextEdit();
            this.lblTelefono = new DevExpress.XtraEditors.LabelControl();
            this.txtTelefono = new DevExpress.XtraEditors.TextEdit();
            this.pnButtons = new DevExpress.XtraEditors.PanelControl();
            this.btnAceptar = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancelar = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnCaption)).BeginInit();
            this.pnCaption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnButtons)).BeginInit();
            this.pnButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnCaption
            // 
            this.pnCaption.Appearance.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.pnCaption.Appearance.Options.UseBackColor = true;
            this.pnCaption.Controls.Add(this.lbCaption);
            this.pnCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnCaption.Location = new System.Drawing.Point(0, 0);
            this.pnCaption.Name = "pnCaption";
            this.pnCaption.Size = new System.Drawing.Size(560, 40);
            this.pnCaption.TabIndex = 0;
            // 
            // lbCaption
            // 
            this.lbCaption.BackColor = System.Drawing.Color.Transparent;
            this.lbCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbCaption.Font = new System.Drawing.Font("Arial", 18F);
            this.lbCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.lbCaption.Location = new System.Drawing.Point(2, 2);
            this.lbCaption.Name = "lbCaption";
            this.lbCaption.Size = new System.Drawing.Size(556, 36);
            this.lbCaption.TabIndex = 0;
            this.lbCaption.Text = "Cliente - Factura Electrónica";
            this.lbCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTipo
            // 
            this.lblTipo.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this.lblTipo.Appearance.Options.UseFont = true;
            this.lblTipo.Location = new System.Drawing.Point(16, 58);
            this.lblTipo.Name = "lblTipo";
            this.lblTipo.Text = "Tipo de identificación:";
            // 
            // cbxTipoIdentificacion
            // 
            this.cbxTipoIdentificacion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTipoIdentificacion.Font = new System.Drawing.Font("Arial", 12F);
            this.cbxTipoIdentificacion.Items.AddRange(new object[] {
            "01 - Cédula Física",
            "02 - Cédula Jurídica",
            "03 - DIMEX",
            "04 - NITE"});
            this.cbxTipoIdentificacion.Location = new System.Drawing.Point(200, 54);
            this.cbxTipoIdentificacion.Name = "cbxTipoIdentificacion";
            this.cbxTipoIdentificacion.Size = new System.Drawing.Size(230, 26);
            this.cbxTipoIdentificacion.SelectedIndex = 0;
            this.cbxTipoIdentificacion.TabIndex = 1;
            // 
            // lblIdentificacion
            // 
            this.lblIdentificacion.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this.lblIdentificacion.Appearance.Options.UseFont = true;
            this.lblIdentificacion.Location = new System.Drawing.Point(16, 94);
            this.lblIdentificacion.Name = "lblIdentificacion";
            this.lblIdentificacion.Text = "Identificación:";
            // 
            // txtIdentificacion
            // 
            this.txtIdentificacion.Location = new System.Drawing.Point(200, 90);
            this.txtIdentificacion.Name = "txtIdentificacion";
            this.txtIdentificacion.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this.txtIdentificacion.Properties.Appearance.Options.UseFont = true;
            this.txtIdentificacion.Properties.MaxLength = 20;
            this.txtIdentificacion.Size = new System.Drawing.Size(230, 26);
            this.txtIdentificacion.TabIndex = 2;
            this.txtIdentificacion.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtIdentificacion_KeyDown);
            // 
            // lblNombre
            // 
            this.lblNombre.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this.lblNombre.Appearance.Options.UseFont = true;
            this.lblNombre.Location = new System.Drawing.Point(16, 130);
            this.lblNombre.Name = "lblNombre";
            this.lblNombre.Text = "Nombre:";
            // 
            // txtNombre
            // 
            this.txtNombre.Location = new System.Drawing.Point(200, 126);
            this.txtNombre.Name = "txtNombre";
            this.txtNombre.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this.txtNombre.Properties.Appearance.Options.UseFont = true;
            this.txtNombre.Properties.MaxLength = 100;
            this.txtNombre.Size = new System.Drawing.Size(348, 26);
            this.txtNombre.TabIndex = 4;
            // 
            // lblCorreo
            // 
            this.lblCorreo.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this.lblCorreo.Appearance.Options.UseFont = true;
            this.lblCorreo.Location = new System.Drawing.Point(16, 166);
            this.lblCorreo.Name = "lblCorreo";
            this.lblCorreo.Text = "Correo electrónico:";
            // 
            // txtCorreo
            // 
            this.txtCorreo.Location = new System.Drawing.Point(200, 162);
            this.txtCorreo.Name = "txtCorreo";
            this.txtCorreo.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this.txtCorreo.Properties.Appearance.Options.UseFont = true;
            this.txtCorreo.Properties.MaxLength = 160;
            this.txtCorreo.Size = new System.Drawing.Size(348, 26);
            this.txtCorreo.TabIndex = 5;
            // 
            // lblTelefono
            // 
            this.lblTelefono.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this.lblTelefono.Appearance.Options.UseFont = true;
            this.lblTelefono.Location = new System.Drawing.Point(16, 202);
            this.lblTelefono.Name = "lblTelefono";
            this.lblTelefono.Text = "Teléfono:";
            // 
            // txtTelefono
            // 
            this.txtTelefono.Location = new System.Drawing.Point(200, 198);
            this.txtTelefono.Name = "txtTelefono";
            this.txtTelefono.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this.txtTelefono.Properties.Appearance.Options.UseFont = true;
            this.txtTelefono.Properties.MaxLength = 20;
            this.txtTelefono.Size = new System.Drawing.Size(230, 26);
            this.txtTelefono.TabIndex = 6;
            // 
            // pnButtons
            // 
            this.pnButtons.Controls.Add(this.btnAceptar);
            this.pnButtons.Controls.Add(this.btnCancelar);
            this.pnButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnButtons.Location = new System.Drawing.Point(0, 240);
            this.pnButtons.Name = "pnButtons";
            this.pnButtons.Size = new System.Drawing.Size(560, 56);
            this.pnButtons.TabIndex = 7;
            // 
            // btnAceptar
            // 
            this.btnAceptar.AllowFocus = false;
            this.btnAceptar.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnAceptar.Appearance.Options.UseFont = true;
            this.btnAceptar.Location = new System.Drawing.Point(160, 7);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(190, 42);
            this.btnAceptar.TabIndex = 0;
            this.btnAceptar.Text = "[F12]   Aceptar";
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.AllowFocus = false;
            this.btnCancelar.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnCancelar.Appearance.Options.UseFont = true;
            this.btnCancelar.Location = new System.Drawing.Point(358, 7);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(190, 42);
            this.btnCancelar.TabIndex = 1;
            this.btnCancelar.Text = "[Esc]   Cancelar";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // FrmClienteFE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 296);
            this.ControlBox = false;
            this.Controls.Add(this.txtTelefono);
            this.Controls.Add(this.lblTelefono);
            this.Controls.Add(this.txtCorreo);
            this.Controls.Add(this.lblCorreo);
            this.Controls.Add(this.txtNombre);
            this.Controls.Add(this.lblNombre);
            this.Controls.Add(this.txtIdentificacion);
            this.Controls.Add(this.lblIdentificacion);
            this.Controls.Add(this.cbxTipoIdentificacion);
            this.Controls.Add(this.lblTipo);
            this.Controls.Add(this.pnButtons);
            this.Controls.Add(this.pnCaption);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmClienteFE";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cliente - Factura Electrónica";
            this.Load += new System.EventHandler(this.FrmClienteFE_Load);
            this.Shown += new System.EventHandler(this.FrmClienteFE_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmClienteFE_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pnCaption)).EndInit();
            this.pnCaption.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnButtons)).EndInit();
            this.pnButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
