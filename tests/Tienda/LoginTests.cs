using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RallaTor.BLL;
using RallaTor.Controls;
using RallaTor.DAL;
using RallaTor.GUI;
using RallaTor.GUI.Dialogs.MessageBoxes;
using RallaTor.Tienda.MainForms;
using RallaTor.Tienda.MainForms.Forms;
using Tests.SolveRo;
using Xunit;

namespace Tests.Tienda
{
    /// <summary>
    /// The start of the point-of-sale program as Program.Main sets it up, and its log-in screen driven through
    /// its own handlers (the password's Enter), against the MariaDB that tests/run.sh prepares with the
    /// registry values of db/registry.sh (register 1, connection Oracle.POS). Each test makes its cashier.
    /// </summary>
    [Collection("CApp")]
    public class LoginTests : IDisposable
    {
        private readonly string id = Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
        private readonly string log = Path.Combine(Path.GetTempPath(), "login-" + Guid.NewGuid().ToString("N")) + "/";
        private static readonly Type Program = typeof(frmLogin).Assembly.GetType("RallaTor.Tienda.Program");

        public LoginTests()
        {
            Directory.CreateDirectory(log);
            CApp.ExeDir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/";
            CApp.EventLog = new LLEventLog(log);
            CApp.SolutionModule = "RALLATOR_TIENDA";
            CApp.CreateModules = true;
            CApp.ModulePrefix = "TDA_";
            CApp.MainForm = null;
            CApp.bll.DefaultConnName = "Oracle.POS";
        }

        public void Dispose()
        {
            Directory.Delete(log, true);
        }

        private static object Sql(string sql)
        {
            IDAL module = new RallaTor.DAL.Oracle.PDV.PDV();
            Assert.True(module.Connect("Oracle.POS"));
            return sql.StartsWith("SELECT") ? module.ExecuteScalar(sql) : module.ExecuteNonQuery(sql);
        }

        /// <summary>A cashier who holds the program's solution module, and so every module under it.</summary>
        private string Cajero()
        {
            Sql("INSERT INTO CG_USUARIOS (USUARIO, NOMBRE, PASSWORD) VALUES ('L" + id + "', 'Cajero', SHA2('clave" + id + "', 256))");
            Sql("INSERT INTO CG_USUARIOS_X_MODULO (USUARIO, MODULO) VALUES ('L" + id + "', 'RALLATOR_TIENDA')");
            return "L" + id;
        }

        private static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>Types the password into the log-in screen and presses Enter, as the cashier does.</summary>
        private static void Entrar(frmLogin login, string password)
        {
            Field<DevExpress.XtraEditors.TextEdit>(login, "txtPassword").Text = password;
            login.GetType().GetMethod("txtPassword_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(login, new object[] { null, new KeyEventArgs(Keys.Return) });
        }

        private static frmLogin Login(string boton)
        {
            frmLogin login = new frmLogin();
            login.Show();
            login.ButtonPressed = boton;
            return login;
        }

        private static void Cerrar()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                f.Dispose();
        }

        [Fact]
        public void LaClaveCorrectaEntraAlCajeroYAbreLaPantallaElegida()
        {
            string cajero = Cajero();
            string visto = null;

            Type abierta = Ui.Run(() =>
            {
                frmLogin login = Login("Precios");
                Entrar(login, "clave" + id);
                Type pantalla = Application.OpenForms.OfType<frmPricesConsole>().FirstOrDefault()?.GetType();
                Cerrar();
                return pantalla;
            }, f => { visto = f.GetType().Name + ": " + f.Text; f.Close(); });

            Assert.Null(visto);
            Assert.Equal(cajero, CApp.usuario);
            Assert.Equal(typeof(frmPricesConsole), abierta);
        }

        [Fact]
        public void UnaClaveErradaLoDiceYBorraElCampo()
        {
            CApp.usuario = "NADIE";
            string mensaje = null;

            string campo = Ui.Run(() =>
            {
                frmLogin login = Login("Precios");
                Entrar(login, "errada" + id);
                string texto = Field<DevExpress.XtraEditors.TextEdit>(login, "txtPassword").Text;
                Cerrar();
                return texto;
            }, f =>
            {
                dlgMessageBox box = f as dlgMessageBox;
                mensaje = box?.Message.Text ?? f.GetType().Name;
                if (box != null) box.btnAceptar.PerformClick(); else f.Close();
            });

            Assert.Equal("Usuario no válido!", mensaje);
            Assert.True(string.IsNullOrEmpty(campo));
            Assert.Equal("NADIE", CApp.usuario);
        }

        [Fact]
        public void LaJornadaEsLaAbiertaDelCajeroEnSuCaja()
        {
            CApp.usuario = Cajero();
            PropertyInfo jornada = Program.GetProperty("Jornada", BindingFlags.Public | BindingFlags.Static);

            Assert.Null(jornada.GetValue(null));

            long numero = 900000000L + DateTime.Now.Ticks % 90000000L;
            Sql("INSERT INTO TDA_JORNADAS (JORNADA, CAJA, USUARIO, ESTADO, FECHA_APERTURA) VALUES (" + numero + ", 1, '" + CApp.usuario + "', 'A', SYSDATE)");
            Assert.Equal((decimal)numero, jornada.GetValue(null));

            Sql("UPDATE TDA_JORNADAS SET ESTADO = 'C' WHERE JORNADA = " + numero);
            Assert.Null(jornada.GetValue(null));
        }

        /// <summary>A business layer whose server date (the query "fecha" of module General) is tomorrow's.</summary>
        private class ServidorDeManana : BLLServer
        {
            public ServidorDeManana()
            {
                DefaultConnName = "Oracle.POS";
                LoadModules("General", DefaultConnName);
                IDAL general = (IDAL)((ModuleDef)loadModules["General" + DefaultConnName]).module;
                general.QueryMap["fecha"] = "SELECT ADDDATE(SYSDATE, 1) FROM DUAL";
            }
        }

        [Fact]
        public void UnaFechaDelServidorDistintaNoDejaEntrar()
        {
            Cajero();
            BLLServer bll = CApp.bll;
            CApp.bll = new ServidorDeManana();
            string mensaje = null;
            try
            {
                Type abierta = Ui.Run(() =>
                {
                    frmLogin login = Login("Precios");
                    Entrar(login, "clave" + id);
                    Type pantalla = Application.OpenForms.OfType<frmPricesConsole>().FirstOrDefault()?.GetType();
                    Cerrar();
                    return pantalla;
                }, f =>
                {
                    dlgMessageBox box = f as dlgMessageBox;
                    mensaje = box?.Message.Text ?? f.GetType().Name;
                    if (box != null) box.btnAceptar.PerformClick(); else f.Close();
                });
                Assert.Null(abierta);
            }
            finally
            {
                CApp.bll = bll;
            }

            Assert.Equal("La Fecha de esta Caja es diferente a la del Servidor", mensaje);
        }
    }
}
