/*
 * Serves as the start screen of the point-of-sale program. A cashier picks a connection schema,
 * chooses a module button and types a password; the form checks the password against the database,
 * loads session settings and opens the chosen module. Clicking a module button or pressing its
 * function key only records the module name in ButtonPressed and highlights the button. Login runs
 * when Enter is pressed, or when a button is clicked while the password box holds text.
 * checkSecurity validates the password, stores the user and connection in CApp, loads validation
 * patterns into Program, compares the local date with the server date and then calls Action.
 * Action checks the cashier's jornada and dispatches on ButtonPressed, reusing module forms cached
 * in htDesktops and hiding or reshowing this form as modules open or fail.
 */
namespace RallaTor.Tienda.MainForms
{
    using DevExpress.LookAndFeel;
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Mask;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraVerticalGrid.Rows;
    using RallaTor.GUI;
    using RallaTor.GUI.FormBases;
    using RallaTor.Model.General;
    using RallaTor.Tienda.Dialogs.ChangeRate;
    using RallaTor.Tienda.MainForms.Forms;
    using RallaTor.Tienda.MainForms.Forms.Ecommerce;
    using RallaTor.Tienda.MainForms.Forms.MisPuntos;
    using RallaTor.Tienda.MainForms.Marcas___Jalmenex;
    using RallaTor.Tienda.Properties;
    using RallaTor.Utils;
    using Microsoft.Win32;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Resources;
    using System.Windows.Forms;
    using RallaTor.Tienda.MainForms.Forms.CierreConsol;

    /// <summary>
    /// Punto de Inicio
    /// </summary>	
    public class frmLogin : frmBase
    {
        #region "Private Declarations"
        /// <summary>
        /// Componenetes del Formulario
        /// </summary>
        private PanelControl panelControl1;
        private PanelControl panelControl2;
        private BarAndDockingController barAndDockingController1;
        private ImageList imageList1;
        private ImageList imageList2;
        private ImageList imageList3;
        /// <summary>
        /// Container that owns the bar controller and the image lists built with it in
        /// InitializeComponent; Dispose releases them through it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Atributos Utilizados
        /// </summary>
        private string buttonPressed;
        /// <summary>
        /// Set true by Action after a login that keeps the session (DASO not "X") and false by
        /// btnLogOff_Click. On Load it decides whether focus goes to the log-off button or to the
        /// password box.
        /// </summary>
        private bool isLogged;
        /// <summary>
        /// Holds the result of CApp.ValidateLicence taken in frmLogin_Load. While it is false,
        /// checkSecurity() returns without doing anything, so no login or module opening happens
        /// and no message is shown.
        /// </summary>
        private bool isValidApp;
        /// <summary>
        /// Connection list read from Conexiones.xml in the executable's folder. Its Conexion table
        /// feeds the schema combo, its ConexionDefault row is bound to the combo's EditValue and so
        /// picks the selected schema, and its DefaultSkin table names the look applied on load.
        /// </summary>
        private RallaTor.GUI.Conexiones dsConexiones;
        private PanelControl panelControl3;
        private SimpleButton btnConsultas;
        private SimpleButton btnAnulaciones;
        private SimpleButton btnPrecios;
        private PanelControl panelControl6;
        private SimpleButton btnReimpresiones;
        private SimpleButton btnCobroFacturas;
        private SimpleButton btnAnticipos;
        private PanelControl panelControl4;
        private SimpleButton btnSalir;
        private SimpleButton btnHelp;
        private SimpleButton btnAvanzada;
        private SimpleButton btnGetOrders;
        private RallaTor.Utils.NumericKeyboard numericKeyboard1;
        private SimpleButton btnLogOff;
        private SimpleButton btnFacturacion;
        /// <summary>
        /// Lookup over dsConexiones.Conexion that shows Descripcion and returns Nombre as
        /// EditValue; that Nombre is the connection name checkSecurity() sets on CApp.bll before
        /// querying.
        /// </summary>
        private LookUpEdit cmbEsquemas;
        private Label label2;
        /// <summary>
        /// Masked password box. Its text is the login input, and while it is not empty it also
        /// makes every module click run a login.
        /// </summary>
        private TextEdit txtPassword;
        private Label label3;
        private PanelControl panelControl5;
        private LinkLabel linkLabel1;
        private Label label7;
        private PanelControl panelControl7;
        /// <summary>
        /// Typed data set filled at each login with the rows of domain "EXPRESIONES REGULARES";
        /// checkSecurity() reads RV_LOW_VALUE as the pattern name and RV_MEANING as the pattern
        /// itself.
        /// </summary>
        private CgRefCodes cgRefCodes1;
        private SimpleButton btnConsolidacion;
        private SimpleButton btnCerrar;
        private SimpleButton btnNotaCredito;
        /// <summary>
        /// Its resource text gets Application.ProductVersion appended on Load, so it shows the
        /// assembly version after that text.
        /// </summary>
        private Label txtversion;
        public string moduleName;

        private ImageList imageList4;
        /// <summary>
        /// Picture box whose image location is set on Load from the LOGO or LOG1 parameter.
        /// </summary>
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private LabelControl labelControl1;
        /// <summary>
        /// Its text, not the product version, is sent as VERSION by check_updates, so this label
        /// decides whether the server reports the installed version as accepted.
        /// </summary>
        private Label lblVersion;
        private SimpleButton sbtnConsultaVales;
        private SimpleButton btnAfiliacPts;
        private SimpleButton btnListadoEcommerce;
        private CachedCRRegistroCajero cachedCRRegistroCajero1;
        private CachedCRRegistroCajero cachedCRRegistroCajero2;
        #endregion 

        #region Button Control Functions

        /// <summary>
        /// Marks btn as the selected module. Every module button goes back to the default border
        /// style, and then btn alone gets the simple style and a green-yellow back color. A new
        /// module button has to be added to the reset list, or it keeps the simple style after
        /// another module is chosen.
        /// </summary>
        private void ToogleButton(SimpleButton btn)
        {
            // Change all button styles and then highlight the particular button
            btnAnulaciones.ButtonStyle = BorderStyles.Default;
            btnAvanzada.ButtonStyle = BorderStyles.Default;
            btnConsolidacion.ButtonStyle = BorderStyles.Default;
            btnConsultas.ButtonStyle = BorderStyles.Default;
            btnFacturacion.ButtonStyle = BorderStyles.Default;
            btnAnticipos.ButtonStyle = BorderStyles.Default;
            btnCerrar.ButtonStyle = BorderStyles.Default;
            btnLogOff.ButtonStyle = BorderStyles.Default;
            btnPrecios.ButtonStyle = BorderStyles.Default;
            btnSalir.ButtonStyle = BorderStyles.Default;
            btnGetOrders.ButtonStyle = BorderStyles.Default;
            btnCobroFacturas.ButtonStyle = BorderStyles.Default;
            btnHelp.ButtonStyle = BorderStyles.Default;
            btnReimpresiones.ButtonStyle = BorderStyles.Default;
            btnNotaCredito.ButtonStyle = BorderStyles.Default;
            sbtnConsultaVales.ButtonStyle = BorderStyles.Default;
            btnAfiliacPts.ButtonStyle = BorderStyles.Default;
            btnListadoEcommerce.ButtonStyle = BorderStyles.Default;
            

            btn.ButtonStyle = BorderStyles.Simple;
            btn.Appearance.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.GreenYellow);
        }

        #endregion

        /// <summary>
        /// Builds the controls, then tries a silent login with a fixed password against the
        /// connection name stored under the current user's registry key, so CApp holds a user and
        /// connection before the form loads. CApp.TraducirForm translates the form's texts only
        /// after that call returns.
        /// </summary>
        public frmLogin()
        {
            this.InitializeComponent();
            try
            {
                RegistryKey reg = Registry.CurrentUser;
                // OpenSubKey returns null when the key is missing. GetValue on the next line then
                // throws, and the catch writes the invalid-user log entry while the form stays
                // untranslated.
                reg = reg.OpenSubKey("Software\\Telbefen\\POS Retail 8.0.0", true);
                string con = reg.GetValue("Conexion", "").ToString();

                // This overload swallows its own errors, so reaching the next line means only that
                // the registry read worked, not that the login succeeded.
                this.checkSecurity("<password>", con, "");

                CApp.TraducirForm(this);
            }
            catch
            {
                // Any failure in the block ends here with only a log entry, whether it comes from
                // a missing registry key or from translation; the form is still shown afterwards.
                CApp.EventLog.WriteLog("Usuario Invalido", "Error frmLogin, usuario de diccionario invalido(Observacion: Se debe de crear un usuario especial que solo tenga privilegios sobre las tablas de diccionarios)");
            }
        }

        #region "Private Methods"

