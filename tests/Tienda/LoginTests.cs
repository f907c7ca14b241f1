/*
 * Drives the point-of-sale log-in screen against the prepared database. Each test creates its own
 * cashier rows, opens frmLogin through the Caja helpers inside Ui.Run and enters a password
 * through the screen's handlers. It then checks which forms opened and what CApp.usuario holds.
 * Ui.Run also gets a second delegate, which is called for every other form shown while the body
 * runs, so those forms are recorded or closed instead of blocking. Tests set or swap shared static
 * state (CApp.usuario, CApp.bll), so the class sits in the "CApp" xUnit collection, which keeps it
 * from running in parallel with the other tests there.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RallaTor.BLL;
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
        /// <summary>
        /// Eight upper-case hex characters from a fresh GUID, used as a suffix so the cashier names
        /// and passwords each test inserts do not collide with other tests' rows in the shared
        /// database.
        /// </summary>
        private readonly string id = Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
        /// <summary>
        /// A temporary directory per instance, with a trailing slash, handed to Caja.Preparar and
        /// removed recursively in Dispose. xUnit builds a new instance for every test, so every
        /// test gets its own directory.
        /// </summary>
        private readonly string log = Path.Combine(Path.GetTempPath(), "login-" + Guid.NewGuid().ToString("N")) + "/";
        /// <summary>
        /// The program class is found by name in frmLogin's assembly; only its public static
        /// Jornada property is read, through reflection.
        /// </summary>
        private static readonly Type Program = typeof(frmLogin).Assembly.GetType("RallaTor.Tienda.Program");

        public LoginTests()
        {
            // Runs once per test, before any form is opened; Dispose deletes the same directory
            // afterwards.
            Caja.Preparar(log);
        }

        public void Dispose()
        {
            Directory.Delete(log, true);
        }

        [Fact]
        public void LaClaveCorrectaEntraAlCajeroYAbreLaPantallaElegida()
        {
            // The test logs in with "clave" + id and then expects CApp.usuario to equal the user
            // name returned here.
            string cajero = Caja.Cajero(id);
            string visto = null;

            // Any form other than those the body handles counts as a failure: its type and caption
            // are kept in visto, which must stay null.
            Type abierta = Ui.Run(() =>
            {
                frmLogin login = Caja.Login("Precios");
                Caja.Entrar(login, "clave" + id);
                // Read before Caja.Cerrar, while the console is still among Application.OpenForms;
                // this gives null when no price console opened.
                Type pantalla = Application.OpenForms.OfType<frmPricesConsole>().FirstOrDefault()?.GetType();
                Caja.Cerrar();
                return pantalla;
            }, f => { visto = f.GetType().Name + ": " + f.Text; f.Close(); });

            Assert.Null(visto);
            Assert.Equal(cajero, CApp.usuario);
            Assert.Equal(typeof(frmPricesConsole), abierta);
        }

        [Fact]
        public void TrasSalirDeLaFacturacionElTecladoDeLaPantallaEntraConUnaClaveNumerica()
        {
            // A six-digit password made of digits only, so it can be typed on the numeric keypad.
            // Ticks % 900000 lies in 0..899999, so the sum lies in 100000..999999; a remainder of
            // 123456, for example, gives 223456.
            string clave = (100000 + DateTime.Now.Ticks % 900000).ToString();
            // The cashier N{id} is created directly: the password is stored as its SHA2-256 hash,
            // the user gets the RALLATOR_TIENDA module, and has an open shift (ESTADO 'A') on
            // register 1.
            Caja.Sql("INSERT INTO CG_USUARIOS (USUARIO, NOMBRE, PASSWORD) VALUES ('N" + id + "', 'Cajero', SHA2('" + clave + "', 256))");
            Caja.Sql("INSERT INTO CG_USUARIOS_X_MODULO (USUARIO, MODULO) VALUES ('N" + id + "', 'RALLATOR_TIENDA')");
            Caja.Sql("INSERT INTO TDA_JORNADAS (JORNADA, CAJA, USUARIO, ESTADO, FECHA_APERTURA, MONTO_APERTURA) VALUES (TDA_S_JORNADA.NEXTVAL, 1, 'N" + id + "', 'A', SYSDATE, 0)");

            string pasos = Ui.Run(() =>
            {
                frmLogin login = Caja.Login("Facturacion");
                Caja.Entrar(login, clave);
                frmMainPOS pos = Application.OpenForms.OfType<frmMainPOS>().Single();
                // Visibility is recorded at each stage: the POS is shown after log-in, hidden
                // after Escape while the log-in shows again, then shown again after the keypad
                // log-in.
                string vistos = pos.Visible + " ";
                Caja.Tecla(pos, Keys.Escape);
                vistos += pos.Visible + " " + login.Visible + " ";
                // F9 is pressed on the log-in before the keypad is used; the keypad's first child,
                // a panel of buttons, is reached through the private field numericKeyboard1.
                Caja.Tecla(login, Keys.F9);
                // The keypad's keys, as the cashier touches them: the digits, a wrong one taken back, Enter.
                TableLayoutPanel teclado = (TableLayoutPanel)Caja.Field<RallaTor.Utils.NumericKeyboard>(login, "numericKeyboard1").Controls[0];
                // For clave 223456 the presses are 2, 2, 3, 9, ←, 4, 5, 6, Enter, so the log-in
                // only succeeds if ← removes the stray 9. Single throws if a key's button is
                // missing or appears twice.
                foreach (string tecla in clave.Substring(0, 3).Select(c => c.ToString()).Concat(new[] { "9", "←" }).Concat(clave.Substring(3).Select(c => c.ToString())).Concat(new[] { "Enter" }))
                    teclado.Controls.OfType<DevExpress.XtraEditors.SimpleButton>().Single(b => b.Text == tecla).PerformClick();
                // pos is still the instance found before Escape, so True here means that same form
                // was shown again.
                vistos += pos.Visible + " " + CApp.usuario;
                Caja.Cerrar();
                return vistos;
            }, f => f.Close());

            Assert.Equal("True False True True N" + id, pasos);
        }

        [Fact]
        public void UnaClaveErradaLoDiceYBorraElCampo()
        {
            // A sentinel value, so the last assertion can show that a failed log-in leaves
            // CApp.usuario unchanged.
            CApp.usuario = "NADIE";
            string mensaje = null;

            string campo = Ui.Run(() =>
            {
                frmLogin login = Caja.Login("Precios");
                Caja.Entrar(login, "errada" + id);
                string texto = Caja.Field<DevExpress.XtraEditors.TextEdit>(login, "txtPassword").Text;
                Caja.Cerrar();
                return texto;
            }, f =>
            {
                // A dlgMessageBox has its text recorded and its Aceptar clicked; any other form is
                // recorded by its type name and closed.
                dlgMessageBox box = f as dlgMessageBox;
                mensaje = box?.Message.Text ?? f.GetType().Name;
                if (box != null) box.btnAceptar.PerformClick(); else f.Close();
            });

            Assert.Equal("Usuario no válido!", mensaje);
            // The password field is read through its private field txtPassword after the error,
            // and it must be empty.
            Assert.True(string.IsNullOrEmpty(campo));
            Assert.Equal("NADIE", CApp.usuario);
        }

        [Fact]
        public void LaJornadaEsLaAbiertaDelCajeroEnSuCaja()
        {
            CApp.usuario = Caja.Cajero(id);
            // The assertions below rely on Jornada being read afresh on every GetValue: null at
            // first, the inserted number while the shift is open, and null again once it is
            // closed.
            PropertyInfo jornada = Program.GetProperty("Jornada", BindingFlags.Public | BindingFlags.Static);

            Assert.Null(jornada.GetValue(null));

            // A shift number in 900000000..989999999; a remainder of 1234567, for example, gives
            // 901234567. It is compared as a decimal, which is the type the property is expected
            // to return.
            long numero = 900000000L + DateTime.Now.Ticks % 90000000L;
            Caja.Sql("INSERT INTO TDA_JORNADAS (JORNADA, CAJA, USUARIO, ESTADO, FECHA_APERTURA) VALUES (" + numero + ", 1, '" + CApp.usuario + "', 'A', SYSDATE)");
            Assert.Equal((decimal)numero, jornada.GetValue(null));

            // Closing the shift ('C') must make Jornada null again, so only an open shift counts.
            Caja.Sql("UPDATE TDA_JORNADAS SET ESTADO = 'C' WHERE JORNADA = " + numero);
            Assert.Null(jornada.GetValue(null));
        }

        /// <summary>A business layer whose server date (the query "fecha" of module General) is tomorrow's.</summary>
        private class ServidorDeManana : BLLServer
        {
            public ServidorDeManana()
            {
                // Loads module General on connection Oracle.POS, then rewrites that module's
                // "fecha" query to return the next day. The module is found in loadModules under
                // the module name joined to the connection name.
                DefaultConnName = "Oracle.POS";
                LoadModules("General", DefaultConnName);
                IDAL general = (IDAL)((ModuleDef)loadModules["General" + DefaultConnName]).module;
                general.QueryMap["fecha"] = "SELECT ADDDATE(SYSDATE, 1) FROM DUAL";
            }
        }

        [Fact]
        public void UnaFechaDelServidorDistintaNoDejaEntrar()
        {
            Caja.Cajero(id);
            BLLServer bll = CApp.bll;
            // The shared business layer is swapped for this test only; the finally block puts the
            // original back even when the run or an assertion fails.
            CApp.bll = new ServidorDeManana();
            string mensaje = null;
            try
            {
                Type abierta = Ui.Run(() =>
                {
                    // The refusal ends the program (Application.Exit): a form that refuses to close cancels that,
                    // so that the test process's message loops go on.
                    Form otro = new Form { ShowInTaskbar = false };
                    FormClosingEventHandler quedarse = (s, e) => e.Cancel = true;
                    otro.FormClosing += quedarse;
                    otro.Show();
                    frmLogin login = Caja.Login("Precios");
                    Caja.Entrar(login, "clave" + id);
                    Type pantalla = Application.OpenForms.OfType<frmPricesConsole>().FirstOrDefault()?.GetType();
                    // The cancelling handler is removed before Dispose, so this form does not stay
                    // open for later tests.
                    otro.FormClosing -= quedarse;
                    otro.Dispose();
                    Caja.Cerrar();
                    return pantalla;
                }, f =>
                {
                    dlgMessageBox box = f as dlgMessageBox;
                    mensaje = box?.Message.Text ?? f.GetType().Name;
                    if (box != null) box.btnAceptar.PerformClick(); else f.Close();
                });
                // No price console may open when the dates differ.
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
