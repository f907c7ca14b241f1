/*
 * Drives the point-of-sale application's FrmRapibac screen end to end with xUnit, one shift per
 * test. Each test builds a Guion of steps, and EnRapibac opens billing for a new cashier, presses
 * Alt+R and then the RapiBAC button. Guion.Responder then runs one step each time a form comes to
 * the top, and it accepts every dlgMessageBox along the way. Keys go through Tecla or Reversar,
 * which defer them with BeginInvoke and raise the shared static ocupado counter, so Responder
 * holds the next step while a key is still at work. After the screens close, the tests check the
 * RapiBacServer's balances and movements, the database rows and the printed PDFs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RallaTor.GUI;
using RallaTor.GUI.Dialogs.MessageBoxes;
using RallaTor.Tienda.MainForms;
using RallaTor.Tienda.MainForms.Forms;
using RallaTor.Tienda.MainForms.Forms.OtrosServ.RapiBAC;
using RapiBac;
using Tests.PinPad;
using Tests.SolveRo;
using Xunit;

namespace Tests.Tienda
{
    /// <summary>
    /// RapiBAC correspondent banking from the billing screen: Alt+R (service payments), the RapiBAC button,
    /// the screen FrmRapibac with its keys; the card read by the PIN pad stand-in on its serial line, the
    /// terminal service at its stand-in (stubs/RapiBac) on the App.config port.
    /// </summary>
    [Collection("CApp")]
    public class RapibacTests : IDisposable
    {
        /// <summary>
        /// The same value is given to RapiBacServer, so the server and the application, which reads
        /// it from the seeded parameter, share one key.
        /// </summary>
        private const string Llave = "0123456789ABCDEFFEDCBA9876543210";   // parameter BLLV of the seed
        /// <summary>
        /// The constructor links this card number to the account, and the card-payment tests
        /// register it as a card, so whatever the PIN pad line reports finds a match on the server.
        /// </summary>
        private const string Tarjeta = "4111111111111111";                 // the PIN pad stand-in's card
        /// <summary>
        /// Eight uppercase hex characters, new for each test because xUnit makes a new instance per
        /// test. The cashier user is "L" + id, and the account number uses its first six
        /// characters, so rows in the shared tables do not clash between tests.
        /// </summary>
        private readonly string id = Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
        /// <summary>
        /// A unique temporary folder ending in a slash. It is handed to Caja.Preparar and is
        /// deleted recursively in Dispose.
        /// </summary>
        private readonly string log = Path.Combine(Path.GetTempPath(), "rapibac-" + Guid.NewGuid().ToString("N")) + "/";
        /// <summary>
        /// Port 8214 has to be the one the application's service client is configured for, or no
        /// call reaches this server.
        /// </summary>
        private readonly RapiBacServer banco = new RapiBacServer(8214, Llave);
        private readonly PinPadLine lector = new PinPadLine("ipp320");
        /// <summary>
        /// The deposit account, created in the constructor with 10000. Tests read its Saldo after
        /// the run to check credits and debits.
        /// </summary>
        private readonly Cuenta cuenta;

        /// <summary>
        /// Everything the run needs is registered before banco.Start: the cashier, the PIN pad
        /// port, the terminal and the account. The server therefore knows them before the first
        /// request arrives.
        /// </summary>
        public RapibacTests()
        {
            // Mono's service client completes its calls on pool threads: enough of them at once, so that an
            // answer already sent is not left unread behind the screen's waiting call.
            System.Threading.ThreadPool.SetMinThreads(16, 16);
            Caja.Preparar(log);
            Caja.Cajero(id);
            // Program.Main reads the PIN pad's port from the registry value LectorBac.
            CApp.vLectorBac = lector.Port;
            // The withdrawal test expects this terminal id in the TERMINAL column of
            // TDA_BAC_MOVIMIENTOS.
            banco.Terminal("T0000001", "rapibac", "rapibac");
            // The account number is "200" plus six characters, nine characters in all. For id
            // "1A2B3C4D" it is "2001A2B3C", and the withdrawal's masked form "XXXXX" +
            // Substring(5) is "XXXXX2B3C".
            cuenta = banco.AgregarCuenta("200" + id.Substring(0, 6), "JUAN PEREZ MORA", "109870654", "colones", 10000m, Tarjeta);
            banco.Start();
        }

        /// <summary>
        /// The server is stopped first, so no late answer arrives while the PIN pad line closes and
        /// the log folder is removed.
        /// </summary>
        public void Dispose()
        {
            banco.Dispose();
            lector.Dispose();
            Directory.Delete(log, true);
        }

        /// <summary>The steps of a test, each on the screen on top; messages are read and accepted.</summary>
        private sealed class Guion
        {
            /// <summary>
            /// Steps are taken in order, one for each call of Responder that is neither a message
            /// box nor blocked by a key still at work.
            /// </summary>
            private readonly Queue<Action<Form>> pasos;
            /// <summary>
            /// Text of every message box in the order it appeared. Tests assert on it, and
            /// EnRapibac appends it to a failure message.
            /// </summary>
            public readonly List<string> Mensajes = new List<string>();
            /// <summary>
            /// Exceptions thrown by steps, kept as text because they happen inside the UI callback,
            /// where a throw would not reach xUnit.
            /// </summary>
            public readonly List<string> Errores = new List<string>();

            public Guion(params Action<Form>[] pasos)
            {
                this.pasos = new Queue<Action<Form>>(pasos);
            }

            /// <summary>
            /// Message boxes are handled before the busy check, so a key waiting on a dialog is
            /// released even while ocupado is above zero. Without that order, the run would stall
            /// with a modal dialog open.
            /// </summary>
            public void Responder(Form f)
            {
                dlgMessageBox box = f as dlgMessageBox;
                if (box != null)
                {
                    Mensajes.Add(box.Message.Text);
                    // Pressing Accept closes the modal box, which lets the screen's code that
                    // showed it carry on.
                    box.btnAceptar.PerformClick();
                    return;
                }
                // A key of the screen still at work (a call to the service lets the screen's messages through
                // while it waits for the answer): the next step waits for it.
                if (ocupado > 0)
                    return;
                // Once the steps run out, each later activation of one of the two service screens
                // closes it, so the run can end. Billing is left to EnRapibac's Caja.Cerrar.
                if (pasos.Count == 0)
                {
                    // only the screens the test opened are closed; billing (and its order) stay to the test
                    if (f is frmPagoServicios || f is FrmRapibac)
                        f.Close();
                    return;
                }
                // The step is dequeued before it runs, so a failing step is not retried. Closing
                // the form after a failure keeps the run from waiting on a screen that no step
                // will drive.
                try { pasos.Dequeue()(f); }
                catch (Exception ex) { Errores.Add(ex.ToString()); f.Close(); }
            }

        }

        /// <summary>
        /// Reads a field by name, walking the base types because DeclaredOnly limits GetField to
        /// the one type it is asked on. A missing name throws MissingFieldException with the form's
        /// type, and a field of another type throws InvalidCastException at the cast.
        /// </summary>
        private static T Campo<T>(object form, string name)
        {
            for (Type t = form.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo field = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (field != null)
                    return (T)field.GetValue(form);
            }
            throw new MissingFieldException(form.GetType().Name, name);
        }

        /// <summary>
        /// Static, so all instances share it. It only changes inside BeginInvoke callbacks on the
        /// form's thread, and that is also where Responder reads it.
        /// </summary>
        private static int ocupado;

        /// <summary>Presses a key of the screen after the step ends, so that the messages it shows are answered too.</summary>
        private static void Tecla(Form form, Keys key)
        {
            // BeginInvoke queues the key until the current step has returned from Responder. Any
            // message boxes the key opens then come back to Responder as new activations. The
            // finally lowers the counter even when the key throws.
            form.BeginInvoke((Action)(() =>
            {
                ocupado++;
                try { Caja.Tecla(form, key); }
                finally { ocupado--; }
            }));
        }

        /// <summary>Billing of this test's cashier, Alt+R, the RapiBAC button, then the steps on FrmRapibac.</summary>
        private Guion EnRapibac(params Action<Form>[] pasos)
        {
            // The button is clicked through BeginInvoke for the same reason as Tecla: FrmRapibac
            // opens after this step has returned.
            List<Action<Form>> todos = new List<Action<Form>>
            {
                f => { Assert.IsType<frmPagoServicios>(f); Campo<SimpleButton>(f, "btnRapiBAC").BeginInvoke((Action)(() => Campo<SimpleButton>(f, "btnRapiBAC").PerformClick())); }
            };
            // Every later step first asserts that FrmRapibac is on top. Another form there makes
            // the step fail into Errores instead of driving the wrong screen.
            todos.AddRange(pasos.Select(p => (Action<Form>)(f => { Assert.IsType<FrmRapibac>(f); p(f); })));
            Guion guion = new Guion(todos.ToArray());
            // The delegate opens billing for this cashier and presses Alt+R, and guion.Responder
            // handles each form that comes up while it runs.
            Ui.Run(() =>
            {
                try
                {
                    frmMainPOS pos = Caja.Facturacion(id);
                    Caja.Tecla(pos, Keys.Alt | Keys.R);
                    return 0;
                }
                finally
                {
                    // Runs even when opening billing fails. It closes the application and marks
                    // every shift of this cashier as closed ('C').
                    Caja.Cerrar();
                    Caja.Sql("UPDATE TDA_JORNADAS SET ESTADO = 'C' WHERE USUARIO = 'L" + id + "'");
                }
            }, guion.Responder);
            // The failure message carries both the step errors and the messages seen, so a
            // rejected key shows what the screen said.
            Assert.True(guion.Errores.Count == 0, string.Join("\n", guion.Errores) + "\nMensajes: " + string.Join(" | ", guion.Mensajes));
            return guion;
        }

        /// <summary>Chooses the BAC company and a convention (12 card payments, 13 deposits, 14 withdrawals) and its kind of key.</summary>
        private static void Convenio(Form f, string convenio, string llave)
        {
            // Index 0 picks the first company in cboEmpBac. The convention is found by its item
            // Value compared as a string, and First throws when no item has that value.
            ImageComboBoxEdit empresa = Campo<ImageComboBoxEdit>(f, "cboEmpBac");
            empresa.SelectedIndex = 0;
            ImageComboBoxEdit convenios = Campo<ImageComboBoxEdit>(f, "cboConvBac");
            convenios.SelectedIndex = Enumerable.Range(0, convenios.Properties.Items.Count)
                .First(i => Convert.ToString(((DevExpress.XtraEditors.Controls.ComboBoxItem)convenios.Properties.Items[i]).Value) == convenio);
            // The kind of search is set by value, given as a decimal: "14" becomes 14m.
            Campo<ComboBox>(f, "cboConsultaBac").SelectedValue = Convert.ToDecimal(llave);
        }

        /// <summary>The deposit's amounts: paid in colones, with what the customer hands over.</summary>
        private static void Deposito(Form f, string cedula, string monto, string cancelaCon)
        {
            // Index 0 of currency and identification type. The amount the customer hands over goes
            // in cancelaCon, and the deposit test expects textVuelto to show cancelaCon minus
            // monto: 6000 − 5000 = 1000.
            Campo<ComboBox>(f, "cbxMoneda").SelectedIndex = 0;
            Campo<ComboBox>(f, "cbxTipoIdentificacion").SelectedIndex = 0;
            Campo<TextBox>(f, "textCedula").Text = cedula;
            Campo<TextBox>(f, "textBoxCancelaCon").Text = cancelaCon;
            Campo<TextBox>(f, "textMontoDepositar").Text = monto;
        }

        /// <summary>
        /// The highest shift number of this cashier, that is the shift the run just opened. Tests
        /// call it after EnRapibac, or from within a step.
        /// </summary>
        private object Jornada()
        {
            return Caja.Sql("SELECT MAX(JORNADA) FROM TDA_JORNADAS WHERE USUARIO = 'L" + id + "'");
        }

        /// <summary>The PDF printer's jobs of the receipt's text file (imprimir.bat prints the file named after the document).</summary>
        private static int Impresiones(object documento, int cuantos)
        {
            // Output folder under HOME, or /root when HOME is not set.
            string salida = Path.Combine(Environment.GetEnvironmentVariable("HOME") ?? "/root", "PDF");
            string[] pdf = new string[0];
            // Polls up to 300 times, 100 ms apart (about 30 s), until at least cuantos matching
            // PDFs exist. It returns the count found, which can be lower after the wait runs out.
            // Names must start with the document followed by ".txt" or "-job_".
            for (int i = 0; i < 300 && pdf.Length < cuantos; i++, System.Threading.Thread.Sleep(100))
                pdf = Directory.Exists(salida) ? Directory.GetFiles(salida, "*.pdf").Where(f => Path.GetFileName(f).StartsWith(documento + ".txt") || Path.GetFileName(f).StartsWith(documento + "-job_")).ToArray() : new string[0];
            return pdf.Length;
        }

        /// <summary>The rows of a report's table as the Crystal stand-in holds them.</summary>
        private static List<object[]> Reporte(Form f, int tabla)
        {
            // The viewer's ReportSource is cast to a ReportDocument. The rows come from the
            // table's non-public Data property, found by reflection on the Table type.
            CrystalDecisions.CrystalReports.Engine.ReportDocument rep = (CrystalDecisions.CrystalReports.Engine.ReportDocument)
                Campo<CrystalDecisions.Windows.Forms.CrystalReportViewer>(f, "crystalReportViewer1").ReportSource;
            CrystalDecisions.CrystalReports.Engine.Table t = rep.Database.Tables[tabla];
            System.Data.DataTable data = (System.Data.DataTable)typeof(CrystalDecisions.CrystalReports.Engine.Table)
                .GetProperty("Data", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(t);
            return data.Rows.Cast<System.Data.DataRow>().Select(r => r.ItemArray).ToList();
        }

        /// <summary>
        /// Covers a deposit looked up by card (F1, convention 13, key kind 14) and confirmed with
        /// F2. It then opens the shift report with Alt+C and the receipts with Alt+R, and reprints
        /// with F11.
        /// </summary>
        [Fact]
        public void UnDepositoConLaTarjetaLeidaEnElPinPadAcreditaLaCuentaYQuedaRegistrado()
        {
            object documento = null;
            List<object[]> reporte = null;
            Guion guion = null;
            // The whole run happens inside ConImprimirBat, so the receipts printed during the run
            // can be counted.
            Caja.ConImprimirBat(() =>
            {
                guion = EnRapibac(
                    f => { Convenio(f, "13", "14"); Tecla(f, Keys.F1); },
                    f =>
                    {
                        Assert.Equal("JUAN PEREZ MORA", Campo<TextBox>(f, "txtNombreClienteBac").Text);
                        Assert.Equal("colones", Campo<TextBox>(f, "textMonedaCuenta").Text);
                        Deposito(f, "109870654", "5000", "6000");
                        Assert.Equal("1000", Campo<TextBox>(f, "textVuelto").Text);
                        Tecla(f, Keys.F2);
                    },
                    // Alt+C the shift's report, Alt+R and F11 the receipt printed again
                    f => Tecla(f, Keys.Alt | Keys.C),
                    f => { reporte = Reporte(f, 0); Tecla(f, Keys.Alt | Keys.R); },
                    f =>
                    {
                        // The receipt's number is read while the screen is still open, so the next
                        // lines can find its PDF and its grid row.
                        documento = Caja.Sql("SELECT MAX(DOCUMENTO) FROM TDA_RECIBOS_SERV WHERE TIPO = 'RBC' AND USUARIO = 'L" + id + "'");
                        Assert.Equal(1, Impresiones(documento, 1));
                        DevExpress.XtraGrid.Views.Grid.GridView vista = Campo<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gridCRepJornS");
                        // Single throws unless exactly one grid row has this DOCUMENTO, so F11
                        // reprints the deposit's receipt and no other.
                        vista.FocusedRowHandle = Enumerable.Range(0, vista.RowCount).Single(r => Convert.ToString(vista.GetRowCellValue(r, "DOCUMENTO")) == Convert.ToString(documento));
                        Tecla(f, Keys.F11);
                    },
                    f => Tecla(f, Keys.Escape));
                Assert.Equal(2, Impresiones(documento, 2));
            });

            Assert.Contains(guion.Mensajes, m => m.Contains("Deposito realizado con éxito"));
            // Starting balance 10000 plus the 5000 deposit.
            Assert.Equal(15000m, cuenta.Saldo);
            object jornada = Jornada();
            // The shift has exactly one opening row.
            Assert.Equal(1L, Convert.ToInt64(Caja.Sql("SELECT COUNT(*) FROM TDA_BAC_APERTURAS WHERE JORNADA = " + jornada)));
            object consecutivo = Caja.Sql("SELECT MAX(CONSECUTIVO) FROM TDA_BAC_MOVIMIENTOS WHERE JORNADA = " + jornada + " AND ESTADO = 'A' AND MONTO_CONVERS = 5000 AND CONVENIO = '13'");
            Assert.NotNull(consecutivo);
            Assert.Equal(Banco("DEPO").Autorizacion, Caja.Sql("SELECT AUTORIZACION FROM TDA_BAC_MOVIMIENTOS WHERE CONSECUTIVO = " + consecutivo));
            Assert.Equal(5000m, Convert.ToDecimal(Caja.Sql("SELECT TOTAL FROM TDA_RECIBOS_SERV WHERE TIPO = 'RBC' AND ID_TRANS = '" + consecutivo + "' AND USUARIO = 'L" + id + "' AND JORNADA = " + jornada)));
            // the receipt in the deposit's format (3044), printed once at the deposit and once again
            Assert.Equal(1L, Convert.ToInt64(Caja.Sql("SELECT IMPRESIONES FROM TDA_RECIBOS_SERV WHERE DOCUMENTO = " + documento)));
            string texto = Convert.ToString(Caja.Sql("SELECT TDA_F_TEXTO_RECIBO_SERV(" + documento + ", 3044) FROM DUAL"));
            Assert.Contains("DEPOSITO RAPIBAC", texto);
            Assert.Contains("Recibo: " + documento, texto);
            Assert.Contains(" " + consecutivo + " ", texto);
            // the report: the deposit in colones, its authorization
            object[] fila = reporte.Single(r => Convert.ToString(r[2]) == Convert.ToString(documento));
            // Report columns 0, 3, 4 and 5 hold the consecutive as text, the numbers as doubles
            // and the server's authorization. Column 2 holds the receipt number used to find the
            // row.
            Assert.Equal(new object[] { Convert.ToString(consecutivo), 0d, 5000d, Banco("DEPO").Autorizacion }, new[] { fila[0], fila[3], fila[4], fila[5] });
        }

        /// <summary>Convention 12, the card read on the PIN pad (F1), then the payment of this amount in colones (F10).</summary>
        private Guion PagoDeTarjeta(string monto, string cancelaCon)
        {
            // The three steps are: read the card with convention 12 and key kind 13, fill in and
            // pay with F10, then Escape.
            return EnRapibac(
                f => { Convenio(f, "12", "13"); Tecla(f, Keys.F1); },
                f =>
                {
                    // F1 fills the client's name from the card lookup. An empty name means the
                    // lookup failed.
                    Assert.NotEqual("", Campo<TextBox>(f, "txtNombreClienteBac").Text);
                    Campo<ComboBox>(f, "cboTipoIdentificacion").SelectedIndex = 0;
                    Campo<TextBox>(f, "txtIdentificacion").Text = "109870654";
                    Campo<ComboBox>(f, "cboMonedaPago").SelectedIndex = 0;
                    Campo<ComboBox>(f, "cboMonedaSaldo").SelectedIndex = 0;
                    Campo<TextBox>(f, "txtMontoPago").Text = monto;
                    Campo<TextBox>(f, "txtMontoPagado").Text = cancelaCon;
                    Tecla(f, Keys.F10);
                },
                f => Tecla(f, Keys.Escape));
        }

        [Fact]
        public void UnPagoDeTarjetaLeidaEnElPinPadBajaSuSaldoYQuedaRegistrado()
        {
            // A debt of 80000 paid with 25000 leaves 55000. 30000 handed over gives 5000 change,
            // and the deposit account stays at 10000.
            Cuenta tarjeta = banco.AgregarTarjeta(Tarjeta, "JUAN PEREZ MORA", "colones", 80000m);
            Guion guion = PagoDeTarjeta("25000", "30000");

            Assert.Contains(guion.Mensajes, m => m.Contains("Cliente: JUAN PEREZ MORA") && m.Contains("Vuelto: 5000"));
            Assert.Contains(guion.Mensajes, m => m.Contains("Pago realizado con éxito"));
            Assert.Equal(55000m, tarjeta.Saldo);
            Assert.Equal(10000m, cuenta.Saldo);
            object jornada = Jornada();
            object consecutivo = Caja.Sql("SELECT MAX(CONSECUTIVO) FROM TDA_BAC_MOVIMIENTOS WHERE JORNADA = " + jornada + " AND CONVENIO = '12' AND ESTADO = 'A'");
            Assert.NotNull(consecutivo);
            Assert.Equal(Banco("PATA").Autorizacion, Caja.Sql("SELECT AUTORIZACION FROM TDA_BAC_MOVIMIENTOS WHERE CONSECUTIVO = " + consecutivo));
            // Only the card's last four digits are stored. CAST AS SIGNED removes the decimals, so
            // 25000.00 compares as "25000".
            Assert.Equal("JUAN PEREZ MORA|XXXXXXXXXXXX1111|NO APLICA|25000|5000", Caja.Sql("SELECT CLIENTE || '|' || NUM_TARJETA || '|' || TIPO_CAMBIO || '|' || "
                + "CAST(MONTO_TRANSAC AS SIGNED) || '|' || CAST(VUELTO AS SIGNED) FROM TDA_BAC_MOVIMIENTOS WHERE CONSECUTIVO = " + consecutivo));
            Assert.Equal(25000m, Convert.ToDecimal(Caja.Sql("SELECT TOTAL FROM TDA_RECIBOS_SERV WHERE TIPO = 'RBC' AND ID_TRANS = '" + consecutivo + "' AND JORNADA = " + jornada)));
        }

        [Fact]
        public void UnRetiroConLaTarjetaLeidaEnElPinPadDebitaLaCuentaYQuedaRegistrado()
        {
            // Withdrawal of 4000 in the first currency, confirmed with F3: 10000 − 4000 = 6000.
            Guion guion = EnRapibac(
                f =>
                {
                    Convenio(f, "14", "15");
                    Campo<ComboBox>(f, "cbxMonedaRetiro").SelectedIndex = 0;
                    Campo<TextBox>(f, "textPagaRetiros").Text = "4000";
                    Tecla(f, Keys.F1);
                },
                f =>
                {
                    // The confirmation box shows the amount with two decimals and the currency's
                    // name.
                    Assert.Equal("4000.00 Colones", Campo<TextBox>(f, "textMontoConfirma").Text);
                    Tecla(f, Keys.F3);
                },
                f => Tecla(f, Keys.Escape));

            Assert.Contains(guion.Mensajes, m => m.Contains("Retiro realizado con éxito"));
            Assert.Equal(6000m, cuenta.Saldo);
            object jornada = Jornada();
            object consecutivo = Caja.Sql("SELECT MAX(CONSECUTIVO) FROM TDA_BAC_MOVIMIENTOS WHERE JORNADA = " + jornada + " AND CONVENIO = '14' AND ESTADO = 'A'");
            Assert.NotNull(consecutivo);
            Movimiento retiro = Banco("RETI");
            // REFERENCIA holds the server's Invoice and AUTORIZACION its authorization. The
            // account number is masked to "XXXXX" plus its last four characters.
            Assert.Equal("T0000001|" + retiro.Invoice + "|" + retiro.Autorizacion + "|XXXXX" + cuenta.Numero.Substring(5) + "|No aplica|4000",
                Caja.Sql("SELECT TERMINAL || '|' || REFERENCIA || '|' || AUTORIZACION || '|' || NUM_TARJETA || '|' || TIPO_CAMBIO || '|' || CAST(MONTO_RETIRO AS SIGNED) FROM TDA_BAC_MOVIMIENTOS WHERE CONSECUTIVO = " + consecutivo));
            Assert.Equal(4000m, Convert.ToDecimal(Caja.Sql("SELECT TOTAL FROM TDA_RECIBOS_SERV WHERE TIPO = 'RBC' AND ID_TRANS = '" + consecutivo + "' AND JORNADA = " + jornada)));
        }

        [Fact]
        public void UnPagoMayorQueLaDeudaDeLaTarjetaSeRechazaYNoSeRegistra()
        {
            // The debt is 20000 and the payment is 25000, so the server rejects it and nothing is
            // recorded on either side.
            Cuenta tarjeta = banco.AgregarTarjeta(Tarjeta, "JUAN PEREZ MORA", "colones", 20000m);
            Guion guion = PagoDeTarjeta("25000", "25000");

            Assert.Contains(guion.Mensajes, m => m.Contains("Error de transacción con el proveedor"));
            Assert.Equal(20000m, tarjeta.Saldo);
            Assert.Empty(banco.Movimientos);
            object jornada = Jornada();
            Assert.Equal(0L, Convert.ToInt64(Caja.Sql("SELECT COUNT(*) FROM TDA_BAC_MOVIMIENTOS WHERE JORNADA = " + jornada)));
            Assert.Equal(0L, Convert.ToInt64(Caja.Sql("SELECT COUNT(*) FROM TDA_RECIBOS_SERV WHERE TIPO = 'RBC' AND JORNADA = " + jornada)));
            // the request, its answer and the error are in the service's log
            Assert.Equal(1L, Convert.ToInt64(Caja.Sql("SELECT COUNT(*) FROM TDA_BAC_BITACORA WHERE TIPO = 'E' AND DESCRIPCION LIKE 'MONTO MAYOR AL SALDO DE LA TARJETA%' AND CONSECUTIVO IN (SELECT CONSECUTIVO FROM TDA_BAC_BITACORA WHERE TIPO = 'P' AND JORNADA = " + jornada + ")")));
        }

        /// <summary>Alt+V lists the shift's movements; the one of this consecutive is chosen and reversed.</summary>
        private static Action<Form> Reversar(Func<object> consecutivo)
        {
            // Alt+V is pressed right away and not deferred, because the list must be open before
            // gCtrlHRevS is read. The reversal click is deferred with the ocupado guard, like
            // Tecla. The consecutive is passed as a Func so it is read when the step runs, after
            // an earlier step has set it.
            return f =>
            {
                Caja.Tecla(f, Keys.Alt | Keys.V);
                DevExpress.XtraGrid.Views.Grid.GridView vista = Campo<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gCtrlHRevS");
                string buscado = Convert.ToString(consecutivo());
                // Single throws unless exactly one listed movement has this consecutive.
                vista.FocusedRowHandle = Enumerable.Range(0, vista.RowCount).Single(r => Convert.ToString(vista.GetRowCellValue(r, "CONSECUTIVO")) == buscado);
                SimpleButton boton = Campo<SimpleButton>(f, "btnReversarPago");
                f.BeginInvoke((Action)(() => { ocupado++; try { boton.PerformClick(); } finally { ocupado--; } }));
            };
        }

        [Fact]
        public void UnDepositoReversadoDevuelveElSaldoYQuedaAnuladoConSuRecibo()
        {
            object consecutivo = null;
            string[] antes = null;
            Guion guion = null;
            Caja.ConImprimirBat(() => guion = EnRapibac(
                f => { Convenio(f, "13", "14"); Tecla(f, Keys.F1); },
                f => { Deposito(f, "109870654", "2500", "2500"); Tecla(f, Keys.F2); },
                f =>
                {
                    // Read after the deposit and before the reversal: 10000 + 2500 = 12500, and
                    // the reversal brings it back to 10000.
                    consecutivo = Caja.Sql("SELECT MAX(CONSECUTIVO) FROM TDA_BAC_MOVIMIENTOS WHERE JORNADA = " + Jornada());
                    Assert.Equal(12500m, cuenta.Saldo);
                    // The print jobs before the reversal, so DelTexto looks only among jobs added
                    // after it.
                    antes = Tests.Impresion.PdfPrinter.Jobs();
                    Reversar(() => consecutivo)(f);
                },
                f => Tecla(f, Keys.Escape)));

            Assert.Contains(guion.Mensajes, m => m.Contains("Reversion realizada con éxito"));
            Assert.Contains(guion.Mensajes, m => m.Contains("JUAN PEREZ MORA") && m.Contains("2500"));
            Assert.Equal(10000m, cuenta.Saldo);
            Assert.True(Banco("DEPO").Reversado);
            Assert.Equal("R", Caja.Sql("SELECT ESTADO FROM TDA_BAC_MOVIMIENTOS WHERE CONSECUTIVO = " + consecutivo));
            // The receipt records the cashier who reversed it.
            Assert.Equal("L" + id, Caja.Sql("SELECT REVERSADO_POR FROM TDA_RECIBOS_SERV WHERE TIPO = 'RBC' AND ID_TRANS = '" + consecutivo + "'"));
            // the reversal's receipt in its format (3046), printed
            Assert.NotNull(Tests.Impresion.PdfPrinter.DelTexto(consecutivo + ".txt", antes));
            string texto = Convert.ToString(Caja.Sql("SELECT TDA_F_TEXTO_RECIBO_SERV(" + consecutivo + ", 3046) FROM DUAL"));
            Assert.Contains("REVERSION RAPIBAC", texto);
            Assert.Contains("Recibo: " + consecutivo, texto);
            Assert.Contains("Total: 2500.00", texto);
        }

        [Fact]
        public void LosErroresDelServicioSeMuestranYNoSeRegistraNada()
        {
            // A movement of the shift that the service never applied (another terminal's, say).
            object consecutivo = null;
            // The first step looks up an unknown account. The second adds a shift movement with
            // state 'A' that the server never saw, then tries to reverse it, so both errors reach
            // the message list.
            Guion guion = EnRapibac(
                f =>
                {
                    // an account the service does not know: it answers 03
                    Convenio(f, "13", "14");
                    Campo<TextBox>(f, "txtValorDeBusqueda").Text = "999999999";
                    Tecla(f, Keys.F1);
                },
                f =>
                {
                    // The next value of the same sequence the application uses, so the inserted
                    // row cannot take a consecutive that is already used.
                    consecutivo = Caja.Sql("SELECT TDA_S_BACCOMPR.NEXTVAL FROM DUAL");
                    Caja.Sql("INSERT INTO TDA_BAC_MOVIMIENTOS (CONSECUTIVO, EMPRESA, CONVENIO, TOTAL, MONTO_CONVERS, MONEDA_CUENTA, CLIENTE, SEC_INVOICE, SEC_BAC, JORNADA, ESTADO) VALUES ("
                        + consecutivo + ", '1', '13', 700, 700, 'colones', 'OTRO CLIENTE', 'X" + id + "', 1, " + Jornada() + ", 'A')");
                    Reversar(() => consecutivo)(f);
                },
                f => Tecla(f, Keys.Escape));

            // Contains on a list of strings needs the whole message text to match exactly.
            Assert.Contains("CUENTA O TARJETA NO EXISTE", guion.Mensajes);
            Assert.Contains("TRANSACCION NO EXISTE", guion.Mensajes);
            // The rejected reversal leaves the row as it was.
            Assert.Equal("A", Caja.Sql("SELECT ESTADO FROM TDA_BAC_MOVIMIENTOS WHERE CONSECUTIVO = " + consecutivo));
            Assert.Equal(0L, Convert.ToInt64(Caja.Sql("SELECT COUNT(*) FROM TDA_RECIBOS_SERV WHERE TIPO = 'RBC' AND JORNADA = " + Jornada())));
            Assert.Empty(banco.Movimientos);
        }

        [Fact]
        public void UnDepositoSinRespuestaATiempoSeReversaSolo()
        {
            // The service takes longer than the 30 s the client waits (tests/App.config).
            banco.DemoraDepositoMs = 35000;
            Guion guion = EnRapibac(
                f => { Convenio(f, "13", "14"); Tecla(f, Keys.F1); },
                f => { Deposito(f, "109870654", "3000", "3000"); Tecla(f, Keys.F2); },
                f => Tecla(f, Keys.Escape));

            Assert.Contains("Hubo reversion automatica por time out", guion.Mensajes);
            Assert.True(Banco("DEPO").Reversado);
            // Waits past the server's delay, so an answer applied late would already show in the
            // balance.
            System.Threading.Thread.Sleep(6000);   // the late deposit is not applied
            Assert.Equal(10000m, cuenta.Saldo);
            Assert.Equal(0L, Convert.ToInt64(Caja.Sql("SELECT COUNT(*) FROM TDA_RECIBOS_SERV WHERE TIPO = 'RBC' AND JORNADA = " + Jornada())));
            // Exactly one error row is logged against this shift's requests.
            Assert.Equal(1L, Convert.ToInt64(Caja.Sql("SELECT COUNT(*) FROM TDA_BAC_BITACORA B WHERE B.TIPO = 'E' AND B.CONSECUTIVO IN (SELECT CONSECUTIVO FROM TDA_BAC_BITACORA WHERE TIPO = 'P' AND JORNADA = " + Jornada() + ")")));
        }

        /// <summary>
        /// Single throws unless the server recorded exactly one movement of this type, so each call
        /// also checks the count.
        /// </summary>
        private Movimiento Banco(string tipo)
        {
            return banco.Movimientos.Single(m => m.Tipo == tipo);
        }
    }
}
