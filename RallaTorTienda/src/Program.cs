/*
 * Starts the store point of sale and holds the state its forms share. Main installs the exception
 * handler and the business layer, then reads the install path and the PIN pad port from the user's
 * registry key. It sets the module identity and runs the log-in form as the main form, with an
 * idle handler that returns the keys to it. Caja reads the register number once and caches it;
 * Jornada asks for the open shift on every read. GetOrder reuses the billing window kept in the
 * log-in's htDesktops, and CloseWindow hides a window and shows the log-in again.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Threading;

using RallaTor.Tienda.MainForms;
using DevExpress.XtraEditors;

using RallaTor.GUI;
using RallaTor.BLL;
using RallaTor.Authorizer;
using RallaTor.Controls;
using RallaTor.PinPad;
using System.IO;
using Microsoft.Win32;
using System.Security.AccessControl;
using System.Security.Principal;
using DevExpress.XtraVerticalGrid;
using RallaTor.Utils;
using DevExpress.XtraVerticalGrid.Rows;
using System.Windows.Forms.Design;

namespace RallaTor.Tienda
{
    static class Program
    {
        public static frmMainPOS FrmMainPos;
        public static frmLogin FrmLogin;
        public static string MAFD;
        public static string FOVC;
        public static string FOEI;
        #region "Regexs"
        public static string regexDefault;
        public static string regexNit;
        public static string regexDireccion;
        public static string regexTelefono;
        public static string regexEmail;
        public static string regexTarjeta;
        public static string regexCheque;


        #endregion

        public static string opcion;
        public static string exonerado;
        public static DateTime fecha;
        public static DataSet prueba;

        private static decimal? caja;
        /// <summary>
        /// Reads the registry once and caches the result, with 1 as the default when the Caja value
        /// is absent. If the text comes back empty, the field stays null and the next read tries
        /// again.
        /// </summary>
        public static decimal? Caja
        {
            get
            {
                if (!caja.HasValue)
                {
                    RegistryKey key = Registry.CurrentUser;
                    key = key.OpenSubKey("Software\\Telbefen\\POS Retail 8.0.0", true);

                    string id = Helpers.ObjToStr(key.GetValue("Caja", 1));
                    if (id != string.Empty)
                        caja = Convert.ToDecimal(id);
                }
                return caja;
            }
        }

        /// <summary>
        /// GetType() must match exactly, so classes derived from EditorRow or MultiEditorRow are
        /// left alone, as are rows of any other type.
        /// </summary>
        public static void ClearVerticalGrid(VGridControl vg)
        {
            foreach (BaseRow brow in vg.Rows)
            {
                if (brow.GetType() == typeof(EditorRow))                    
                    brow.Properties.Value = null;
                
                else if (brow.GetType() == typeof(MultiEditorRow))
                {
                    MultiEditorRow mrow = brow as MultiEditorRow;
                    for (int i = 0; i < mrow.PropertiesCollection.Count; i++)
                    {
                        mrow.PropertiesCollection[i].Value = null;                        
                    }
                }
            }
        }

        private static decimal? jornada;
        /// <summary>
        /// Runs the query on every read, so the backing field always holds the latest answer. The
        /// result is null when the user lacks the Payments access, when there is no Caja, or when
        /// the query returns nothing. A VJSC parameter of S or s picks GetOpenPosSCaja over
        /// GetOpenPos.
        /// </summary>
        public static decimal? Jornada
        {
            get
            {
                if (CApp.GetAccess(CApp.ModulePrefix + "Payments") && Caja.HasValue)
                {
                    QueryParams qp = new QueryParams();
                    qp.AddReplaceParam("USUARIO", CApp.usuario);
                    qp.AddReplaceParam("CAJA", Caja.ToString());

                    string tipoJornada = Helpers.ObjToStr(CApp.GetParam("VJSC"));
                    object o;
                    if (tipoJornada == "S" || tipoJornada == "s")
                    {
                        o = CApp.bll.GetSingleValue("GetOpenPosSCaja", qp, "PDV");
                    }
                    else
                    {
                        o = CApp.bll.GetSingleValue("GetOpenPos", qp, "PDV");
                    }
                    if (o != null)
                        jornada = Convert.ToDecimal(o);
                    else
                        jornada = null;
                }
                else jornada = null;

                return jornada;
            }
        }

        /// <summary>
        /// Only clears the backing field; the next read of Jornada queries again either way.
        /// </summary>
        public static void CerrarJornada()
        {
            jornada = null;
        }
            

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Registered before any form runs, so exceptions on the UI thread reach this handler.
            CustomExceptionHandler eh = new CustomExceptionHandler();
            Application.ThreadException += new ThreadExceptionEventHandler(eh.OnThreadException);

            // Must come first, because Caja, Jornada and the forms all call CApp.bll.
            CApp.bll = new BLLServer();

            RegistryKey key = Registry.CurrentUser;
            key = key.OpenSubKey("Software\\Telbefen\\POS Retail 8.0.0", true);

            CApp.ExeDir = key.GetValue("Path", Application.StartupPath + @"\").ToString();
            // An empty Path value also falls back to the startup folder, with a trailing
            // backslash.
            CApp.ExeDir = CApp.ExeDir == "" ? (Application.StartupPath + @"\") : CApp.ExeDir;
            // The serial port of the RapiBAC PIN pad (FrmRapibac's card reader).
            CApp.vLectorBac = key.GetValue("LectorBac", "").ToString();
            // The log is rooted at ExeDir, so it has to follow the path lookup.
            CApp.EventLog = new LLEventLog(CApp.ExeDir);
            CApp.SolutionModule = "RALLATOR_TIENDA";
            CApp.CreateModules = true;
            CApp.ModulePrefix = "TDA_";
           
            frmLogin frm1 = new frmLogin();
            FrmLogin = frm1;

            CApp.InitSkinsDesigners();
            Application.Idle += new EventHandler(LoginTakesKeysBack);
            Application.Run(FrmLogin);

        }

        /// <summary>
        /// The first call builds frmMainPOS, passes it the document and type, and stores it under
        /// Facturacion. Later calls hand the same pair to the stored window and show it again.
        /// </summary>
        internal static void GetOrder(decimal pDocument, string pType)
        {
            object[] parameters = new object[] { pDocument, pType };
            CApp.MainForm = null;
            
            CApp.MainForm = Program.FrmLogin.htDesktops["Facturacion"] as Form;
            if (CApp.MainForm == null)
            {
                frmMainPOS fm = new frmMainPOS();
                fm.Init(parameters);
                fm.Show();
                FrmLogin.htDesktops.Add("Facturacion", fm);
                CApp.MainForm = fm;
            }
            else
            {
                ((frmMainPOS)CApp.MainForm).GetOrder(parameters);
                CApp.MainForm.Show();
            }
        }

        public static void CloseWindow(Form wdw)
        {
            // Hiding rather than closing keeps the instance so it can be shown again.
            wdw.Hide();
            FrmLogin.ShowInTaskbar = true;
            FrmLogin.Show();
            // A log-in left shown behind the screen takes the keys back (Mono leaves them with the hidden screen).
            FrmLogin.Activate();
        }

        /// <summary>
        /// Under Mono with no window manager nothing gives the keys back to the log-in when a window shown over it
        /// closes: when the log-in is the only window shown and none of its controls has the focus, it takes them.
        /// </summary>
        private static void LoginTakesKeysBack(object sender, EventArgs e)
        {
            // Any other visible open form means the keys belong elsewhere, so the handler leaves
            // them.
            foreach (Form form in Application.OpenForms)
                if (form != FrmLogin && form.Visible)
                    return;
            // The focus goes back to the last active control, which needs one to exist.
            if (FrmLogin.Visible && !FrmLogin.ContainsFocus && FrmLogin.ActiveControl != null)
                FrmLogin.ActiveControl.Focus();
        }
    }
}
