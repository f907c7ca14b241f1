/*
 * Points CApp's static settings at a temporary folder and at the test database, then calls the
 * framework as the screens do: access checks with their password and message dialogs, parameters,
 * phrase translation, single-instance forms and the unhandled-error handler. Every dialog that
 * appears goes to a lambda. That lambda either answers it by filling fields and clicking its
 * buttons, or records it as unexpected and closes it, so a test fails instead of hanging. CApp is
 * static and shared, so the constructor resets it before every test, and the "CApp" collection
 * keeps these tests from running at the same time. Database rows are made through direct SQL with
 * keys built from a per-test id.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using RallaTor.Controls;
using RallaTor.DAL;
using RallaTor.GUI;
using RallaTor.GUI.Dialogs;
using RallaTor.GUI.Dialogs.MessageBoxes;
using RallaTor.GUI.FormBases;
using Tests.SolveRo;
using Xunit;

namespace Tests.GUI
{
    /// <summary>
    /// The frame of the screens (CApp, Idioma, CustomExceptionHandler, the dialogs) as the program uses it,
    /// against the MariaDB that tests/run.sh prepares. Each test makes its own users, modules and phrases;
    /// the dialogs are answered on the UI thread as a user would.
    /// </summary>
    [Collection("CApp")]
    public class FrameworkTests : IDisposable
    {
        private readonly string id = Guid.NewGuid().ToString("N").Substring(0, 10).ToUpper();
        /// <summary>
        /// The trailing "/" matters because CApp.ExeDir is joined to file names by plain
        /// concatenation, for example ExeDir + language + ".xml" in the Idioma test.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "gui-" + Guid.NewGuid().ToString("N")) + "/";

        /// <summary>
        /// Sets every CApp field the tests depend on, so a change one test makes, such as
        /// CreateModules or idioma, does not carry over to the next.
        /// </summary>
        public FrameworkTests()
        {
            Directory.CreateDirectory(dir);
            CApp.ExeDir = dir;
            CApp.idioma = "es";
            CApp.ModulePrefix = "POS-";
            CApp.SolutionModule = "SOLUCION";
            CApp.CreateModules = false;
            CApp.bll.DefaultConnName = "Oracle.POS";
        }

        public void Dispose()
        {
            // Removes the folder along with the event log and language file written into it.
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Anything starting with "SELECT" gives its scalar, and anything else gives its
        /// affected-row count. Each call connects a new General module.
        /// </summary>
        private static object Sql(string sql)
        {
            IDAL module = new RallaTor.DAL.Oracle.General.General();
            Assert.True(module.Connect("Oracle.POS"));
            return sql.StartsWith("SELECT") ? module.ExecuteScalar(sql) : module.ExecuteNonQuery(sql);
        }

        private static void AddUser(string user, string password, string module)
        {
            // The password is stored as its SHA-256 hash in the database, as the access check
            // expects. A null module leaves the user without any grant.
            Sql("INSERT INTO CG_USUARIOS (USUARIO, NOMBRE, PASSWORD) VALUES ('" + user + "', 'Prueba', SHA2('" + password + "', 256))");
            if (module != null)
                Sql("INSERT INTO CG_USUARIOS_X_MODULO (USUARIO, MODULO) VALUES ('" + user + "', '" + module + "')");
        }

        /// <summary>Closes a dialog that the test did not expect, so that the test fails instead of waiting.</summary>
        private static void Unexpected(Form form, ref string seen)
        {
            // Records the dialog's type and caption so that Assert.Null(seen) can report which
            // dialog appeared.
            seen = form.GetType().Name + ": " + form.Text;
            form.Close();
        }

        [Fact]
        public void ValidateAccessGrantsAUserWithTheModuleAndCreatesAMissingOne()
        {
            // The grant names POS-A plus id, which is the prefix POS- followed by the name passed
            // to ValidateAccess. This is how the prefixed module is matched.
            AddUser("U" + id, "clave", "POS-A" + id);
            Sql("INSERT INTO CG_MODULOS (MODULO, PADRE, DESCRIPCION) VALUES ('POS-A" + id + "', 'SOLUCION', 'Prueba')");
            string seen = null;

            // CApp.usuario is set again before each call, so every check starts from the same
            // user.
            CApp.usuario = "U" + id;
            Assert.True(Ui.Run(() => CApp.ValidateAccess("A" + id, "Prueba"), f => Unexpected(f, ref seen)));

            // A module that is not there yet: without CreateModules anyone may open it.
            CApp.usuario = "U" + id;
            Assert.True(Ui.Run(() => CApp.ValidateAccess("B" + id, "Prueba " + id), f => Unexpected(f, ref seen)));
            // Access was granted, yet no row was written, because CreateModules is off.
            Assert.Equal(0L, Convert.ToInt64(Sql("SELECT COUNT(1) FROM CG_MODULOS WHERE MODULO = 'POS-B" + id + "'")));

            // With CreateModules it is made under the solution's module, which the user holds.
            CApp.CreateModules = true;
            // The new module's parent comes from SolutionModule, as the PADRE and DESCRIPCION
            // checks below confirm.
            CApp.SolutionModule = "POS-A" + id;
            CApp.usuario = "U" + id;
            Assert.True(Ui.Run(() => CApp.ValidateAccess("B" + id, "Prueba " + id), f => Unexpected(f, ref seen)));

            Assert.Null(seen);
            Assert.Equal("POS-A" + id, Sql("SELECT PADRE FROM CG_MODULOS WHERE MODULO = 'POS-B" + id + "'"));
            Assert.Equal("Prueba " + id, Sql("SELECT DESCRIPCION FROM CG_MODULOS WHERE MODULO = 'POS-B" + id + "'"));
        }

        [Fact]
        public void ValidateAccessAsksASupervisorForAUserWithoutTheModule()
        {
            string module = "POS-" + id;
            Sql("INSERT INTO CG_MODULOS (MODULO, PADRE, DESCRIPCION) VALUES ('" + module + "', 'SOLUCION', 'Prueba')");
            AddUser("U" + id, "usuario" + id, null);
            AddUser("S" + id, "super" + id, module);
            string seen = null;

            // The user's own password does not open the module: the dialog asks again until it is cancelled.
            int attempts = 0;
            CApp.usuario = "U" + id;
            Assert.False(Ui.Run(() => CApp.ValidateAccess(id, "Prueba"), f =>
            {
                frmPassword dialog = f as frmPassword;
                if (dialog == null) { Unexpected(f, ref seen); return; }
                // attempts++ compares the old value, so the first dialog gets the user's own
                // password and attempts becomes 1, which makes the line below click Aceptar. The
                // second dialog gets an empty text with attempts at 2, which clicks Cancelar.
                dialog.textEdit1.Text = attempts++ == 0 ? "usuario" + id : "";
                (attempts == 1 ? dialog.btnAceptar : dialog.btnCancelar).PerformClick();
            }));
            // A count of 2 shows the wrong password brought the dialog back once before the cancel
            // ended it.
            Assert.Equal(2, attempts);

            // A supervisor's password does, and CApp keeps who authorized.
            CApp.usuario = "U" + id;
            Assert.True(Ui.Run(() => CApp.ValidateAccess(id, "Prueba"), f =>
            {
                frmPassword dialog = f as frmPassword;
                if (dialog == null) { Unexpected(f, ref seen); return; }
                dialog.textEdit1.Text = "super" + id;
                dialog.btnAceptar.PerformClick();
            }));
            // CApp.Sup holds the supervisor whose password opened the module.
            Assert.Equal("S" + id, CApp.Sup);

            // Restricted access asks nobody: it tells the user and refuses.
            string message = null;
            CApp.usuario = "U" + id;
            // The third argument, true, asks for restricted access: a message box instead of the
            // password dialog.
            Assert.False(Ui.Run(() => CApp.ValidateAccess(id, "Prueba", true), f =>
            {
                dlgMessageBox box = f as dlgMessageBox;
                if (box == null) { Unexpected(f, ref seen); return; }
                message = box.Message.Text;
                box.btnAceptar.PerformClick();
            }));
            Assert.Equal("El usuario no tiene acceso a esta opción", message);
            Assert.Null(seen);
        }

        [Fact]
        public void SetParamChangesWhatGetParamReads()
        {
            Sql("INSERT INTO CG_PARAMETERS (PARAMETRO, VALOR) VALUES ('" + id + "', 'antes')");

            CApp.SetParam(id, "despues");

            Assert.Equal("despues", CApp.GetParam(id));
        }

        [Fact]
        public void IdiomaRecordsAMissingPhraseAndTranslatesItOnceItIsTranslated()
        {
            // A new language, named "l" plus the id, so no earlier translation can exist for it.
            string language = "l" + id.ToLower();
            // Ticks modulo 10^12 give the language's numeric code. The same code is used as IDIOMA
            // in the translations and as the argument to exportarXML.
            long code = DateTime.Now.Ticks % 1000000000000L;
            Sql("INSERT INTO sfa_idiomas (IDIOMA, NOMBRE) VALUES (" + code + ", '" + language + "')");
            string phrase = "Frase " + id;
            CApp.idioma = language;
            string seen = null;

            // No translation yet: the caption stays, and the phrase waits in the dictionary for one.
            string caption = Ui.Run(() => Translate(phrase), f => Unexpected(f, ref seen));
            // The caption is returned untranslated.
            Assert.Equal(phrase, caption);
            object phraseId = Sql("SELECT ID FROM sfa_diccionario WHERE FRASE = '" + phrase + "'");
            // Translating the unknown phrase recorded it in sfa_diccionario and left a row for
            // this language with a NULL TRADUCCION.
            Assert.Equal(1L, Convert.ToInt64(Sql("SELECT COUNT(1) FROM sfa_traducciones WHERE ID = " + phraseId + " AND IDIOMA = " + code + " AND TRADUCCION IS NULL")));

            // A translator fills it in; the dictionary is exported to the language's file, which Idioma reads.
            Sql("UPDATE sfa_traducciones SET TRADUCCION = 'Phrase " + id + "' WHERE ID = " + phraseId + " AND IDIOMA = " + code);
            // The lambda returns 0 only because the call needs a result. The export is written to
            // ExeDir as the language's file, which the next translation reads.
            Ui.Run(() => { new Idioma(language).exportarXML(code.ToString()).WriteXml(CApp.ExeDir + language + ".xml"); return 0; }, f => Unexpected(f, ref seen));

            Assert.Equal("Phrase " + id, Ui.Run(() => Translate(phrase), f => Unexpected(f, ref seen)));
            Assert.Null(seen);
        }

        /// <summary>
        /// Puts the caption on a DevExpress label in a throwaway form, lets CApp.TraducirForm
        /// translate the form, and returns what the label then shows. The form is disposed on
        /// return.
        /// </summary>
        private static string Translate(string caption)
        {
            using (Form form = new Form())
            {
                DevExpress.XtraEditors.LabelControl label = new DevExpress.XtraEditors.LabelControl { Text = caption };
                form.Controls.Add(label);
                CApp.TraducirForm(form);
                return label.Text;
            }
        }

        /// <summary>
        /// A minimal screen that keeps the arguments its Init receives, so a test can check what
        /// CreateForm passed in.
        /// </summary>
        public class Pantalla : frmBase
        {
            public object[] Args;

            public override void Init(object[] pArgs)
            {
                base.Init(pArgs);
                // Stored after base.Init, so the base class's handling of the arguments comes
                // first.
                Args = pArgs;
            }
        }

        [Fact]
        public void CreateFormWithOneInstanceGivesBackTheOpenForm()
        {
            string seen = null;
            Ui.Run(() =>
            {
                // CreateForm needs CApp.MainForm to be an MDI container that is already shown, to
                // serve as the parent of the new screens.
                Form main = new Form { IsMdiContainer = true };
                main.Show();
                CApp.MainForm = main;
                try
                {
                    frmBase first = CApp.CreateForm(typeof(Pantalla), "Pantalla", true, new object[] { 5 });
                    // The second request asks for one instance with another caption and no
                    // arguments. The checks below show it returns the open form without changing
                    // the caption or the arguments.
                    frmBase again = CApp.CreateForm(typeof(Pantalla), "Otra", true);

                    Assert.Same(first, again);
                    Assert.Equal("Pantalla", again.Text);
                    Assert.Equal(5, ((Pantalla)again).Args[0]);
                    Assert.Same(main, again.MdiParent);
                    // Without the one-instance flag a separate form is created.
                    Assert.NotSame(first, CApp.CreateForm(typeof(Pantalla), "Otra", false));
                }
                finally
                {
                    // Reset in finally so that later tests never see a closed main form in
                    // CApp.MainForm.
                    CApp.MainForm = null;
                    main.Close();
                }
                return 0;
            }, f => { if (!(f is Pantalla) && !f.IsMdiContainer) Unexpected(f, ref seen); });
            Assert.Null(seen);
        }

        [Fact]
        public void AnErrorOfTheUserInterfaceIsLoggedAndShown()
        {
            // The log goes into the test's folder, where the assertion below finds the file named
            // "EventLog *.log".
            CApp.EventLog = new LLEventLog(dir);
            // A DAL module made later keeps its own log in another folder.
            new RallaTor.DAL.Oracle.General.General().Dispose();
            CustomExceptionHandler handler = new CustomExceptionHandler();
            string message = null, seen = null;

            Ui.Run(() =>
            {
                // The hook is attached only for this call and removed in finally, so no other
                // test's exceptions reach this handler.
                ThreadExceptionEventHandler hook = new ThreadExceptionEventHandler(handler.OnThreadException);
                Application.ThreadException += hook;
                try
                {
                    // What Windows Forms does with an exception that an event handler lets through.
                    Application.OnThreadException(new Exception("ORA-20000: Falta el cliente " + id + "\nORA-06512: at line 1"));
                }
                finally
                {
                    Application.ThreadException -= hook;
                }
                return 0;
            }, f =>
            {
                dlgMessageBox box = f as dlgMessageBox;
                if (box == null) { Unexpected(f, ref seen); return; }
                message = box.Message.Text;
                box.btnAceptar.PerformClick();
            });

            // Only the application's own message of an ORA-20000 error is shown; the whole error is logged.
            Assert.Null(seen);
            // The shown text is what follows "ORA-20000: " on the first line. The ORA-06512 line
            // is not shown.
            Assert.Equal("Falta el cliente " + id, message);
            string log = File.ReadAllText(Directory.GetFiles(dir, "EventLog *.log")[0]);
            Assert.Contains("ORA-20000: Falta el cliente " + id, log);
        }
    }
}
