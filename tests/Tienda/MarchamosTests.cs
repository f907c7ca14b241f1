/*
 * Exercises the marchamo receipts of the billing screen. Each test seeds its rows by SQL and
 * chains the expected screens as Paso<T> steps on a shared Pasos object, each step keyed by a form
 * type. It then opens billing inside Ui.Run with pasos.Respuesta() as the handler for the forms
 * shown, and checks the database, the collected messages and the printer output. The constructor
 * creates the cashier, a ticket book for register 1 whose series is the id, and a link to
 * imprimir.bat when none is there; Dispose undoes these.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using RallaTor.GUI;
using RallaTor.GUI.Dialogs;
using RallaTor.Tienda.MainForms;
using RallaTor.Tienda.MainForms.Controls;
using RallaTor.Tienda.MainForms.Forms;
using RallaTor.Tienda.MainForms.Forms.OtrosServ.Marchamos;
using Tests.SolveRo;
using Xunit;

namespace Tests.Tienda
{
    /// <summary>
    /// The vehicle-tax (marchamo) receipts as billing opens them (Alt+T, FrmMarchamos): a pending receipt of the
    /// cashier billed (F12), paid in the payment screen and printed as its receipt, then voided (Alt+A, Aceptar)
    /// and its void printed; a receipt entered by hand (F10) and billed; the reprint (Alt+R, F11) and the report
    /// of the shift (Alt+C); a void refused to a cashier without its access.
    /// </summary>
    [Collection("CApp")]
    public class MarchamosTests : IDisposable
    {
        /// <summary>
        /// Eight upper-case hex characters that suffix every row, user and series this test
        /// creates.
        /// </summary>
        private readonly string id = Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
        /// <summary>
        /// A log directory for each instance, passed to Caja.Preparar and deleted recursively in
        /// Dispose.
        /// </summary>
        private readonly string log = Path.Combine(Path.GetTempPath(), "marchamos-" + Guid.NewGuid().ToString("N")) + "/";
        /// <summary>
        /// Every helper below appends to this one list, which is also the source of the handler
        /// passed to Ui.Run.
        /// </summary>
        private readonly Pasos pasos = new Pasos();
        /// <summary>
        /// Application.StartupPath is where the program starts imprimir.bat from; under a test
        /// runner it is the runner's directory.
        /// </summary>
        private readonly string bat = Path.Combine(Application.StartupPath, "imprimir.bat");
        private readonly bool puesto;

        public MarchamosTests()
        {
            // The program starts imprimir.bat beside itself (Application.StartupPath): under the test runner, beside
            // the runner, where the test puts the one the build ships for as long as it runs.
            puesto = !File.Exists(bat);
            if (puesto)
                System.Diagnostics.Process.Start("ln", "-s \"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "imprimir.bat") + "\" \"" + bat + "\"").WaitForExit();
            Caja.Preparar(log);
            Caja.Cajero(id);
            // CApp.Sup is cleared here and in Dispose, so no value left by another test is seen.
            CApp.Sup = null;
            // A ticket book for register 1 with series id, numbers 1 to 1000, ACTUAL 0 and active;
            // Dispose deletes it by its series.
            Caja.Sql("INSERT INTO TDA_TALONARIOS (CAJA, SERIE, NUMERO_INICIAL, NUMERO_FINAL, ACTUAL, ACTIVO) VALUES (1, '" + id + "', 1, 1000, 0, 'S')");
        }

        public void Dispose()
        {
            CApp.Sup = null;
            if (puesto)
                File.Delete(bat);
            Caja.Sql("DELETE FROM TDA_TALONARIOS WHERE SERIE = '" + id + "'");
            Directory.Delete(log, true);
        }

        /// <summary>A pending marchamo of the test's cashier, of this amount; returns its id.</summary>
        private string Marchamo(string sufijo, decimal monto)
        {
            // The id is "M" + suffix + id; with id 1A2B3C4D, Marchamo("A", …) gives MA1A2B3C4D.
            // The row is in state 'P', and CREADO_POR is L + id, the name that Recibo and the
            // later checks use for the cashier.
            string marchamo = "M" + sufijo + id;
            Caja.Sql("INSERT INTO AM_RECIBOS (ID, MONTO, NOMBRECLIENTE, DESCRIPCION, NO_PROVE, REFERENCIA, EMPRESA, MONEDA, CREADO_EL, CREADO_POR, ESTADO) VALUES ('"
                     + marchamo + "', " + monto + ", 'Dueño " + id + "', 'Marchamo 2027 placa " + sufijo + "', '77', 'PL" + sufijo + "', 'INS', 'CRC', SYSDATE, 'L" + id + "', 'P')");
            return marchamo;
        }

        /// <summary>Focuses the row of the grid whose column holds the value.</summary>
        private static void Enfocar(GridView vista, string columna, object valor)
        {
            // Values are compared as strings, so a decimal document number or a string id both
            // match. When no row matches, the method throws, which fails the step.
            for (int i = 0; i < vista.RowCount; i++)
                if (Convert.ToString(vista.GetRowCellValue(i, columna)) == Convert.ToString(valor))
                {
                    vista.FocusedRowHandle = i;
                    return;
                }
            throw new InvalidOperationException("No row of " + valor);
        }

        /// <summary>Cash of this amount in the payment screen (F3, the amount, Enter), then F12.</summary>
        private void Cobrar(frmPayments f, decimal monto)
        {
            // F3 must add exactly one ctlCash to panelControl3, or Single throws. Its private
            // txtMonto_KeyDown is then invoked with a new TextEdit holding the amount as sender
            // and Enter as the key, as if the amount had been typed. F12 then confirms the
            // payment.
            pasos.Luego(f, () =>
            {
                Caja.Tecla(f, Keys.F3);
                ctlCash efectivo = Caja.Field<PanelControl>(f, "panelControl3").Controls.OfType<ctlCash>().Single();
                typeof(ctlCash).GetMethod("txtMonto_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(efectivo, new object[] { new TextEdit { EditValue = monto }, new KeyEventArgs(Keys.Return) });
                Caja.Tecla(f, Keys.F12);
            });
        }

        /// <summary>Billing of the test's cashier, Alt+T pressed as many times as given, the dialogs answered by the steps.</summary>
        private void Marchamos(int veces = 1)
        {
            // The body only opens billing and presses Alt+T; the screens that open during those
            // key presses are driven by pasos.Respuesta(). Caja.Cerrar is in finally so the forms
            // close even when a step throws.
            Ui.Run(() =>
            {
                try
                {
                    frmMainPOS pos = Caja.Facturacion(id);
                    for (int i = 0; i < veces; i++)
                        Caja.Tecla(pos, Keys.Alt | Keys.T);
                    return true;
                }
                finally { Caja.Cerrar(); }
            }, pasos.Respuesta());
            // A run passes only when no step is left pending and no collected message starts with
            // "error"; the messages become the failure text.
            Assert.True(pasos.Pendientes == 0 && !pasos.Mensajes.Any(m => m.StartsWith("error")), string.Join("\n", pasos.Mensajes));
        }

        private static object Sql(string sql)
        {
            return Caja.Sql(sql);
        }

        /// <summary>
        /// The void of marchamos is a supervisor's option (module TDA_ANUL_IMARCHAMOS outside the cashiers'): a
        /// supervisor S{id} (password sup{id}) who holds it.
        /// </summary>
        private string Supervisor()
        {
            // REPLACE lets every test write the two module rows again without a duplicate-key
            // failure. The supervisor user and grant use the id, so they are new each time.
            Sql("REPLACE INTO CG_MODULOS (MODULO, PADRE, DESCRIPCION) VALUES ('TDA_SUPERVISION', NULL, 'Supervisión')");
            Sql("REPLACE INTO CG_MODULOS (MODULO, PADRE, DESCRIPCION) VALUES ('TDA_ANUL_IMARCHAMOS', 'TDA_SUPERVISION', 'Anulación de Marchamos')");
            Sql("INSERT INTO CG_USUARIOS (USUARIO, NOMBRE, PASSWORD) VALUES ('S" + id + "', 'Supervisor', SHA2('sup" + id + "', 256))");
            Sql("INSERT INTO CG_USUARIOS_X_MODULO (USUARIO, MODULO) VALUES ('S" + id + "', 'TDA_ANUL_IMARCHAMOS')");
            return "S" + id;
        }

        /// <summary>The marchamo focused in the pending list billed (F12) and paid in cash in the payment screen.</summary>
        private Pasos Facturar(string marchamo, decimal efectivo)
        {
            // Returns the shared list so the caller can keep chaining steps after billing and
            // payment.
            return pasos
                .Paso<FrmMarchamos>(f =>
                {
                    // The pending list is gridViewMarch, keyed by ID; the list used for voids and
                    // reprints is gvMarchamos, keyed by DOCUMENTO.
                    Enfocar(Caja.Field<GridView>(f, "gridViewMarch"), "ID", marchamo);
                    pasos.Luego(f, () => Caja.Tecla(f, Keys.F12));
                })
                .Paso<frmPayments>(f => Cobrar(f, efectivo));
        }

        /// <summary>
        /// The PDF printer's jobs of the receipt's text file (imprimir.bat prints the file named after the document),
        /// once `cuantos` of them are there; they are taken away.
        /// </summary>
        private static int Impresiones(object documento, int cuantos)
        {
            // Looks in $HOME/PDF, or /root/PDF when HOME is unset.
            string salida = Path.Combine(Environment.GetEnvironmentVariable("HOME") ?? "/root", "PDF");
            string[] pdf = new string[0];
            // Polls up to 300 times at 100 ms, about 30 seconds, until at least cuantos files
            // exist whose names start with "{documento}.txt" or "{documento}-job_". The count
            // returned can be lower if the wait runs out.
            for (int i = 0; i < 300 && pdf.Length < cuantos; i++, System.Threading.Thread.Sleep(100))
                pdf = Directory.Exists(salida) ? Directory.GetFiles(salida, "*.pdf").Where(f => Path.GetFileName(f).StartsWith(documento + ".txt") || Path.GetFileName(f).StartsWith(documento + "-job_")).ToArray() : new string[0];
            // The files found are deleted, so a later call counts only new jobs.
            foreach (string f in pdf)
                File.Delete(f);
            return pdf.Length;
        }

        /// <summary>The text of the receipt in a print format, as GENERAR_IMPRESION_POS writes it for imprimir.bat.</summary>
        private static string[] Texto(object documento, int formato)
        {
            // Runs of whitespace become one space, lines are trimmed, and empty lines and lines
            // starting with "Fecha" are dropped, so the expected lines ignore layout and the date.
            return Convert.ToString(Sql("SELECT TDA_F_TEXTO_DOCUMENTO(" + documento + ", " + formato + ") FROM DUAL"))
                .Split('\n').Select(l => System.Text.RegularExpressions.Regex.Replace(l, @"\s+", " ").Trim()).Where(l => l != "" && !l.StartsWith("Fecha")).ToArray();
        }

        private object Recibo()
        {
            // The highest receipt document of type 'R', subtype 'AM', created by this test's
            // cashier; each of these tests bills one receipt, so that is the one.
            return Sql("SELECT MAX(DOCUMENTO) FROM WMS_DOCUMENTOS WHERE TIPO_DOCUMENTO = 'R' AND SUBTIPO_DOCUMENTO = 'AM' AND CREADO_POR = 'L" + id + "'");
        }

        [Fact]
        public void UnMarchamoSeFacturaEnElCobroSeImprimeYSeAnula()
        {
            string marchamo = Marchamo("A", 45250m);
            string supervisor = Supervisor();
            object documento = null;
            // Step order: bill the marchamo and pay 45250 with 50000 in cash, open voids with
            // Alt+A, type the supervisor's password, pick the receipt in the void list and accept,
            // then leave with Escape.
            Facturar(marchamo, 50000m)
                .Paso<FrmMarchamos>(f => pasos.Luego(f, () => Caja.Tecla(f, Keys.Alt | Keys.A)))
                .Paso<frmPassword>(f =>
                {
                    f.textEdit1.Text = "sup" + id;
                    pasos.Clic(f, "btnAceptar");
                })
                .Paso<FrmMarchamos>(f =>
                {
                    // Looked up at this point because the billing steps just before it created the
                    // receipt.
                    documento = Recibo();
                    Enfocar(Caja.Field<GridView>(f, "gvMarchamos"), "DOCUMENTO", documento);
                    pasos.Clic(f, "sbtnAceptar");
                })
                .Paso<FrmMarchamos>(f => pasos.Luego(f, () => Caja.Tecla(f, Keys.Escape)));

            Marchamos(2);

            // Billed: the receipt document of the order with its cash payment, the marchamo charged on the order.
            object pedido = Sql("SELECT DOCUMENTO_PADRE FROM WMS_DOCUMENTOS WHERE DOCUMENTO = " + documento);
            Assert.Equal("45250.00 900004", Sql("SELECT CONCAT(ROUND(TOTAL, 2), ' ', SOCIO) FROM WMS_DOCUMENTOS WHERE DOCUMENTO = " + documento));
            // VALOR is the receipt total and PAGADO the cash handed over: 45250 against 50000.
            Assert.Equal("45250.00 50000.00", Sql("SELECT CONCAT(ROUND(VALOR, 2), ' ', ROUND(PAGADO, 2)) FROM WMS_PAGO_DOCUMENTOS WHERE DOCUMENTO = " + documento));
            // The order line's total is CANTIDAD × PRECIO_UNITARIO plus IMPUESTO (0 when null),
            // and it must equal the marchamo amount.
            Assert.Equal("900005 45250.00", Sql("SELECT CONCAT(K.SKU_ALTERNO, ' ', ROUND(L.CANTIDAD * L.PRECIO_UNITARIO + NVL(L.IMPUESTO, 0), 2)) FROM WMS_SKUS_X_DOCUMENTO L, WMS_SKUS K WHERE K.SKU = L.SKU AND L.DOCUMENTO = " + pedido));
            // The marchamo's DOCUMENTO must point at the parent order, not at the receipt
            // document.
            Assert.Equal(Convert.ToDecimal(pedido), Convert.ToDecimal(Sql("SELECT DOCUMENTO FROM AM_RECIBOS WHERE ID = '" + marchamo + "'")));

            // Voided: the marchamo by the supervisor who authorised it, the receipt document annulled.
            Assert.Contains("Recibo anulado con éxito", pasos.Mensajes);
            // ANULADO_POR must be the supervisor whose password was typed, not the cashier.
            Assert.Equal("A " + supervisor, Sql("SELECT CONCAT(ESTADO, ' ', ANULADO_POR) FROM AM_RECIBOS WHERE ID = '" + marchamo + "'"));
            Assert.Equal(11m, Convert.ToDecimal(Sql("SELECT SITUACION FROM WMS_DOCUMENTOS WHERE DOCUMENTO = " + documento)));

            // Printed: the receipt (5025) and its void (5026), each from the receipt's text file.
            Assert.Equal(2, Impresiones(documento, 2));
            Assert.Equal(new[] { "RECIBO DE MARCHAMO", "Recibo: " + documento, "Cliente: MARCHAMOS", "Total: 45250.00", "Cajero: Cajero" }, Texto(documento, 5025));
            Assert.Equal(new[] { "ANULACION DE MARCHAMO", "Recibo: " + documento, "Total: 45250.00" }, Texto(documento, 5026));
        }

        [Fact]
        public void UnReciboManualSeFacturaYSeReimprimeYReportaEnElTurno()
        {
            object documento = null;
            string manual = null;
            object[] reporte = null;
            // F10 starts a manual receipt. The next step reads the id the screen put in txtId,
            // sets provider 88 and amount 12500, and bills with F12.
            pasos
                .Paso<FrmMarchamos>(f => pasos.Luego(f, () => Caja.Tecla(f, Keys.F10)))
                .Paso<FrmMarchamos>(f =>
                {
                    manual = Caja.Field<TextBox>(f, "txtId").Text;
                    Caja.Field<TextBox>(f, "txtIdProv").Text = "88";
                    Caja.Field<MaskedTextBox>(f, "mtbMonto").Text = "12500";
                    pasos.Luego(f, () => Caja.Tecla(f, Keys.F12));
                })
                .Paso<frmPayments>(f => Cobrar(f, 12500m))
                .Paso<FrmMarchamos>(f => pasos.Luego(f, () => Caja.Tecla(f, Keys.Alt | Keys.R)))
                .Paso<FrmMarchamos>(f =>
                {
                    // The reprint list opened by Alt+R is gvMarchamos; F11 on the focused receipt
                    // reprints it.
                    documento = Recibo();
                    Enfocar(Caja.Field<GridView>(f, "gvMarchamos"), "DOCUMENTO", documento);
                    pasos.Luego(f, () => Caja.Tecla(f, Keys.F11));
                })
                .Paso<FrmMarchamos>(f => pasos.Luego(f, () => Caja.Tecla(f, Keys.Alt | Keys.C)))
                .Paso<FrmReporte>(f =>
                {
                    var rep = Caja.Field<CrystalDecisions.CrystalReports.Engine.ReportDocument>(f, "reporte");
                    var tabla = rep.Database.Tables["AM_V_REPORTE_MARCHAMOS"];
                    // The rows are taken from the table's non-public Data property, the DataTable
                    // the report holds. Each becomes "ID COD_ESTADO MONTO", with the amount to two
                    // decimals.
                    var datos = (System.Data.DataTable)tabla.GetType().GetProperty("Data", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tabla);
                    reporte = datos.Rows.Cast<System.Data.DataRow>().Select(r => (object)(r["ID"] + " " + r["COD_ESTADO"] + " " + Convert.ToDecimal(r["MONTO"]).ToString("F2"))).ToArray();
                    // The report form is closed here so the final Escape step can act on
                    // FrmMarchamos.
                    f.Close();
                })
                .Paso<FrmMarchamos>(f => pasos.Luego(f, () => Caja.Tecla(f, Keys.Escape)));

            Marchamos(2);

            // The manual receipt, authorised by the cashier, charged on the order it was billed on.
            Assert.NotEqual("", manual);
            // Expected values: manual flag S, provider 88, amount 12500.00, the cashier L{id} as
            // the one who authorised it, and state C after billing.
            Assert.Equal("S 88 12500.00 L" + id + " C", Sql("SELECT CONCAT(MANUAL, ' ', NO_PROVE, ' ', ROUND(MONTO, 2), ' ', AUTORIZADO_POR, ' ', ESTADO) FROM AM_RECIBOS WHERE ID = '" + manual + "'"));
            Assert.Equal(12500m, Convert.ToDecimal(Sql("SELECT TOTAL FROM WMS_DOCUMENTOS WHERE DOCUMENTO = " + documento)));
            // Reprinted once; the shift's report holds it.
            Assert.Equal(1m, Convert.ToDecimal(Sql("SELECT IMPRESIONES FROM WMS_DOCUMENTOS WHERE DOCUMENTO = " + documento)));
            Assert.Equal(new object[] { manual + " C 12500.00" }, reporte);
            // Printed when billed and again when reprinted.
            Assert.Equal(2, Impresiones(documento, 2));
        }

        [Fact]
        public void SinElAccesoDeAnulacionNoSeAnulaUnMarchamoCobrado()
        {
            string marchamo = Marchamo("B", 30000m);
            Supervisor();
            bool anulando = true;
            // Same billing as the void test, but the supervisor's password dialog is cancelled.
            Facturar(marchamo, 30000m)
                .Paso<FrmMarchamos>(f => pasos.Luego(f, () => Caja.Tecla(f, Keys.Alt | Keys.A)))
                .Paso<frmPassword>(f => pasos.Clic(f, "btnCancelar"))
                .Paso<FrmMarchamos>(f =>
                {
                    // After the cancel, neither the void panel pnMarchamosAR nor its Aceptar
                    // button may be visible.
                    anulando = Caja.Field<SimpleButton>(f, "sbtnAceptar").Visible || Caja.Field<Control>(f, "pnMarchamosAR").Visible;
                    pasos.Luego(f, () => Caja.Tecla(f, Keys.Escape));
                });

            Marchamos(2);

            Assert.False(anulando);
            // The marchamo stays in state C and its receipt in SITUACION 4, instead of A and 11 as
            // after a void.
            Assert.Equal("C", Sql("SELECT ESTADO FROM AM_RECIBOS WHERE ID = '" + marchamo + "'"));
            Assert.Equal(4m, Convert.ToDecimal(Sql("SELECT SITUACION FROM WMS_DOCUMENTOS WHERE DOCUMENTO = " + Recibo())));
        }

        [Fact]
        public void UnMarchamoPagadoConTarjetaSeAnulaEnLaTerminal()
        {
            string marchamo = Marchamo("C", 20000m);
            string supervisor = Supervisor();
            object documento = null;
            pasos
                .Paso<FrmMarchamos>(f =>
                {
                    Enfocar(Caja.Field<GridView>(f, "gridViewMarch"), "ID", marchamo);
                    pasos.Luego(f, () => Caja.Tecla(f, Keys.F12));
                })
                .Paso<frmPayments>(f => pasos.Luego(f, () => Caja.Tecla(f, Keys.F2)))
                .Paso<FrmEmisor2>(f => pasos.Luego(f, () => Caja.Tecla(f, Keys.F2)))
                .Paso<frmPayments>(f => pasos.Luego(f, () => Caja.Tecla(f, Keys.F12)))
                .Paso<FrmMarchamos>(f => pasos.Luego(f, () => Caja.Tecla(f, Keys.Alt | Keys.A)))
                .Paso<frmPassword>(f =>
                {
                    f.textEdit1.Text = "sup" + id;
                    pasos.Clic(f, "btnAceptar");
                })
                .Paso<FrmMarchamos>(f =>
                {
                    documento = Recibo();
                    Enfocar(Caja.Field<GridView>(f, "gvMarchamos"), "DOCUMENTO", documento);
                    pasos.Clic(f, "sbtnAceptar");
                })
                .Paso<FrmMarchamos>(f => pasos.Luego(f, () => Caja.Tecla(f, Keys.Escape)));

            Marchamos(2);

            // The card void is logged against this order, not against the receipt.
            object pedido = Sql("SELECT DOCUMENTO_PADRE FROM WMS_DOCUMENTOS WHERE DOCUMENTO = " + documento);
            // The receipt's card payment, charged on the terminal; the void of the charge approved by the terminal
            // for the order, recorded under the supervisor.
            Assert.Equal("1 20000.00 411111******1111", Sql("SELECT CONCAT(TIPO_PAGO, ' ', ROUND(VALOR, 2), ' ', TARJETA) FROM WMS_PAGO_DOCUMENTOS WHERE DOCUMENTO = " + documento));
            // The void is recorded as approved under the supervisor's user name.
            Assert.Equal("Aprobada " + supervisor, Sql("SELECT CONCAT(ESTADO, ' ', USUARIO) FROM TDA_LOG_TARJETAS WHERE TIPO = 'Anulación' AND DOCUMENTO = " + pedido));
            Assert.Contains("Recibo anulado con éxito", pasos.Mensajes);
            Assert.Equal("A", Sql("SELECT ESTADO FROM AM_RECIBOS WHERE ID = '" + marchamo + "'"));
        }

        [Fact]
        public void UnMarchamoPagadoConCrediCuotasSeAnulaEnElServicio()
        {
            string marchamo = Marchamo("D", 15000m);
            Supervisor();
            // INSERT IGNORE makes sure payment type 34 exists without failing when the row is
            // already there.
            Sql("INSERT IGNORE INTO WMS_TIPOS_PAGO (TIPO, DESCRIPCION) VALUES ('34', 'CrediCuotas EK')");
            // The CrediCuotas host listens on port 8212 with user and password "genesis". Each
            // request it receives calls Ajustes.Restaurar. It gets an account 1{id} with 50000
            // available, and is stopped in finally so the port is freed even on failure.
            Genesis.GenesisHost genesis = new Genesis.GenesisHost(8212, "genesis", "genesis");
            genesis.Solicitud += m => Ajustes.Restaurar();
            genesis.Start();
            genesis.AgregarCuenta("1" + id, "ANA MORA", 50000m);
            object documento = null;
            try
            {
                pasos
                    .Paso<FrmMarchamos>(f =>
                    {
                        Enfocar(Caja.Field<GridView>(f, "gridViewMarch"), "ID", marchamo);
                        pasos.Luego(f, () => Caja.Tecla(f, Keys.F12));
                    })
                    .Paso<frmPayments>(f => pasos.Luego(f, () =>
                    {
                        // Alt+E picks CrediCuotas, the customer's cedula goes into the control's
                        // rowCedula, then F11 and F12 are pressed, all in one deferred action.
                        Caja.Tecla(f, Keys.Alt | Keys.E);
                        Caja.Field<ctlCredicuotsEk>(f, "cCredCuotsEk").rowCedula.Properties.Value = "1" + id;
                        Caja.Tecla(f, Keys.F11);
                        Caja.Tecla(f, Keys.F12);
                    }))
                    .Paso<FrmMarchamos>(f => pasos.Luego(f, () => Caja.Tecla(f, Keys.Alt | Keys.A)))
                    .Paso<frmPassword>(f =>
                    {
                        f.textEdit1.Text = "sup" + id;
                        pasos.Clic(f, "btnAceptar");
                    })
                    .Paso<FrmMarchamos>(f =>
                    {
                        documento = Recibo();
                        Enfocar(Caja.Field<GridView>(f, "gvMarchamos"), "DOCUMENTO", documento);
                        pasos.Clic(f, "sbtnAceptar");
                    })
                    .Paso<FrmMarchamos>(f => pasos.Luego(f, () => Caja.Tecla(f, Keys.Escape)));

                Marchamos(2);
            }
            finally { genesis.Stop(); }

            // The purchase charged for the receipt is voided at the service, its amount given back to the account.
            Genesis.GenesisHost.Compra compra = genesis.ObtenerCompras().Single(c => c.Cedula == "1" + id);
            Assert.True(compra.Anulada);
            // The available balance is back at 50000, so the voided purchase's amount was
            // returned.
            Assert.Equal(50000m, genesis.ObtenerCuenta("1" + id).Disponible);
            // The provider transaction stored with the payment must be the host's purchase id, in
            // state A.
            Assert.Equal("A " + compra.Id, Sql("SELECT CONCAT(ESTADO, ' ', ID_TRANS_PROV) FROM TDA_CREDITOEK_PAGOS WHERE ID_CLIENTE = '1" + id + "'"));
            Assert.Contains("Recibo anulado con éxito", pasos.Mensajes);
            Assert.Equal("A", Sql("SELECT ESTADO FROM AM_RECIBOS WHERE ID = '" + marchamo + "'"));
        }

        [Fact]
        public void DesdeElPagoDeServiciosLosMarchamosSeConsultanSinFacturarse()
        {
            string marchamo = Marchamo("E", 8000m);
            string[] pendientes = null;
            bool pedido = true;
            // Here billing's Alt+R opens frmPagoServicios, whose btnMarchamos opens FrmMarchamos.
            pasos
                .Paso<frmPagoServicios>(f => pasos.Clic(f, "btnMarchamos"))
                .Paso<FrmMarchamos>(f =>
                {
                    GridView lista = Caja.Field<GridView>(f, "gridViewMarch");
                    // Every id in the pending list is kept; the assertion expects exactly this
                    // test's marchamo and nothing else.
                    pendientes = Enumerable.Range(0, lista.RowCount).Select(i => Convert.ToString(lista.GetRowCellValue(i, "ID"))).ToArray();
                    Enfocar(lista, "ID", marchamo);
                    pasos.Luego(f, () => Caja.Tecla(f, Keys.F12));
                })
                .Paso<frmPagoServicios>(f =>
                {
                    // Reads the billing screen's order dataset; an empty WMS_DOCUMENTOS table
                    // means the F12 pressed from here added nothing to an order.
                    pedido = Application.OpenForms.OfType<frmMainPOS>().Single().DsPedido.WMS_DOCUMENTOS.Count > 0;
                    pasos.Clic(f, "btnCancelar");
                });

            Ui.Run(() =>
            {
                try
                {
                    // The Marchamos helper is not used because this screen is reached with Alt+R
                    // instead of Alt+T. The check after the run only requires that no step is left
                    // pending.
                    Caja.Tecla(Caja.Facturacion(id), Keys.Alt | Keys.R);
                    return true;
                }
                finally { Caja.Cerrar(); }
            }, pasos.Respuesta());

            // Only the service screen's list: the cashier's pending marchamo is shown, and choosing it bills nothing.
            Assert.True(pasos.Pendientes == 0, string.Join("\n", pasos.Mensajes));
            Assert.Equal(new[] { marchamo }, pendientes);
            Assert.False(pedido);
            // The marchamo must still be pending ('P'), since choosing it from the services screen
            // does not bill it.
            Assert.Equal("P", Sql("SELECT ESTADO FROM AM_RECIBOS WHERE ID = '" + marchamo + "'"));
        }
    }
}
