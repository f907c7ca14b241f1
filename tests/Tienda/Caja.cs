using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RallaTor.Controls;
using RallaTor.DAL;
using RallaTor.GUI;
using RallaTor.Tienda.MainForms;
using RallaTor.Tienda.MainForms.Controls;
using RallaTor.Tienda.MainForms.Forms;
using Xunit;

namespace Tests.Tienda
{
    /// <summary>
    /// The point-of-sale program as Program.Main sets it up (CApp, the register of db/registry.sh), its cashiers
    /// and its screens driven through their own handlers: the log-in's Enter, a form's KeyDown. The calls that
    /// show a screen run on the UI thread of Tests.SolveRo.Ui.
    /// </summary>
    internal static class Caja
    {
        public static void Preparar(string log)
        {
            System.IO.Directory.CreateDirectory(log);
            CApp.ExeDir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/";
            CApp.EventLog = new LLEventLog(log);
            CApp.SolutionModule = "RALLATOR_TIENDA";
            CApp.CreateModules = true;
            CApp.ModulePrefix = "TDA_";
            CApp.MainForm = null;
            CApp.bll.DefaultConnName = "Oracle.POS";
        }

        public static object Sql(string sql)
        {
            IDAL module = new RallaTor.DAL.Oracle.PDV.PDV();
            Assert.True(module.Connect("Oracle.POS"));
            return sql.StartsWith("SELECT") ? module.ExecuteScalar(sql) : module.ExecuteNonQuery(sql);
        }

        /// <summary>A cashier L{id} (password clave{id}) who holds the program's solution module, and so every module under it.</summary>
        public static string Cajero(string id)
        {
            Sql("INSERT INTO CG_USUARIOS (USUARIO, NOMBRE, PASSWORD) VALUES ('L" + id + "', 'Cajero', SHA2('clave" + id + "', 256))");
            Sql("INSERT INTO CG_USUARIOS_X_MODULO (USUARIO, MODULO) VALUES ('L" + id + "', 'RALLATOR_TIENDA')");
            return "L" + id;
        }

        public static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(form);
        }

        /// <summary>Types the password into the log-in screen and presses Enter, as the cashier does.</summary>
        public static void Entrar(frmLogin login, string password)
        {
            Field<DevExpress.XtraEditors.TextEdit>(login, "txtPassword").Text = password;
            login.GetType().GetMethod("txtPassword_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(login, new object[] { null, new KeyEventArgs(Keys.Return) });
        }

        /// <summary>The log-in screen with this option chosen, kept as Program.Main keeps it (Program.FrmLogin).</summary>
        public static frmLogin Login(string boton)
        {
            frmLogin login = new frmLogin();
            typeof(frmLogin).Assembly.GetType("RallaTor.Tienda.Program").GetField("FrmLogin").SetValue(null, login);
            login.Show();
            login.ButtonPressed = boton;
            return login;
        }

        /// <summary>
        /// The billing screen of cashier L{id} with a shift open on register 1: the log-in with Facturación chosen.
        /// </summary>
        public static frmMainPOS Facturacion(string id)
        {
            long jornada = Convert.ToInt64(Sql("SELECT TDA_S_JORNADA.NEXTVAL FROM DUAL"));
            Sql("INSERT INTO TDA_JORNADAS (JORNADA, CAJA, USUARIO, ESTADO, FECHA_APERTURA, MONTO_APERTURA) VALUES (" + jornada + ", 1, 'L" + id + "', 'A', SYSDATE, 0)");
            Entrar(Login("Facturacion"), "clave" + id);
            return Application.OpenForms.OfType<frmMainPOS>().Single();
        }

        /// <summary>
        /// Types into the screen's own editor that a repository item made (a vertical grid's cell) and presses Enter
        /// in it, through the editor's own key handling, as the cashier's keyboard does.
        /// </summary>
        public static void Teclear(Control pantalla, DevExpress.XtraEditors.Repository.RepositoryItem edicion, string texto)
        {
            Func<Control, Control[]> todos = null;
            todos = c => c.Controls.Cast<Control>().SelectMany(h => new[] { h }.Concat(todos(h))).ToArray();
            TextBox caja = todos(pantalla).OfType<DevExpress.XtraEditors.TextEdit>().Where(t => t.Properties == edicion)
                .Select(t => t.Controls.OfType<TextBox>().First()).Single();
            caja.Text = texto;
            Message tecla = Message.Create(caja.Handle, 0x100, (IntPtr)Keys.Return, IntPtr.Zero);  // WM_KEYDOWN
            caja.WindowTarget.OnMessage(ref tecla);
        }

        /// <summary>
        /// Runs the steps with imprimir.bat where the program starts it, beside itself (Application.StartupPath):
        /// under the test runner that is beside the runner, where the one the build ships is put for as long as
        /// the steps run.
        /// </summary>
        public static void ConImprimirBat(Action pasos)
        {
            string bat = Path.Combine(Application.StartupPath, "imprimir.bat");
            bool puesto = !File.Exists(bat);
            if (puesto)
                System.Diagnostics.Process.Start("ln", "-s \"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "imprimir.bat") + "\" \"" + bat + "\"").WaitForExit();
            try { pasos(); }
            finally { if (puesto) File.Delete(bat); }
        }

        /// <summary>Scans a product's code into the order, as the scanner's Enter does.</summary>
        public static void Escanear(frmMainPOS pos, string codigo)
        {
            pos.pos.ctlAddSkus1.txtSku.Text = codigo;
            pos.pos.ctlAddSkus1.txtSku_KeyPress(null, new KeyPressEventArgs((char)Keys.Enter));
        }

        /// <summary>The tender control that a key opened in the payment panel.</summary>
        public static T Panel<T>(frmPayments f) where T : Control
        {
            return Field<DevExpress.XtraEditors.PanelControl>(f, "panelControl3").Controls.OfType<T>().Single();
        }

        /// <summary>Types an amount in the cash control's amount row and presses Enter.</summary>
        public static void Efectivo(frmPayments f, decimal monto)
        {
            Tecla(f, Keys.F3);
            ctlCash efectivo = Panel<ctlCash>(f);
            Teclear(efectivo, efectivo.rowMONTO.Properties.RowEdit, monto.ToString(CultureInfo.CurrentCulture));
        }

        /// <summary>Presses a key on a form, through the form's own KeyDown handler.</summary>
        public static void Tecla(Form form, Keys key)
        {
            form.GetType().GetMethod(form.GetType().Name + "_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public)
                .Invoke(form, new object[] { form, new KeyEventArgs(key) });
        }

        /// <summary>
        /// Closes the program's forms (the UI thread is shared with the tests of other libraries) but CApp's one
        /// message box, which CApp keeps for every message.
        /// </summary>
        public static void Cerrar()
        {
            CApp.MainForm = null;
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Assembly == typeof(frmLogin).Assembly && f != CApp.messageBoxForm).ToArray())
                f.Dispose();
        }
    }
}

namespace Tests.Tienda
{
    /// <summary>
    /// The tests that set CApp's static state run one at a time, and alone: the log-in may end the application's
    /// message loops (Application.Exit), which closes every open form of the process.
    /// </summary>
    [CollectionDefinition("CApp", DisableParallelization = true)]
    public class CAppCollection
    {
    }
}