        /// <summary>
        /// Full login from the password box. It runs the "seguridad" query against the schema
        /// chosen in cmbEsquemas with the typed password as PASSWORD, and an empty result means no
        /// user matched. On success it stores the session in CApp, loads parameters and validation
        /// patterns, checks the local date against the server and calls Action. Every exception
        /// inside the try is logged and shown to the cashier, and the password box is cleared.
        /// </summary>
        private void checkSecurity()
        {
            // isValidApp comes from the licence check on Load; while it is false the whole method
            // is skipped.
            if (this.isValidApp)
            {
                // The schema must be set on CApp.bll before the query, because every later call in
                // this method goes to the default connection.
                CApp.bll.DefaultConnName = cmbEsquemas.EditValue.ToString();
                QueryParams parameters = new QueryParams();
                parameters.AddReplaceParam("PASSWORD", Helpers.ObjToStr(txtPassword.EditValue));

                try
                {
                    // Helpers.ObjToStr turns the single value into a string, and an empty string
                    // is taken as a rejected password.
                    string usuario = Helpers.ObjToStr(CApp.bll.GetSingleValue("seguridad", parameters, "General", true));

                    if (usuario == string.Empty)
                    {
                        CApp.ShowMessage("Usuario no válido!", "Telbefen Punto de Venta", isError: true);
                        // Clearing the box also stops later module clicks from calling
                        // checkSecurity until a new password is typed, since they only call it
                        // when the box has text.
                        this.txtPassword.Text = null;
                    }
                    else
                    {
                        // The user, the typed password, the schema name and its Descripcion column
                        // are kept in CApp for the rest of the session.
                        CApp.usuario = usuario;
                        CApp.password = this.txtPassword.Text;
                        CApp.conexion = Helpers.ObjToStr(this.cmbEsquemas.EditValue);
                        CApp.cnnDescription = Helpers.ObjToStr(this.cmbEsquemas.GetColumnValue("Descripcion"));

                        Program.MAFD = Helpers.ObjToStr(CApp.GetParam("MAFD"));

                        // FOVC and FOEI fall back to "D" through Helpers.Nvl when GetParam gives
                        // null; MAFD has no fallback and is copied as ObjToStr returns it.
                        Program.FOVC = Helpers.Nvl(CApp.GetParam("FOVC"), "D").ToString();
                        Program.FOEI = Helpers.Nvl(CApp.GetParam("FOEI"), "D").ToString();

                        QueryParams qpCgRefCodes = new QueryParams();
                        qpCgRefCodes.AddReplaceParam("RV_DOMAIN", "EXPRESIONES REGULARES");

                        // The rows are merged into cgRefCodes1 instead of replacing its contents,
                        // and the loop below walks every row the table holds after the merge.
                        Helpers.Merge(CApp.bll.getTypedDataSet(
                            this.cgRefCodes1.GetType(),
                            this.cgRefCodes1.DOMAINS.TableName,
                            qpCgRefCodes), this.cgRefCodes1);

                        // Each known RV_LOW_VALUE sets one Program pattern and unknown names are
                        // ignored; when a name appears twice, the pattern from the last row read
                        // wins.
                        foreach (CgRefCodes.DOMAINSRow exp in this.cgRefCodes1.DOMAINS)
                            switch (exp.RV_LOW_VALUE)
                            {
                                case "DEFAULT": Program.regexDefault = exp.RV_MEANING; break;
                                case "NIT": Program.regexNit = exp.RV_MEANING; break;
                                case "DIRECCION": Program.regexDireccion = exp.RV_MEANING; break;
                                case "EMAIL": Program.regexEmail = exp.RV_MEANING; break;
                                case "TELEFONO": Program.regexTelefono = exp.RV_MEANING; break;
                                case "TARJETA": Program.regexTarjeta = exp.RV_MEANING; break;
                                case "CHEQUE": Program.regexCheque = exp.RV_MEANING; break;
                            }

                        // Missing patterns fall back in two steps: DEFAULT gets a built-in
                        // character class, then every other empty pattern takes DEFAULT. For
                        // example, if the table has only a NIT row, regexNit keeps it and
                        // regexEmail becomes the built-in class. These statics are assigned here
                        // only when null, so a pattern set by an earlier login in the same process
                        // stays unless the table supplies a new one.
                        Program.regexDefault = Program.regexDefault ?? "[a-zA-Z0-9() @.ñÑ,\"/#_-]+";
                        Program.regexNit = Program.regexNit ?? Program.regexDefault;
                        Program.regexDireccion = Program.regexDireccion ?? Program.regexDefault;
                        Program.regexEmail = Program.regexEmail ?? Program.regexDefault;
                        Program.regexTelefono = Program.regexTelefono ?? Program.regexDefault;
                        Program.regexTarjeta = Program.regexTarjeta ?? Program.regexDefault;
                        Program.regexCheque = Program.regexCheque ?? Program.regexDefault;

                        // Program.fecha is reset to the local date at each login.
                        Program.fecha = DateTime.Today;
                        //Validar si la fecha actual es la misma a la del servidor
                        string fechaCompActual = Program.fecha.ToShortDateString();

                        // Both dates are compared as short-date strings, so only the calendar day
                        // counts, never the time of day.
                        DateTime myFecha = Convert.ToDateTime(Helpers.ObjToStr(CApp.bll.GetSingleValue("fecha", "General")));
                        string fechaServer = myFecha.ToShortDateString();

                        // A till whose clock is one day behind the server produces two different
                        // strings and takes the else branch, which ends the program instead of
                        // opening any module.
                        if (fechaCompActual == fechaServer)
                        {
                            this.Action();
                        }
                        else
                        {
                            CApp.ShowMessage("La Fecha de esta Caja es diferente a la del Servidor", "Telbefen Punto de Venta", isError: true);
                            // Exit closes every open form, so a date mismatch never reaches
                            // Action.
                            Application.Exit();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors are told apart by a substring of the message: ORA-01017 and ORA-12154
                    // get fixed texts for the cashier, and anything else shows the raw message.
                    // Each kind is written to the event log first.
                    if (ex.Message.IndexOf("ORA-01017") != -1)
                    {
                        CApp.EventLog.WriteLog(ex);
                        CApp.ShowMessage("Error de conexión al esquema de la base de datos, consulte con su administrador", "Telbefen Punto de Venta", isError: true);
                    }
                    else if (ex.Message.IndexOf("ORA-12154") != -1)
                    {
                        CApp.EventLog.WriteLog(ex);
                        CApp.ShowMessage("No se pudo establecer la conexión con la base de datos, consulte con su administrador", "Telbefen Punto de Venta", isError: true);
                    }
                    else
                    {
                        CApp.EventLog.WriteLog(ex);
                        CApp.ShowMessage(ex.Message, "Telbefen Punto de Venta", isError: true);
                    }
                    // Clearing the password after any error stops later module clicks from
                    // repeating the failed login.
                    this.txtPassword.Text = null;
                }
            }
        }
        /// <summary>
        /// Comprobar las credenciales
        /// </summary>
        /// <param name="password"></param>
        /// <param name="conexion"></param>
        /// <param name="desc_conexion"></param>
        private void checkSecurity(string password, string conexion, string desc_conexion)
        {
            // Silent login used by the constructor: the same "seguridad" query, but with the given
            // password and connection. The default connection name is switched to conexion before
            // the query and stays switched even when the login fails. Nothing is opened, an empty
            // result is only logged, and the catch discards every other error.
            CApp.bll.DefaultConnName = conexion;
            QueryParams parameters = new QueryParams();
            parameters.AddReplaceParam("PASSWORD", password);
            try
            {
                string usuario = Helpers.ObjToStr(CApp.bll.GetSingleValue("seguridad", parameters, "General", true));
                if (usuario == string.Empty)
                {
                    // An empty user is only logged; CApp keeps whatever values it held before.
                    CApp.EventLog.WriteLog("Usuario Invalido", "Error frmLogin, usuario de diccionario invalido(Observacion: Se debe de crear un usuario especial que solo tenga privilegios sobre las tablas de diccionarios)");
                }
                else
                {
                    // Unlike checkSecurity(), this path leaves CApp.password unset.
                    CApp.usuario = usuario;
                    CApp.conexion = conexion;
                    CApp.cnnDescription = desc_conexion;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Evento Load de forma
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmLogin_Load(object sender, EventArgs e)
        {

            // Only pictureBox2 shows the logo; this picture box is hidden on every load.
            pictureBox1.Visible = false;

            // The version is appended, so the resource text of txtversion stays as a prefix.
            this.txtversion.Text += Application.ProductVersion;
            // Clearing before ReadXml keeps rows from doubling if the data set was filled before.
            // The file is read from CApp.ExeDir.
            this.dsConexiones.Clear();
            this.dsConexiones.ReadXml(CApp.ExeDir + "Conexiones.xml");
            RegistryKey reg = Registry.CurrentUser;
            reg = reg.OpenSubKey("Software\\Telbefen\\POS Retail 8.0.0", true);
            // A missing key gives an empty string and keeps the default from the XML. A key
            // without a Conexion value gives the startup path with a trailing backslash, which is
            // not empty, so it replaces the default.
            string con = reg == null ? String.Empty : reg.GetValue("Conexion", Application.StartupPath + "\\").ToString();
            if (con != null && con != String.Empty)
            {
                // ConexionDefault must have a first row. cmbEsquemas is bound to its Default
                // column, so this picks the schema the combo shows, and AcceptChanges stores the
                // change as the unchanged value.
                this.dsConexiones.ConexionDefault[0].Default = con;
                this.dsConexiones.AcceptChanges();
            }
            // DefaultSkin must have a row. The five classic style names go to the bar controller's
            // paint style; any other name is applied as a skin to the default look and feel.
            CApp.SkinName = this.dsConexiones.DefaultSkin.Rows[0]["Skin"].ToString();
            if (CApp.SkinName == "Default" || CApp.SkinName == "WindowsXP" || CApp.SkinName == "OfficeXP" ||
                CApp.SkinName == "Office2000" || CApp.SkinName == "Office2003")
                this.barAndDockingController1.PaintStyleName = CApp.SkinName;
            else
                UserLookAndFeel.Default.SetSkinStyle(CApp.SkinName);

            // Billing is preselected, so pressing Enter after typing the password opens billing
            // unless another module was chosen first.
            ButtonPressed = "Facturacion";
            ToogleButton(btnFacturacion);
            // The licence check runs before any login can happen, because checkSecurity() does
            // nothing while isValidApp is false.
            this.isValidApp = CApp.ValidateLicence();

            // isLogged starts false on a new form, so the password box normally gets the focus
            // here.
            if (isLogged)
                btnLogOff.Focus();
            else
                txtPassword.Focus();

            // If the LOGO path names no existing file, which includes a null parameter read as an
            // empty string, the LOG1 parameter is used as the image location instead.
            string logo = Helpers.Nvl(CApp.GetParam("LOGO"), "").ToString();
            if (!File.Exists(logo))
                pictureBox2.ImageLocation = Helpers.Nvl(CApp.GetParam("LOG1"), "").ToString();
            else
                pictureBox2.ImageLocation = Helpers.Nvl(CApp.GetParam("LOGO"), "").ToString();

            // Runs last, so the form can be disposed during Load when the server reports the
            // version as outdated.
            this.check_updates();
        }

        /// <summary>
        /// Evento que captura los eventos del teclado
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtPassword_KeyDown(object sender, KeyEventArgs e)
        {
            // With KeyPreview on, frmLogin_KeyDown sees the key first. Return has no case there,
            // so only this handler acts on Enter, starting the full login for the module in
            // ButtonPressed.
            if (e.KeyCode == Keys.Return)
                this.checkSecurity();
        }

        /// <summary>
        /// Captura del teclado
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmLogin_KeyDown(object sender, KeyEventArgs e)
        {
            // Alt with an F key picks the second set of modules, and plain F keys and Escape pick
            // the rest. Modifiers must equal Alt alone, so Alt with Shift or Ctrl falls into the
            // plain-key switch. The click handlers are called with null arguments, which they
            // ignore, so a key has the same effect as a click, including an immediate login when
            // the password box holds text.
            if (e.Modifiers == Keys.Alt)
            {
                switch (e.KeyCode)

                {
                    case Keys.F1: this.btnConsolidacion_Click(null, null); break;
                    case Keys.F2: this.btnReimpresiones_Click(null, null); break;
                    case Keys.F3: this.btnNotaCredito_Click(null, null); break;
                    case Keys.F6: this.btnAfiliacPts_Click(null, null); break;
                    case Keys.F5: this.sbtnConsultaVales_Click(null, null); break;
                    case Keys.F8: this.btnListadoEcommerce_Click(null, null); break;
                   
                }
            }
            else
            {
                switch (e.KeyCode)
                {
                    case Keys.Escape: this.btnSalir_Click(null, null); break;
                    case Keys.F1: this.btnAyuda_Click(null, null); break;
                    case Keys.F3: this.btnAnulaciones_Click(null, null); break;
                    case Keys.F4: this.btnConsultas_Click(null, null); break;
                    case Keys.F5: this.btnPrecios_Click(null, null); break;
                    case Keys.F6: this.btnFacturacion_Click(null, null); break;
                    case Keys.F7: this.btnAnticipos_Click(null, null); break;
                    case Keys.F8: this.btnCobroFacturas_Click(null, null); break;
                    case Keys.F9: this.btnLogOff_Click(null, null); break;
                    case Keys.F10: this.btnCerrar_Click(null, null); break;
                    case Keys.F11: this.btnParametros_Click(null, null); break;
                    case Keys.F12: this.btnAvanzada_Click(null, null); break;
                    // F2 without Alt has a case that does nothing.
                    case Keys.F2: break; 
                }
            }
        }
        #endregion 

        #region Button Events
        /// <summary>
        /// Evento Clic del Anulaciones Panel
        /// Despliega un formulario de busquedas del Punto de Venta (Facturacion - Cotizacion)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAnulaciones_Click(object sender, System.EventArgs e)
        {
            // The module handlers share one pattern: record the name that Action switches on,
            // highlight the button, and log in at once only when the password box holds text.
            // After a login that keeps the session (DASO not "X"), the password stays in the
            // hidden box, so a later click reopens a module without typing it again.
            this.ButtonPressed = "Anulaciones";
            this.ToogleButton(btnAnulaciones);

            //validar si se presiono la tecla enter despues de configurar el usuario y la contraseña sino no ejecutar el validar acceso
            if (txtPassword.EditValue != null && this.txtPassword.EditValue.ToString() != "")
                this.checkSecurity();
        }

        /// <summary>
        /// Evento Clic del Consultas Panel
        /// Despliega un formulario de busquedas del Punto de Venta (Facturacion - Cotizacion)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnConsultas_Click(object sender, System.EventArgs e)
        {
            // "Consultas" selects the sales-by-vendor branch that opens frmVendorSales; F4 reaches
            // the same handler.
            this.ButtonPressed = "Consultas";
            this.ToogleButton(btnConsultas);

            if (txtPassword.EditValue != null && this.txtPassword.EditValue.ToString() != "")
                this.checkSecurity();
        }

        /// <summary>
        /// Evento Clic del Precios Panel
        /// Despliega un formulario de busquedas del Punto de Venta (Facturacion - Cotizacion)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrecios_Click(object sender, System.EventArgs e)
        {
            // "Precios" selects the product lookup branch that opens frmPricesConsole; F5 reaches
            // the same handler.
            this.ButtonPressed = "Precios";
            this.ToogleButton(btnPrecios);

            if (txtPassword.EditValue != null && this.txtPassword.EditValue.ToString() != "")
                this.checkSecurity();
        }

        /// <summary>
        /// Evento Clic del Facturacion Panel
        /// Despliega un formulario de busquedas del Punto de Venta (Facturacion - Cotizacion)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFacturacion_Click(object sender, System.EventArgs e)
        {
            // "Facturacion" selects the billing branch that opens frmMainPOS; F6 reaches the same
            // handler, and Load preselects this module.
            this.ButtonPressed = "Facturacion";
            this.ToogleButton(btnFacturacion);

            if (txtPassword.EditValue != null && this.txtPassword.EditValue.ToString() != "")
                this.checkSecurity();
        }

        /// <summary>
        /// Evento Clic del Actualizacion Panel
        /// Despliega un formulario de busquedas para actualizar el tipo de Cambio y el precio de compra
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnParametros_Click(object sender, System.EventArgs e)
        {
            // Wired to btnGetOrders and to F11. It selects the exchange-rate module and highlights
            // btnGetOrders.
            this.ButtonPressed = "Tasas de Cambio";
            this.ToogleButton(btnGetOrders);

            if (txtPassword.EditValue != null && this.txtPassword.EditValue.ToString() != "")
                this.checkSecurity();
        }

        /// <summary>
        /// Evento Clic del Avanzado Panel
        /// Despliega un formulario de busquedas con los parametros del Punto de Venta
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAvanzada_Click(object sender, System.EventArgs e)
        {
            // "Configuracion" selects the configuration dialog, which can change the schema used
            // at the next login; F12 reaches the same handler.
            this.ButtonPressed = "Configuracion";
            this.ToogleButton(btnAvanzada);

            if (txtPassword.EditValue != null && this.txtPassword.EditValue.ToString() != "")
                this.checkSecurity();
        }

        /// <summary>
        /// Evento de la ayuda del sistema
        /// </summary>
        private void btnAyuda_Click(object sender, System.EventArgs e)
        {
            string file = Helpers.ObjToStr(CApp.HelpFileName) == string.Empty
                ? @"ayuda\ayuda.chm" : CApp.HelpFileName;

            try
            {
                // Opens a fixed help file path; a failure to open it is only written to the event
                // log.
                Help.ShowHelp(this, @"C:\TELBEFEN\MANUALES\Manual Usuario Retail 7.1.0.chm");
            }
            catch (Exception ex)
            {
                CApp.EventLog.WriteLog(ex);
            }
        }

        /// <summary>
        /// Evento Clic del ReImpresion de documentos
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReimpresiones_Click(object sender, System.EventArgs e)
        {
            // "ReImpresiones" selects the reprint branch that opens frmRePrinting; Alt+F2 reaches
            // the same handler.
            this.ButtonPressed = "ReImpresiones";
            this.ToogleButton(btnReimpresiones);

            if (txtPassword.EditValue != null && this.txtPassword.EditValue.ToString() != "")
                this.checkSecurity();
        }

        /// <summary>
        /// Evento Clic del Boton Salir
        /// Cierra la Aplicación
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSalir_Click(object sender, System.EventArgs e)
        {
            // Application.Exit asks the forms to close and returns, so the loop below still runs.
            // The loop then kills every process that carries one of the two listed names, which
            // can include this process itself.
            System.Windows.Forms.Application.Exit();
            //Elimoinar si Existen Procesos abiertos del POS
            foreach (Process proceso in Process.GetProcesses())
            {
                // A process that ends while the list is read has no name left to read and nothing to kill;
                // its error would open a message box whose loop takes the quit of Application.Exit.
                try
                {
                    if (proceso.ProcessName == "POSRetail" || proceso.ProcessName == "POSRetail.vshost")
                        proceso.Kill();
                }
                catch (InvalidOperationException) { }
            }
        }

        /// <summary>
        /// Evento Clic del Boton LogOff, Cierra o Inicializa
        /// una nueva sesion de un cajero
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLogOff_Click(object sender, System.EventArgs e)
        {
            // Returns the form to the logged-out state: the password is cleared and its box shown,
            // and the log-off button is hidden and taken out of the tab order. CApp keeps the
            // values from the last login. Action also calls this when DASO is "X", so every module
            // opening then needs the password again.
            this.isLogged = false;
            this.txtPassword.EditValue = null;
            this.btnLogOff.Visible = false;
            this.btnLogOff.TabStop = false;
            this.txtPassword.TabStop = true;
            this.txtPassword.Visible = true;
            this.label3.Visible = true;
            this.txtPassword.Focus();
        }

        #endregion 

        /// <summary>
        /// Cache of module forms keyed by the ButtonPressed string. An entry is added only when a
        /// form is first created, and nothing in this form removes one, so later visits reuse the
        /// same form instance.
        /// </summary>
        public Hashtable htDesktops = new Hashtable();

        #region "Private Methods"

        /// <summary>
        /// Looks up the current module in htDesktops. The Hashtable indexer gives null for a
        /// missing key, so CApp.MainForm ends up null when the module has no cached form, and each
        /// dispatch case uses that null to choose between creating and reusing.
        /// </summary>
        private void initializeMainForm()
        {
            CApp.MainForm = null;
            CApp.MainForm = this.htDesktops[this.ButtonPressed] as Form;
        }

        /// <summary>
        /// Runs after a successful login. It first shows the logged-in controls, or logs off at
        /// once when DASO is "X". With an open jornada it asks JornadasAbiertasDia for a count and
        /// applies the MMJF rule before dispatching; with none it hands the whole dispatch to
        /// validar_jornada.
        /// </summary>
        private void Action()
        {
            if (this.txtPassword.Text != null)
            {
                // DASO "X" means no session is kept: the password is cleared through
                // btnLogOff_Click, but the module below still opens.
                if (Helpers.ObjToStr(CApp.GetParam("DASO")) != "X")
                {
                    this.isLogged = true;
                    this.btnLogOff.Visible = true;
                    this.btnLogOff.TabStop = true;
                    this.txtPassword.TabStop = false;
                    this.txtPassword.Visible = false;
                    this.label3.Visible = false;
                    this.btnLogOff.Focus();
                }
                else
                    this.btnLogOff_Click(null, null);
                
            }            

            // consultar si el cajero tiene una jornada abierta de dias anteriores
            short n_jornada = 0;
            // n_jornada stays 0 when no jornada is open, but that path never reads it.
            QueryParams parameters = new QueryParams();
            // Program.Jornada decides which dispatcher runs: this switch when a jornada is open,
            // validar_jornada otherwise.
            if (Program.Jornada.HasValue)
            {
                parameters.AddReplaceParam("JORNADA", Program.Jornada.ToString());
                // The count is converted to short, so the query must return a number that fits in
                // that range.
                n_jornada = System.Convert.ToInt16(CApp.bll.GetSingleValue("JornadasAbiertasDia", parameters, "PDV"));
                // MMJF decides what an older open jornada does: "SI" shows a message and opens
                // nothing, "VA" warns and continues, and any other value, or null read as "NO",
                // continues silently. For example, a count of 1 with MMJF "SI" stops here; with
                // "VA" the warning shows and the module still opens.
                if (n_jornada > 0 && Helpers.Nvl(CApp.GetParam("MMJF"), "NO").ToString() == "SI")
                {

                    CApp.ShowMessage("La Jornada " + Program.Jornada + " No es del Dia de Hoy, Se debe Cerrar la Jornada antes de Seguir Facturando.", "Jornadas", isError: false);
                }
                else
                {
                    if (n_jornada > 0 && Helpers.Nvl(CApp.GetParam("MMJF"), "NO").ToString() == "VA")
                    {
                        CApp.ShowMessage("La Jornada " + Program.Jornada + " No es del Dia de Hoy, Se recomienda Cerrar la Jornada antes de Seguir Facturando.", "Jornadas", isError: false);
                    }
                    // Must run before the switch so every case sees either the cached form for
                    // ButtonPressed or null.
                    initializeMainForm();
                    // A name with no case opens nothing, and the login form stays as it was.
                    switch (this.ButtonPressed)
                    {
                        #region "Facturacion"
                        case "Facturacion":
                            {
                                // Billing hides the login form before the access check. Every
                                // failure path below shows it again, and success leaves it hidden
                                // behind the billing form.
                                base.ShowInTaskbar = false;
                                base.Hide();
                                // ValidateAccess gets a permission key and a display name; when it
                                // returns false, the login form comes back and nothing opens.
                                if (!CApp.ValidateAccess("MainPOS", "Facturación"))
                                {
                                    base.Show();
                                    base.ShowInTaskbar = true;
                                    return;
                                }

                                if (CApp.MainForm == null)
                                {
                                    // The second argument is passed by position here, while the
                                    // other modules pass ShowMainForm:true. A null or disposed
                                    // result means the form did not open, so the login form comes
                                    // back and nothing is cached.
                                    frmMainPOS obj = (frmMainPOS)CApp.CreateForm(typeof(frmMainPOS), false);

                                    if (obj != null && !obj.IsDisposed)
                                    {
                                        // A new billing form is reset before it is cached and made
                                        // the main form; a cached one is reset, given a new order
                                        // and has its functions blocked on each visit.
                                        obj.ReseteoPelrotra();
                                        obj.mReseteoAsociacion();
                                        htDesktops.Add(this.ButtonPressed, obj);
                                        CApp.MainForm = obj;
                                    }
                                    else
                                    {
                                        base.Show();
                                        base.ShowInTaskbar = true;
                                    }
                                        
                                }
                                else
                                {
                                    ((frmMainPOS)CApp.MainForm).ReseteoPelrotra();
                                        ((frmMainPOS)CApp.MainForm).mReseteoAsociacion();
                                    ((frmMainPOS)CApp.MainForm).newOrder();
                                        ((frmMainPOS)CApp.MainForm).mBloquear_Funcionalidad();
                                }
                                break;
                            }
                        #endregion

                        #region "Configuracion"
                            // Configuration is opened modally on each visit and never cached.
                            case "Configuracion":
                                {
                                    // On denial the login form is shown again. The other modules
                                    // use the same recovery even where the form was never hidden.
                                    if (!CApp.ValidateAccess("Advanced", "Configuración"))
                                    {
                                        base.Show();
                                        base.ShowInTaskbar = true;
                                        return;
                                    }

                                    // On OK, the schema chosen in the dialog becomes the combo
                                    // value, and so the connection used at the next login.
                                    frmConfiguration frmC = new frmConfiguration();
                                    frmC.ShowDialog();
                                    if (frmC.DialogResult == System.Windows.Forms.DialogResult.OK)
                                        this.cmbEsquemas.EditValue = frmC.rowEsquema.Properties.Value;
                                    break;
                                }
                        #endregion

                            #region Cobro de Facturas
                            case "CobroFacturas":
                                {
                                    // Collections are checked for access first, and then for the
                                    // block flag on the current jornada.
                                    if (!CApp.ValidateAccess("CobroFacturas", "Cobro de Facturas"))
                                    {
                                        base.Show();
                                        base.ShowInTaskbar = true;
                                        return;
                                    }
                                    QueryParams param1 = new QueryParams();
                                    // A jornada always has a value in this dispatcher, so its text
                                    // is sent as JORNADA.
                                    param1.AddReplaceParam("JORNADA", Program.Jornada.ToString());
                                    string bloqueado = CApp.bll.GetSingleValue("IXSAVIO_F_BLOQUEAR_POS", param1, "PDV").ToString();
                                    // Only the exact value "S" blocks collections; any other value
                                    // opens or reuses the form.
                                    if (bloqueado == "S")
                                    {
                                        CApp.ShowMessage("Se ha llegado al límite de oportunidades para realizar el retiro de efectivo, por lo que se bloquearon las funcionalidades"
                                            , "Cobros y Facturación", isError: true);
                                    }
                                    else
                                    {
                                        if (CApp.MainForm == null)
                                        {
                                            // A new collection form is cached and becomes the main
                                            // form only if it opened and is not disposed.
                                            frmPagoCredito obj = (frmPagoCredito)CApp.CreateForm(typeof(frmPagoCredito), ShowMainForm:true);

                                            if (obj != null && !obj.IsDisposed)
                                            {
                                                htDesktops.Add(this.ButtonPressed, obj);
                                                CApp.MainForm = obj;
                                            }
                                            else
                                            {
                                                base.Show();
                                                base.ShowInTaskbar = true;
                                            }
                                        }
                                        else
                                        {
                                            // A cached collection form is shown first and then
                                            // reinitialized with Init(null).
                                            CApp.MainForm.Show();
                                            ((frmPagoCredito)CApp.MainForm).Init(null);
                                        }
                                    }
                                    break;
                                }
                            #endregion

                                #region Tasas de Cambio
                            case "Tasas de Cambio":
                                {
                                    // The permission key "ChangeRage" is used as written, and the
                                    // same key appears in validar_jornada.
                                    if (!CApp.ValidateAccess("ChangeRage", "Tasas de Cambio"))
                                    {
                                        base.Show();
                                        base.ShowInTaskbar = true;
                                        return;
                                    }

                                    if (CApp.MainForm == null)
                                    {
                                        // The rate dialog is never added to htDesktops, so
                                        // MainForm is null here on every visit and a new dialog is
                                        // created. The login form is shown again straight after
                                        // creation.
                                        dlgChangeRage obj = (dlgChangeRage)CApp.CreateForm(typeof(dlgChangeRage), ShowMainForm:true);
                                        base.Show();
                                        base.ShowInTaskbar = true;
                                    }
                                    else
                                    {
                                        CApp.MainForm.Show();
                                    }

                                    break;
                                }
                            #endregion

                            #region Funcion Asistencia
                            case "Asistencia":
                                {
                                    // Opens without an access check and is never cached.
                                    frm_Marcas obj = new frm_Marcas();
                                    obj.Show();
                                    break;
                                }
                            #endregion

                            #region Pantalla Afiliacion
                            case "Afiliacion":
                        {
                                    // When access is denied nothing is shown and the login form
                                    // stays as it is. DPTS "S" marks the points system as out of
                                    // service, and null is read as "N".
                                    if (CApp.ValidateAccess("Afiliacion", "Integracion Pago de Servicios"))
                                    {
                                        if (Helpers.Nvl(CApp.GetParam("DPTS"), "N").ToString() != "S")
                                        {
                                            frmAfiliacion Af = new frmAfiliacion();
                                            Af.ShowDialog();
                                        }
                                        else
                                        {
                                            CApp.ShowMessage("Sistema de Puntos fuera de Servicio", "Sistema de Puntos", isError: true);
                                        }
                                    }
                                    break;
                                }
                            #endregion

                            #region Listado Ecommerce
                            case "ListadoEcommerce":
                                {
                                    // Modal list opened without an access check and never cached.
                                    FrmListaEcom Af = new FrmListaEcom();
                                    Af.ShowDialog();
                                    break;
                                }
                            #endregion

                                #region "Precios"
                            case "Precios":
                                {
                                    // Product lookup follows the cached-form pattern: create and
                                    // cache on the first visit, and reinitialize on later ones.
                                    if (!CApp.ValidateAccess("PricesConsole", "Consulta de Productos"))
                                    {
                                        base.Show();
                                        base.ShowInTaskbar = true;
                                        return;
                                    }
                                    if (CApp.MainForm == null)
                                    {
                                        frmPricesConsole obj = (frmPricesConsole)CApp.CreateForm(typeof(frmPricesConsole), ShowMainForm:true);

                                        if (obj != null && !obj.IsDisposed)
                                        {
                                            htDesktops.Add(this.ButtonPressed, obj);
                                            CApp.MainForm = obj;
                                        }
                                        else
                                        {
                                            base.Show();
                                            base.ShowInTaskbar = true;
                                        }
                                    }
                                    else
                                    {
                                        ((frmPricesConsole)CApp.MainForm).Init(null);
                                        // A cached price form is reinitialized before it is shown;
                                        // collections do the same two steps in the reverse order.
                                        CApp.MainForm.Show();
                                    }
                                    break;
                                }
                            #endregion

                                #region "Anulaciones"
                            case "Anulaciones":
                                {
                                    // In this dispatcher cancellations need only access, because a
                                    // jornada is known to be open.
                                    if (!CApp.ValidateAccess("CancelInvoice", "Anulaciones"))
                                    {
                                        base.Show();
                                        base.ShowInTaskbar = true;
                                        return;
                                    }
                                    if (CApp.MainForm == null)
                                    {
                                        frmCancelInvoice obj = (frmCancelInvoice)CApp.CreateForm(typeof(frmCancelInvoice), ShowMainForm:true);

                                        if (obj != null && !obj.IsDisposed)
                                        {
                                            htDesktops.Add(this.ButtonPressed, obj);
                                            CApp.MainForm = obj;
                                        }
                                        else
                                        {
                                            base.Show();
                                            base.ShowInTaskbar = true;
                                        }
                                    }
                                    else
                                    {
                                        // A cached cancellation form is shown and then cleared
                                        // with Clear.
                                        CApp.MainForm.Show();
                                        ((frmCancelInvoice)CApp.MainForm).Clear();
                                    }
                                    break;
                                }
                            #endregion

                                #region Pagos Anticipados
                            case "PagosAnticipados":
                                {
                                    if (!CApp.ValidateAccess("PagosAnticipados", "Pagos Anticipados"))
                                    {
                                        base.Show();
                                        base.ShowInTaskbar = true;
                                        return;
                                    }
                                    if (CApp.MainForm == null)
                                    {
                                        frmPagosAnticipados obj = (frmPagosAnticipados)CApp.CreateForm(typeof(frmPagosAnticipados), ShowMainForm:true);

                                        if (obj != null && !obj.IsDisposed)
                                        {
                                            htDesktops.Add(this.ButtonPressed, obj);
                                            CApp.MainForm = obj;
                                        }
                                        else
                                        {
                                            base.Show();
                                            base.ShowInTaskbar = true;
                                        }
                                    }
                                    else
                                    {
                                        ((frmPagosAnticipados)CApp.MainForm).Init(null);
                                        // A cached advance-payment form is shown modally, so this
                                        // call blocks until it closes, while the first opening
                                        // goes through CreateForm.
                                        CApp.MainForm.ShowDialog();
                                    }
                                    break;
                                }
                            #endregion

                                #region "Parametros"
                            case "Parametros":
                                {
                                    // This module has no access check.
                                    if (CApp.MainForm == null)
                                    {
                                        frmAdvanced obj = (frmAdvanced)CApp.CreateForm(typeof(frmAdvanced), ShowMainForm: true);

                                        if (obj != null && !obj.IsDisposed)
                                        {
                                            htDesktops.Add(this.ButtonPressed, obj);
                                            CApp.MainForm = obj;
                                        }
                                        else
                                        {
                                            base.Show();
                                            base.ShowInTaskbar = true;
                                        }
                                    }
                                    else
                                        CApp.MainForm.Show();

                                    break;
                                }
                            #endregion

                                #region "Consultas"
                            case "Consultas":
                                {
                                    // Sales by vendor follows the cached-form pattern, with
                                    // Init(null) before each later showing.
                                    if (!CApp.ValidateAccess("Consultas", "Ventas por Vendedor"))
                                    {
                                        base.Show();
                                        base.ShowInTaskbar = true;
                                        return;
                                    }
                                    if (CApp.MainForm == null)
                                    {
                                        frmVendorSales obj = (frmVendorSales)CApp.CreateForm(typeof(frmVendorSales), ShowMainForm:true);

                                        if (obj != null && !obj.IsDisposed)
                                        {
                                            htDesktops.Add(this.ButtonPressed, obj);
                                            CApp.MainForm = obj;
                                        }
                                        else
                                        {
                                            base.Show();
                                            base.ShowInTaskbar = true;
                                        }
                                    }
                                    else
                                    {
                                        ((frmVendorSales)CApp.MainForm).Init(null);
                                        CApp.MainForm.Show();
                                    }
                                    break;
                                }
                            #endregion

                                #region "Cerrar Jornada"
                            case "CerrarJornada":
                                {
                                    if (!CApp.ValidateAccess("ClosePOS", "Cerrar Jornada"))
                                    {
                                        base.Show();
                                        base.ShowInTaskbar = true;
                                        return;
                                    }

                                    // The closing form opens only when a jornada exists; in either
                                    // case the login form is shown again afterwards.
                                    if (Program.Jornada.HasValue)
                                    {
                                        // This dispatcher uses FrmCierreJornada2, while
                                        // validar_jornada uses frmCierreJornada.
                                        FrmCierreJornada2 fcj = new FrmCierreJornada2();
                                        fcj.Init(null);
                                        fcj.ShowDialog();


                                    }
                                    else
                                        CApp.ShowMessage("No hay ninguna jornada abierta para el usuario", "Cerrar Jornada", isError: true);



                                    base.Show();
                                    base.ShowInTaskbar = true;
                                    break;
                                }
                            #endregion

                                #region "Consolidacion"
                            case "Consolidacion":
                                {
                                    // On denial the form is shown, but ShowInTaskbar is left as it
                                    // was, the same as in ReImpresiones.
                                    if (!CApp.ValidateAccess("Consolidacion", "Consolidacion de Facturas"))
                                    {
                                        base.Show();
                                        return;
                                    }
                                    if (CApp.MainForm == null)
                                    {
                                        // Consolidation is never added to htDesktops, so each
                                        // visit creates a new form and makes it the main form
                                        // without checking the result.
                                        frmConsolidacion obj = (frmConsolidacion)CApp.CreateForm(typeof(frmConsolidacion), ShowMainForm:true);

                                        CApp.MainForm = obj;
                                    }
                                    else
                                    {
                                        base.Show();
                                        base.ShowInTaskbar = true;
                                    }
                                    break;
                                }
                            #endregion

                                #region "ReImpresiones"
                            case "ReImpresiones":
                                {
                                    if (!CApp.ValidateAccess("ReImpresiones", "ReImpresiones"))
                                    {
                                        base.Show();
                                        return;
                                    }
                                    if (CApp.MainForm == null)
                                    {
                                        // Reprinting is never added to htDesktops either, so each
                                        // visit creates a new form.
                                        frmRePrinting obj = (frmRePrinting)CApp.CreateForm(typeof(frmRePrinting), ShowMainForm:true);

                                        CApp.MainForm = obj;
                                    }
                                    else
                                    {
                                        base.Show();
                                        base.ShowInTaskbar = true;
                                    }
                                    break;
                                }
                            #endregion

                                #region "Notasdecredito"
                            case "NotasdeCredito":
                                {
                                    if (!CApp.ValidateAccess("NotasdeCredito", "Crear Notas de Crédito"))
                                    {
                                        base.Show();
                                        base.ShowInTaskbar = true;
                                        return;
                                    }
                                    if (CApp.MainForm == null)
                                    {
                                        // Credit notes follow the cached-form pattern; a cached
                                        // form is shown and then reinitialized.
                                        frmCrearNotaCredito obj = (frmCrearNotaCredito)CApp.CreateForm(typeof(frmCrearNotaCredito), ShowMainForm:true);
                                        if (obj != null && !obj.IsDisposed)
                                        {
                                            htDesktops.Add(this.ButtonPressed, obj);
                                            CApp.MainForm = obj;
                                        }
                                        else
                                        {
                                            base.Show();
                                            base.ShowInTaskbar = true;
                                        }
                                    }
                                    else
                                    {
                                        CApp.MainForm.Show();
                                        ((frmCrearNotaCredito)CApp.MainForm).Init(null);
                                    }
                                    break;
                                }
                            #endregion
                        // The voucher lookup opens modally without an access check. Only this
                        // dispatcher has this case, so without an open jornada this choice opens
                        // nothing.
                        case "Consulta de Vales":
                            FrmVales Vales = new FrmVales();
                            Vales.ShowDialog();
                            break;
                    }
                }
            }else
            {
                validar_jornada();

            }
        }


        /// <summary>
        /// Dispatcher Action uses when no jornada is open. It repeats Action's cases with these
        /// differences: billing reuses a cached form with newOrder only, collections skip the block
        /// check, affiliation skips the DPTS check, cancellations first require a jornada, closing
        /// uses frmCierreJornada, and there is no case for vouchers.
        /// </summary>
        private void validar_jornada()
        {
            // As in Action, the cache lookup must come before the switch.
            initializeMainForm();
            switch (this.ButtonPressed)
            {
                #region "Facturacion"
                case "Facturacion":
                    {
                        // The login form is hidden before the access check and shown again on
                        // every failure path.
                        base.ShowInTaskbar = false;
                        base.Hide();
                        if (!CApp.ValidateAccess("MainPOS", "Facturación"))
                        {
                            base.Show();
                            base.ShowInTaskbar = true;
                            return;
                        }

                        if (CApp.MainForm == null)
                        {
                            // As in Action, a null or disposed form brings the login form back and
                            // is not cached.
                            frmMainPOS obj = (frmMainPOS)CApp.CreateForm(typeof(frmMainPOS), false);

                            if (obj != null && !obj.IsDisposed)
                            {
                                htDesktops.Add(this.ButtonPressed, obj);
                                CApp.MainForm = obj;
                            }
                            else
                            {
                                base.Show();
                                base.ShowInTaskbar = true;
                            }
                        }
                        else
                            ((frmMainPOS)CApp.MainForm).newOrder();

                        break;
                    }
                #endregion

                #region "Configuracion"
                case "Configuracion":
                    {
                        if (!CApp.ValidateAccess("Advanced", "Configuración"))
                        {
                            base.Show();
                            base.ShowInTaskbar = true;
                            return;
                        }

                        frmConfiguration frmC = new frmConfiguration();
                        frmC.ShowDialog();
                        if (frmC.DialogResult == System.Windows.Forms.DialogResult.OK)
                            this.cmbEsquemas.EditValue = frmC.rowEsquema.Properties.Value;
                        break;
                    }
                #endregion
                #region "CobroFacturas"
                case "CobroFacturas":
                    {
                        // Without a jornada, collections skip the IXSAVIO_F_BLOQUEAR_POS check
                        // that Action makes.
                        if (!CApp.ValidateAccess("CobroFacturas", "Cobro de Facturas"))
                        {
                            base.Show();
                            base.ShowInTaskbar = true;
                            return;
                        }

                        if (CApp.MainForm == null)
                        {
                            frmPagoCredito obj = (frmPagoCredito)CApp.CreateForm(typeof(frmPagoCredito), ShowMainForm:true);

                            if (obj != null && !obj.IsDisposed)
                            {
                                htDesktops.Add(this.ButtonPressed, obj);
                                CApp.MainForm = obj;
                            }
                            else
                            {
                                base.Show();
                                base.ShowInTaskbar = true;
                            }
                        }
                        else
                        {
                            CApp.MainForm.Show();
                            ((frmPagoCredito)CApp.MainForm).Init(null);
                        }

                        break;
                    }
                #endregion

                #region "Tasas de Cambio"
                case "Tasas de Cambio":
                    {
                        if (!CApp.ValidateAccess("ChangeRage", "Tasas de Cambio"))
                        {
                            base.Show();
                            base.ShowInTaskbar = true;
                            return;
                        }

                        if (CApp.MainForm == null)
                        {
                            // As in Action, the rate dialog is never cached, so a new one is
                            // created on every visit.
                            dlgChangeRage obj = (dlgChangeRage)CApp.CreateForm(typeof(dlgChangeRage), ShowMainForm:true);
                            base.Show();
                            base.ShowInTaskbar = true;
                        }
                        else
                        {
                            CApp.MainForm.Show();
                        }

                        break;
                    }
                #endregion

                #region "Funcion Asistencia"
                case "Asistencia":
                    {
                        frm_Marcas obj = new frm_Marcas();
                        obj.Show();
                        break;
                    }
                #endregion


                #region "Pantalla Afiliacion"
                case "Afiliacion":
                    {



                        // Only access is checked here; the DPTS flag is not read in this
                        // dispatcher.
                        if (CApp.ValidateAccess("Afiliacion", "Integracion Pago de Servicios"))
                        {
                            frmAfiliacion Af = new frmAfiliacion();
                            Af.ShowDialog();

                        }
                        break;
                    }
                #endregion


                #region "Listado Ecommerce"
                case "ListadoEcommerce":
                    {
                        FrmListaEcom Af = new FrmListaEcom();
                        Af.ShowDialog();
                        break;
                    }
                #endregion
                #region "Precios"
                case "Precios":
                    {
                        if (!CApp.ValidateAccess("PricesConsole", "Consulta de Productos"))
                        {
                            base.Show();
                            base.ShowInTaskbar = true;
                            return;
                        }
                        if (CApp.MainForm == null)
                        {
                            frmPricesConsole obj = (frmPricesConsole)CApp.CreateForm(typeof(frmPricesConsole), ShowMainForm:true);

                            if (obj != null && !obj.IsDisposed)
                            {
                                htDesktops.Add(this.ButtonPressed, obj);
                                CApp.MainForm = obj;
                            }
                            else
                            {
                                base.Show();
                                base.ShowInTaskbar = true;
                            }
                        }
                        else
                        {
                            ((frmPricesConsole)CApp.MainForm).Init(null);
                            CApp.MainForm.Show();
                        }
                        break;
                    }
                #endregion

                #region "Anulaciones"
                case "Anulaciones":
                    {
                        // Action calls this method only when Program.Jornada has no value, so on
                        // this path cancellations show the open-jornada message.
                        if (!Program.Jornada.HasValue)
                        {
                            CApp.ShowMessage("No hay ninguna jornada abierta para el usuario, debes abrir jornada para ingresar a esta opción", "Jornada", isError: true);
                        }
                        else
                        {
                            if (!CApp.ValidateAccess("CancelInvoice", "Anulaciones"))
                            {
                                base.Show();
                                base.ShowInTaskbar = true;
                                return;
                            }
                            if (CApp.MainForm == null)
                            {
                                frmCancelInvoice obj = (frmCancelInvoice)CApp.CreateForm(typeof(frmCancelInvoice), ShowMainForm:true);

                                if (obj != null && !obj.IsDisposed)
                                {
                                    htDesktops.Add(this.ButtonPressed, obj);
                                    CApp.MainForm = obj;
                                }
                                else
                                {
                                    base.Show();
                                    base.ShowInTaskbar = true;
                                }
                            }
                            else
                            {
                                CApp.MainForm.Show();
                                ((frmCancelInvoice)CApp.MainForm).Clear();
                            }
                        }
                        break;
                    }
                #endregion

                #region "PagosAnticipados"
                case "PagosAnticipados":
                    {
                        if (!CApp.ValidateAccess("PagosAnticipados", "Pagos Anticipados"))
                        {
                            base.Show();
                            base.ShowInTaskbar = true;
                            return;
                        }
                        if (CApp.MainForm == null)
                        {
                            frmPagosAnticipados obj = (frmPagosAnticipados)CApp.CreateForm(typeof(frmPagosAnticipados), ShowMainForm:true);

                            if (obj != null && !obj.IsDisposed)
                            {
                                htDesktops.Add(this.ButtonPressed, obj);
                                CApp.MainForm = obj;
                            }
                            else
                            {
                                base.Show();
                                base.ShowInTaskbar = true;
                            }
                        }
                        else
                        {
                            ((frmPagosAnticipados)CApp.MainForm).Init(null);
                            // A cached advance-payment form is shown modally, as in Action.
                            CApp.MainForm.ShowDialog();
                        }
                        break;
                    }
                #endregion

                #region Parametros
                case "Parametros":
                    {
                        if (CApp.MainForm == null)
                        {
                            frmAdvanced obj = (frmAdvanced)CApp.CreateForm(typeof(frmAdvanced), ShowMainForm: true);

                            if (obj != null && !obj.IsDisposed)
                            {
                                htDesktops.Add(this.ButtonPressed, obj);
                                CApp.MainForm = obj;
                            }
                            else
                            {
                                base.Show();
                                base.ShowInTaskbar = true;
                            }
                        }
                        else
                            CApp.MainForm.Show();

                        break;
                    }
                #endregion

                #region "Consultas"
                case "Consultas":
                    {
                        if (!CApp.ValidateAccess("Consultas", "Ventas por Vendedor"))
                        {
                            base.Show();
                            base.ShowInTaskbar = true;
                            return;
                        }
                        if (CApp.MainForm == null)
                        {
                            frmVendorSales obj = (frmVendorSales)CApp.CreateForm(typeof(frmVendorSales), ShowMainForm:true);

                            if (obj != null && !obj.IsDisposed)
                            {
                                htDesktops.Add(this.ButtonPressed, obj);
                                CApp.MainForm = obj;
                            }
                            else
                            {
                                base.Show();
                                base.ShowInTaskbar = true;
                            }
                        }
                        else
                        {
                            ((frmVendorSales)CApp.MainForm).Init(null);
                            CApp.MainForm.Show();
                        }
                        break;
                    }
                #endregion

                #region "Cerrar Jornada"
                case "CerrarJornada":
                    {
                        if (!CApp.ValidateAccess("ClosePOS", "Cerrar Jornada"))
                        {
                            base.Show();
                            base.ShowInTaskbar = true;
                            return;
                        }

                        // Action calls this method only without a jornada, so the message branch
                        // is the one taken here, and the login form is shown again afterwards.
                        if (Program.Jornada.HasValue)
                        {
                            frmCierreJornada frmCJ = new frmCierreJornada();
                            frmCJ.Init(null);
                            frmCJ.ShowDialog();
                        }
                        else
                            CApp.ShowMessage("No hay ninguna jornada abierta para el usuario", "Cerrar Jornada", isError: true);

                        base.Show();
                        base.ShowInTaskbar = true;
                        break;
                    }
                #endregion

                #region "Consolidacion"
                case "Consolidacion":
                    {
                        if (!CApp.ValidateAccess("Consolidacion", "Consolidacion de Facturas"))
                        {
                            base.Show();
                            return;
                        }
                        if (CApp.MainForm == null)
                        {
                            // Consolidation is never cached, so each visit creates a new form.
                            frmConsolidacion obj = (frmConsolidacion)CApp.CreateForm(typeof(frmConsolidacion), ShowMainForm:true);

                            CApp.MainForm = obj;
                        }
                        else
                        {
                            base.Show();
                            base.ShowInTaskbar = true;
                        }
                        break;
                    }
                #endregion

                #region "ReImpresiones"
                case "ReImpresiones":
                    {
                        if (!CApp.ValidateAccess("ReImpresiones", "ReImpresiones"))
                        {
                            base.Show();
                            return;
                        }
                        if (CApp.MainForm == null)
                        {
                            // Reprinting is never cached, so each visit creates a new form.
                            frmRePrinting obj = (frmRePrinting)CApp.CreateForm(typeof(frmRePrinting), ShowMainForm:true);

                            CApp.MainForm = obj;
                        }
                        else
                        {
                            base.Show();
                            base.ShowInTaskbar = true;
                        }
                        break;
                    }
                #endregion

                #region "Notasdecredito"
                case "NotasdeCredito":
                    {
                        if (!CApp.ValidateAccess("NotasdeCredito", "Crear Notas de Crédito"))
                        {
                            base.Show();
                            base.ShowInTaskbar = true;
                            return;
                        }
                        if (CApp.MainForm == null)
                        {
                            frmCrearNotaCredito obj = (frmCrearNotaCredito)CApp.CreateForm(typeof(frmCrearNotaCredito), ShowMainForm:true);
                            if (obj != null && !obj.IsDisposed)
                            {
                                htDesktops.Add(this.ButtonPressed, obj);
                                CApp.MainForm = obj;
                            }
                            else
                            {
                                base.Show();
                                base.ShowInTaskbar = true;
                            }
                        }
                        else
                        {
                            CApp.MainForm.Show();
                            ((frmCrearNotaCredito)CApp.MainForm).Init(null);
                        }
                        break;
                    }
                    #endregion
            }
        }

        /// <summary>
        /// "CerrarJornada" selects closing of the cashier's jornada; F10 reaches the same handler.
        /// </summary>
        private void btnCerrar_Click(object sender, EventArgs e)
        {
            this.ButtonPressed = "CerrarJornada";
            this.ToogleButton(btnCerrar);

            if (txtPassword.EditValue != null && this.txtPassword.EditValue.ToString() != "")
                this.checkSecurity();
        }

        private void btnAfiliacPts_Click(object sender, EventArgs e)
        {
            // Writes the backing field directly. ButtonPressed has no extra logic, so the effect
            // is the same as in the other handlers; Alt+F6 reaches this handler.
            this.buttonPressed = "Afiliacion";
            this.ToogleButton(btnAfiliacPts);

            if (txtPassword.EditValue != null && this.txtPassword.EditValue.ToString() != "")
                this.checkSecurity();
        }

        /// <summary>
        /// "CobroFacturas" selects collection of invoices; F8 reaches the same handler.
        /// </summary>
        private void btnCobroFacturas_Click(object sender, EventArgs e)
        {
            this.ButtonPressed = "CobroFacturas";
            this.ToogleButton(btnCobroFacturas);

            if (txtPassword.EditValue != null && this.txtPassword.EditValue.ToString() != "")
                this.checkSecurity();
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Process.Start with the label's text asks the shell to open it, so the text must be
            // something the shell can open.
            Process.Start(linkLabel1.Text);
        }

        #endregion
        #region Button AvanzadaClick
        /// <summary>
        /// "ListadoEcommerce" selects the online order list; Alt+F8 reaches the same handler.
        /// </summary>
        private void btnListadoEcommerce_Click(object sender, EventArgs e)
        {
            this.ButtonPressed = "ListadoEcommerce";
            this.ToogleButton(btnListadoEcommerce);

            if (txtPassword.EditValue != null && this.txtPassword.EditValue.ToString() != "")
                this.checkSecurity();
        }

        /// <summary>
        /// "Consulta de Vales" is handled only by Action's dispatcher; Alt+F5 reaches the same
        /// handler.
        /// </summary>
        private void sbtnConsultaVales_Click(object sender, EventArgs e)
        {
            this.ButtonPressed = "Consulta de Vales";
            this.ToogleButton(sbtnConsultaVales);

            if (txtPassword.EditValue != null && this.txtPassword.EditValue.ToString() != "")
                this.checkSecurity();
        }

        /// <summary>
        /// "PagosAnticipados" selects advance payments; F7 reaches the same handler.
        /// </summary>
        private void btnAnticipos_Click(object sender, EventArgs e)
        {
            this.ButtonPressed = "PagosAnticipados";
            this.ToogleButton(btnAnticipos);

            if (txtPassword.EditValue != null && this.txtPassword.EditValue.ToString() != "")
                this.checkSecurity();
        }

        /// <summary>
        /// "Consolidacion" selects invoice consolidation; Alt+F1 reaches the same handler.
        /// </summary>
        private void btnConsolidacion_Click(object sender, EventArgs e)
        {
            this.ButtonPressed = "Consolidacion";
            this.ToogleButton(btnConsolidacion);

            if (txtPassword.EditValue != null && this.txtPassword.EditValue.ToString() != "")
                this.checkSecurity();
        }

        /// <summary>
        /// "NotasdeCredito" selects credit note creation; Alt+F3 reaches the same handler.
        /// </summary>
        private void btnNotaCredito_Click(object sender, EventArgs e)
        {
            this.ButtonPressed = "NotasdeCredito";
            this.ToogleButton(btnNotaCredito);

            if (txtPassword.EditValue != null && this.txtPassword.EditValue.ToString() != "")
                this.checkSecurity();
        }

        /// <summary>
        /// Evento Load de numernic keyboard
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericKeyboard1_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Hooked to txtPassword.EditValueChanged and empty, so typing starts nothing; login runs
        /// only through Enter or a module click.
        /// </summary>
        private void txtPassword_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void wbHeader_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {

        }

        #endregion

        /// <summary>
        /// Asks the database whether this till runs an accepted version, sending Program.Caja as
        /// CAJA and the text of lblVersion as VERSION. A null result counts as "S" through
        /// Helpers.Nvl, so only an explicit "N" blocks: the cashier gets a message and this form is
        /// disposed.
        /// </summary>
        private void check_updates()
        {
            QueryParams param = new QueryParams();
            param.AddReplaceParam("CAJA", Program.Caja.ToString());
            param.AddReplaceParam("VERSION", lblVersion.Text);
            string bloqueado = Convert.ToString(Helpers.Nvl(CApp.bll.GetSingleValue("IXSAVIO_F_VERSION_POS_CORRECTA", param, "PDV"), "S"));
            if (bloqueado == "N")
            {
                CApp.ShowMessage("Hay nuevas actualizaciones disponibles, favor comunicarse con soporte técnico para actualizar su sistema"
                    , "Actualizaciones POS", isError: false);
                this.Dispose();
            }
        }


        #region "Private Declarations"
        /// <summary>
        /// Indica el boton presionado del panel de control
        /// </summary>
        public string ButtonPressed
        {
            // Returns the module name last chosen, which Action and validar_jornada switch on.
            get
            {
                return this.buttonPressed;
            }
            // No checks are made: any string is accepted, and a value without a matching case
            // opens nothing.
            set
            {
                this.buttonPressed = value;
            }
        }

        /// <summary>
        /// Limpiar Componentes del formulario
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The standard dispose path. check_updates also reaches it through Dispose(), which
            // passes true, so the components container and everything created with it are
            // released.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Componentes del formulario
        /// </summary>
        private void InitializeComponent()
        {

            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLogin));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl7 = new DevExpress.XtraEditors.PanelControl();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panelControl6 = new DevExpress.XtraEditors.PanelControl();
            this.sbtnConsultaVales = new DevExpress.XtraEditors.SimpleButton();
            this.btnCobroFacturas = new DevExpress.XtraEditors.SimpleButton();
            this.btnAnticipos = new DevExpress.XtraEditors.SimpleButton();
            this.btnReimpresiones = new DevExpress.XtraEditors.SimpleButton();
            this.btnConsolidacion = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.btnAfiliacPts = new DevExpress.XtraEditors.SimpleButton();
            this.btnListadoEcommerce = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrecios = new DevExpress.XtraEditors.SimpleButton();
            this.btnConsultas = new DevExpress.XtraEditors.SimpleButton();
            this.btnAnulaciones = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.btnSalir = new DevExpress.XtraEditors.SimpleButton();
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            this.btnNotaCredito = new DevExpress.XtraEditors.SimpleButton();
            this.btnLogOff = new DevExpress.XtraEditors.SimpleButton();
            this.label3 = new System.Windows.Forms.Label();
            this.btnAvanzada = new DevExpress.XtraEditors.SimpleButton();
            this.btnGetOrders = new DevExpress.XtraEditors.SimpleButton();
            this.txtPassword = new DevExpress.XtraEditors.TextEdit();
            this.numericKeyboard1 = new RallaTor.Utils.NumericKeyboard();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbEsquemas = new DevExpress.XtraEditors.LookUpEdit();
            this.dsConexiones = new RallaTor.GUI.Conexiones();
            this.btnCerrar = new DevExpress.XtraEditors.SimpleButton();
            this.btnFacturacion = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.lblVersion = new System.Windows.Forms.Label();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtversion = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.label7 = new System.Windows.Forms.Label();
            this.barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.imageList3 = new System.Windows.Forms.ImageList(this.components);
            this.cgRefCodes1 = new RallaTor.Model.General.CgRefCodes();
            this.imageList4 = new System.Windows.Forms.ImageList(this.components);
            this.cachedCRRegistroCajero1 = new RallaTor.Tienda.MainForms.Forms.CierreConsol.CachedCRRegistroCajero();
            this.cachedCRRegistroCajero2 = new RallaTor.Tienda.MainForms.Forms.CierreConsol.CachedCRRegistroCajero();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).BeginInit();
            this.panelControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).BeginInit();
            this.panelControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEsquemas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsConexiones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cgRefCodes1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.panelControl2);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // panelControl2
            // 
            this.panelControl2.Appearance.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.panelControl2.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.CausesValidation = false;
            this.panelControl2.Controls.Add(this.panelControl7);
            this.panelControl2.Controls.Add(this.panelControl6);
            this.panelControl2.Controls.Add(this.panelControl3);
            this.panelControl2.Controls.Add(this.panelControl4);
            this.panelControl2.Controls.Add(this.panelControl5);
            this.panelControl2.Name = "panelControl2";
            // 
            // panelControl7
            // 
            this.panelControl7.Controls.Add(this.pictureBox2);
            this.panelControl7.Controls.Add(this.pictureBox1);
            resources.ApplyResources(this.panelControl7, "panelControl7");
            this.panelControl7.Name = "panelControl7";
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.BackColor = System.Drawing.Color.White;
            this.pictureBox2.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // panelControl6
            // 
            this.panelControl6.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl6.Controls.Add(this.sbtnConsultaVales);
            this.panelControl6.Controls.Add(this.btnCobroFacturas);
            this.panelControl6.Controls.Add(this.btnAnticipos);
            this.panelControl6.Controls.Add(this.btnReimpresiones);
            this.panelControl6.Controls.Add(this.btnConsolidacion);
            resources.ApplyResources(this.panelControl6, "panelControl6");
            this.panelControl6.Name = "panelControl6";
            // 
            // sbtnConsultaVales
            // 
            this.sbtnConsultaVales.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbtnConsultaVales.Appearance.Options.UseFont = true;
            this.sbtnConsultaVales.Appearance.Options.UseTextOptions = true;
            this.sbtnConsultaVales.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.sbtnConsultaVales.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.sbtnConsultaVales, "sbtnConsultaVales");
            this.sbtnConsultaVales.Image = global::RallaTor.Tienda.Properties.Resources.nd0066_48;
            this.sbtnConsultaVales.Name = "sbtnConsultaVales";
            this.sbtnConsultaVales.Click += new System.EventHandler(this.sbtnConsultaVales_Click);
            // 
            // btnCobroFacturas
            // 
            this.btnCobroFacturas.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCobroFacturas.Appearance.Options.UseFont = true;
            this.btnCobroFacturas.Appearance.Options.UseTextOptions = true;
            this.btnCobroFacturas.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnCobroFacturas.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.btnCobroFacturas, "btnCobroFacturas");
            this.btnCobroFacturas.Image = ((System.Drawing.Image)(resources.GetObject("btnCobroFacturas.Image")));
            this.btnCobroFacturas.Name = "btnCobroFacturas";
            this.btnCobroFacturas.Click += new System.EventHandler(this.btnCobroFacturas_Click);
            // 
            // btnAnticipos
            // 
            this.btnAnticipos.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAnticipos.Appearance.Options.UseFont = true;
            this.btnAnticipos.Appearance.Options.UseTextOptions = true;
            this.btnAnticipos.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnAnticipos.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.btnAnticipos, "btnAnticipos");
            this.btnAnticipos.Image = ((System.Drawing.Image)(resources.GetObject("btnAnticipos.Image")));
            this.btnAnticipos.Name = "btnAnticipos";
            this.btnAnticipos.Click += new System.EventHandler(this.btnAnticipos_Click);
            // 
            // btnReimpresiones
            // 
            this.btnReimpresiones.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReimpresiones.Appearance.Options.UseFont = true;
            this.btnReimpresiones.Appearance.Options.UseTextOptions = true;
            this.btnReimpresiones.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnReimpresiones.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.btnReimpresiones, "btnReimpresiones");
            this.btnReimpresiones.Image = ((System.Drawing.Image)(resources.GetObject("btnReimpresiones.Image")));
            this.btnReimpresiones.Name = "btnReimpresiones";
            this.btnReimpresiones.Click += new System.EventHandler(this.btnReimpresiones_Click);
            // 
            // btnConsolidacion
            // 
            this.btnConsolidacion.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConsolidacion.Appearance.Options.UseFont = true;
            this.btnConsolidacion.Appearance.Options.UseTextOptions = true;
            this.btnConsolidacion.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnConsolidacion.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.btnConsolidacion, "btnConsolidacion");
            this.btnConsolidacion.Image = ((System.Drawing.Image)(resources.GetObject("btnConsolidacion.Image")));
            this.btnConsolidacion.Name = "btnConsolidacion";
            this.btnConsolidacion.Click += new System.EventHandler(this.btnConsolidacion_Click);
            // 
            // panelControl3
            // 
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl3.Controls.Add(this.btnAfiliacPts);
            this.panelControl3.Controls.Add(this.btnListadoEcommerce);
            this.panelControl3.Controls.Add(this.btnPrecios);
            this.panelControl3.Controls.Add(this.btnConsultas);
            this.panelControl3.Controls.Add(this.btnAnulaciones);
            resources.ApplyResources(this.panelControl3, "panelControl3");
            this.panelControl3.Name = "panelControl3";
            // 
            // btnAfiliacPts
            // 
            this.btnAfiliacPts.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAfiliacPts.Appearance.Options.UseFont = true;
            this.btnAfiliacPts.Appearance.Options.UseTextOptions = true;
            this.btnAfiliacPts.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnAfiliacPts.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.btnAfiliacPts, "btnAfiliacPts");
            this.btnAfiliacPts.Image = global::RallaTor.Tienda.Properties.Resources.ac0007_48;
            this.btnAfiliacPts.Name = "btnAfiliacPts";
            this.btnAfiliacPts.Click += new System.EventHandler(this.btnAfiliacPts_Click);
            // 
            // btnListadoEcommerce
            // 
            this.btnListadoEcommerce.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnListadoEcommerce.Appearance.Options.UseFont = true;
            this.btnListadoEcommerce.Appearance.Options.UseTextOptions = true;
            this.btnListadoEcommerce.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnListadoEcommerce.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.btnListadoEcommerce, "btnListadoEcommerce");
            this.btnListadoEcommerce.Image = global::RallaTor.Tienda.Properties.Resources.ni0113_48;
            this.btnListadoEcommerce.Name = "btnListadoEcommerce";
            this.btnListadoEcommerce.Click += new System.EventHandler(this.btnListadoEcommerce_Click);
            // 
            // btnPrecios
            // 
            this.btnPrecios.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrecios.Appearance.Options.UseFont = true;
            this.btnPrecios.Appearance.Options.UseTextOptions = true;
            this.btnPrecios.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnPrecios.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.btnPrecios, "btnPrecios");
            this.btnPrecios.Image = ((System.Drawing.Image)(resources.GetObject("btnPrecios.Image")));
            this.btnPrecios.Name = "btnPrecios";
            this.btnPrecios.Click += new System.EventHandler(this.btnPrecios_Click);
            // 
            // btnConsultas
            // 
            this.btnConsultas.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConsultas.Appearance.Options.UseFont = true;
            this.btnConsultas.Appearance.Options.UseTextOptions = true;
            this.btnConsultas.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnConsultas.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.btnConsultas, "btnConsultas");
            this.btnConsultas.Image = ((System.Drawing.Image)(resources.GetObject("btnConsultas.Image")));
            this.btnConsultas.Name = "btnConsultas";
            this.btnConsultas.Click += new System.EventHandler(this.btnConsultas_Click);
            // 
            // btnAnulaciones
            // 
            this.btnAnulaciones.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAnulaciones.Appearance.Options.UseFont = true;
            this.btnAnulaciones.Appearance.Options.UseTextOptions = true;
            this.btnAnulaciones.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnAnulaciones.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.btnAnulaciones, "btnAnulaciones");
            this.btnAnulaciones.Image = ((System.Drawing.Image)(resources.GetObject("btnAnulaciones.Image")));
            this.btnAnulaciones.Name = "btnAnulaciones";
            this.btnAnulaciones.Click += new System.EventHandler(this.btnAnulaciones_Click);
            // 
            // panelControl4
            // 
            this.panelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl4.Controls.Add(this.btnSalir);
            this.panelControl4.Controls.Add(this.btnHelp);
            this.panelControl4.Controls.Add(this.btnNotaCredito);
            this.panelControl4.Controls.Add(this.btnLogOff);
            this.panelControl4.Controls.Add(this.label3);
            this.panelControl4.Controls.Add(this.btnAvanzada);
            this.panelControl4.Controls.Add(this.btnGetOrders);
            this.panelControl4.Controls.Add(this.txtPassword);
            this.panelControl4.Controls.Add(this.numericKeyboard1);
            this.panelControl4.Controls.Add(this.label2);
            this.panelControl4.Controls.Add(this.cmbEsquemas);
            this.panelControl4.Controls.Add(this.btnCerrar);
            this.panelControl4.Controls.Add(this.btnFacturacion);
            resources.ApplyResources(this.panelControl4, "panelControl4");
            this.panelControl4.Name = "panelControl4";
            // 
            // btnSalir
            // 
            this.btnSalir.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSalir.Appearance.Options.UseFont = true;
            this.btnSalir.Appearance.Options.UseTextOptions = true;
            this.btnSalir.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnSalir.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnSalir.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnSalir, "btnSalir");
            this.btnSalir.Image = ((System.Drawing.Image)(resources.GetObject("btnSalir.Image")));
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Click += new System.EventHandler(this.btnSalir_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHelp.Appearance.Options.UseFont = true;
            this.btnHelp.Appearance.Options.UseTextOptions = true;
            this.btnHelp.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnHelp.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.btnHelp, "btnHelp");
            this.btnHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnHelp.Image")));
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Click += new System.EventHandler(this.btnAyuda_Click);
            // 
            // btnNotaCredito
            // 
            this.btnNotaCredito.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNotaCredito.Appearance.Options.UseFont = true;
            this.btnNotaCredito.Appearance.Options.UseTextOptions = true;
            this.btnNotaCredito.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnNotaCredito.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.btnNotaCredito, "btnNotaCredito");
            this.btnNotaCredito.Image = ((System.Drawing.Image)(resources.GetObject("btnNotaCredito.Image")));
            this.btnNotaCredito.Name = "btnNotaCredito";
            this.btnNotaCredito.Click += new System.EventHandler(this.btnNotaCredito_Click);
            // 
            // btnLogOff
            // 
            this.btnLogOff.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLogOff.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnLogOff.Appearance.Options.UseFont = true;
            this.btnLogOff.Appearance.Options.UseForeColor = true;
            this.btnLogOff.Appearance.Options.UseTextOptions = true;
            this.btnLogOff.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnLogOff.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.btnLogOff, "btnLogOff");
            this.btnLogOff.Image = ((System.Drawing.Image)(resources.GetObject("btnLogOff.Image")));
            this.btnLogOff.Name = "btnLogOff";
            this.btnLogOff.TabStop = false;
            this.btnLogOff.Click += new System.EventHandler(this.btnLogOff_Click);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Name = "label3";
            // 
            // btnAvanzada
            // 
            this.btnAvanzada.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.btnAvanzada.Appearance.Options.UseFont = true;
            this.btnAvanzada.Appearance.Options.UseTextOptions = true;
            this.btnAvanzada.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnAvanzada.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.btnAvanzada, "btnAvanzada");
            this.btnAvanzada.Image = ((System.Drawing.Image)(resources.GetObject("btnAvanzada.Image")));
            this.btnAvanzada.Name = "btnAvanzada";
            this.btnAvanzada.Click += new System.EventHandler(this.btnAvanzada_Click);
            // 
            // btnGetOrders
            // 
            this.btnGetOrders.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGetOrders.Appearance.Options.UseFont = true;
            this.btnGetOrders.Appearance.Options.UseTextOptions = true;
            this.btnGetOrders.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnGetOrders.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.btnGetOrders, "btnGetOrders");
            this.btnGetOrders.Image = ((System.Drawing.Image)(resources.GetObject("btnGetOrders.Image")));
            this.btnGetOrders.Name = "btnGetOrders";
            this.btnGetOrders.Click += new System.EventHandler(this.btnParametros_Click);
            // 
            // txtPassword
            // 
            resources.ApplyResources(this.txtPassword, "txtPassword");
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.Appearance.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPassword.Properties.Appearance.Options.UseFont = true;
            this.txtPassword.Properties.Mask.EditMask = resources.GetString("txtPassword.Properties.Mask.EditMask");
            this.txtPassword.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtPassword.Properties.Mask.MaskType")));
            this.txtPassword.Properties.PasswordChar = '*';
            this.txtPassword.EditValueChanged += new System.EventHandler(this.txtPassword_EditValueChanged);
            this.txtPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPassword_KeyDown);
            // 
            // numericKeyboard1
            // 
            resources.ApplyResources(this.numericKeyboard1, "numericKeyboard1");
            this.numericKeyboard1.Name = "numericKeyboard1";
            this.numericKeyboard1.TabStop = false;
            this.numericKeyboard1.Load += new System.EventHandler(this.numericKeyboard1_Load);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Name = "label2";
            // 
            // cmbEsquemas
            // 
            this.cmbEsquemas.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.dsConexiones, "ConexionDefault.Default", true));
            resources.ApplyResources(this.cmbEsquemas, "cmbEsquemas");
            this.cmbEsquemas.Name = "cmbEsquemas";
            this.cmbEsquemas.Properties.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbEsquemas.Properties.Appearance.Options.UseFont = true;
            this.cmbEsquemas.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbEsquemas.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Descripcion", "Descripción", 60, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.cmbEsquemas.Properties.DataSource = this.dsConexiones.Conexion;
            this.cmbEsquemas.Properties.DisplayMember = "Descripcion";
            this.cmbEsquemas.Properties.NullText = resources.GetString("cmbEsquemas.Properties.NullText");
            this.cmbEsquemas.Properties.ValueMember = "Nombre";
            this.cmbEsquemas.TabStop = false;
            // 
            // dsConexiones
            // 
            this.dsConexiones.DataSetName = "Conexiones";
            this.dsConexiones.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsConexiones.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // btnCerrar
            // 
            this.btnCerrar.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCerrar.Appearance.Options.UseFont = true;
            this.btnCerrar.Appearance.Options.UseTextOptions = true;
            this.btnCerrar.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnCerrar.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.btnCerrar, "btnCerrar");
            this.btnCerrar.Image = ((System.Drawing.Image)(resources.GetObject("btnCerrar.Image")));
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Click += new System.EventHandler(this.btnCerrar_Click);
            // 
            // btnFacturacion
            // 
            this.btnFacturacion.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFacturacion.Appearance.Options.UseFont = true;
            this.btnFacturacion.Appearance.Options.UseTextOptions = true;
            this.btnFacturacion.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnFacturacion.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.btnFacturacion, "btnFacturacion");
            this.btnFacturacion.Image = ((System.Drawing.Image)(resources.GetObject("btnFacturacion.Image")));
            this.btnFacturacion.Name = "btnFacturacion";
            this.btnFacturacion.Click += new System.EventHandler(this.btnFacturacion_Click);
            // 
            // panelControl5
            // 
            this.panelControl5.Controls.Add(this.lblVersion);
            this.panelControl5.Controls.Add(this.labelControl1);
            this.panelControl5.Controls.Add(this.txtversion);
            this.panelControl5.Controls.Add(this.linkLabel1);
            this.panelControl5.Controls.Add(this.label7);
            resources.ApplyResources(this.panelControl5, "panelControl5");
            this.panelControl5.Name = "panelControl5";
            this.panelControl5.Paint += new System.Windows.Forms.PaintEventHandler(this.panelControl5_Paint);
            // 
            // lblVersion
            // 
            resources.ApplyResources(this.lblVersion, "lblVersion");
            this.lblVersion.ForeColor = System.Drawing.Color.Green;
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Click += new System.EventHandler(this.lblVersion_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // txtversion
            // 
            resources.ApplyResources(this.txtversion, "txtversion");
            this.txtversion.Name = "txtversion";
            // 
            // linkLabel1
            // 
            resources.ApplyResources(this.linkLabel1, "linkLabel1");
            this.linkLabel1.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel1.CausesValidation = false;
            this.linkLabel1.LinkColor = System.Drawing.Color.Blue;
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.TabStop = true;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Name = "label7";
            this.label7.Click += new System.EventHandler(this.label7_Click);
            // 
            // barAndDockingController1
            // 
            this.barAndDockingController1.PropertiesBar.AllowLinkLighting = false;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Magenta;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            this.imageList1.Images.SetKeyName(3, "");
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Magenta;
            this.imageList2.Images.SetKeyName(0, "");
            this.imageList2.Images.SetKeyName(1, "");
            this.imageList2.Images.SetKeyName(2, "");
            this.imageList2.Images.SetKeyName(3, "");
            this.imageList2.Images.SetKeyName(4, "");
            // 
            // imageList3
            // 
            this.imageList3.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList3.ImageStream")));
            this.imageList3.TransparentColor = System.Drawing.Color.Magenta;
            this.imageList3.Images.SetKeyName(0, "");
            this.imageList3.Images.SetKeyName(1, "");
            this.imageList3.Images.SetKeyName(2, "");
            this.imageList3.Images.SetKeyName(3, "");
            this.imageList3.Images.SetKeyName(4, "");
            // 
            // cgRefCodes1
            // 
            this.cgRefCodes1.DataSetName = "CgRefCodes";
            this.cgRefCodes1.Locale = new System.Globalization.CultureInfo("es-GT");
            this.cgRefCodes1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // imageList4
            // 
            this.imageList4.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList4.ImageStream")));
            this.imageList4.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList4.Images.SetKeyName(0, "Button Refresh-01.png");
            this.imageList4.Images.SetKeyName(1, "Button Warning-01.png");
            // 
            // frmLogin
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelControl1);
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.Name = "frmLogin";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmLogin_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmLogin_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).EndInit();
            this.panelControl7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).EndInit();
            this.panelControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEsquemas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsConexiones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            this.panelControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cgRefCodes1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Empty handler for the lblVersion click wired in InitializeComponent.
        /// </summary>
        private void lblVersion_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Empty paint handler for panelControl5 wired in InitializeComponent; the panel is drawn
        /// only by its own control code.
        /// </summary>
        private void panelControl5_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Empty handler for the label7 click wired in InitializeComponent.
        /// </summary>
        private void label7_Click(object sender, EventArgs e)
        {

        }


  

    }
}
