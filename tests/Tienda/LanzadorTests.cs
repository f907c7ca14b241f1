/*
 * Each test seeds its own rows, tagged with the test's id: a cashier, a shift on register 1, an
 * invoice book whose series is the id, customers by NIT, and invoices with their cash receipts. It
 * then enters the log-in with a function key, works the screen that key opened, and checks the
 * messages answered, the grid rows read back and the database afterwards. Entrando presses the
 * key, types the password, runs the screen work, closes the program's forms in a finally, and
 * fails the test when the Libreto recorded errors. Modal screens such as the payment screen are
 * worked through steps given to the Libreto, and others directly through Pantalla. The last test
 * builds screens no key opens and calls their private handlers by reflection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using RallaTor.GUI;
using RallaTor.Utils;
using RallaTor.Tienda.MainForms;
using RallaTor.Tienda.MainForms.Forms;
using Tests.SolveRo;
using Xunit;

namespace Tests.Tienda
{
    /// <summary>
    /// The screens that the log-in's keys open besides billing: cancel invoices (F3), sales by vendor (F4), the
    /// price console (F5), prepayments (F7), receivables (F8), exchange rates (F11), configuration (F12),
    /// consolidation (Alt+F1), credit notes (Alt+F3) and the voucher query (Alt+F5), on invoices, customers and
    /// vouchers each test makes with its own keys; and the screens nothing opens (FrmBitacora, FrmDepositos,
    /// Frm_FE_Buscar_Proveedor, frmAsignarClienteFEAsociaciones) with their queries.
    /// </summary>
    [Collection("CApp")]
    public class LanzadorTests : IDisposable
    {
        /// <summary>
        /// Eight upper-case hex characters; also used as the invoice book's series and inside NITs
        /// and names.
        /// </summary>
        private readonly string id = Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
        /// <summary>
        /// A log folder per test, removed with its contents in Dispose.
        /// </summary>
        private readonly string log = Path.Combine(Path.GetTempPath(), "lanzador-" + Guid.NewGuid().ToString("N")) + "/";
        /// <summary>
        /// Shared by all instances; Random is not thread-safe, so Numero locks it.
        /// </summary>
        private static readonly Random Azar = new Random();
        private readonly string cajero;

        public LanzadorTests()
        {
            Caja.Preparar(log);
            cajero = Caja.Cajero(id);
        }

        public void Dispose()
        {
            // Closes every shift of the cashier and removes this test's invoice book.
            Caja.Sql("UPDATE TDA_JORNADAS SET ESTADO = 'C' WHERE USUARIO = '" + cajero + "'");
            Caja.Sql("DELETE FROM TDA_TALONARIOS WHERE SERIE = '" + id + "'");
            Directory.Delete(log, true);
        }

        #region Helpers

        private static long Numero()
        {
            // Next returns 0 to 899999998, so the result is a nine-digit number from 100000000 to
            // 999999998, used for customer, voucher and SKU codes and as a currency seed.
            lock (Azar) return 100000000L + Azar.Next(0, 899999999);
        }

        /// <summary>A shift of this test's cashier open on register 1.</summary>
        private long Jornada()
        {
            // Opened with state A, register 1 and opening amount 0; invoices, receipts and notes
            // posted meanwhile land in this shift.
            long jornada = Convert.ToInt64(Caja.Sql("SELECT TDA_S_JORNADA.NEXTVAL FROM DUAL"));
            Caja.Sql("INSERT INTO TDA_JORNADAS (JORNADA, CAJA, USUARIO, ESTADO, FECHA_APERTURA, MONTO_APERTURA) VALUES (" + jornada + ", 1, '" + cajero + "', 'A', SYSDATE, 0)");
            return jornada;
        }

        /// <summary>The invoice book of register 1 for this test, series id; it is taken away when the test ends.</summary>
        private void Talonario()
        {
            // Numbers 1 to 1000, none used yet (ACTUAL 0), active.
            Caja.Sql("INSERT INTO TDA_TALONARIOS (CAJA, SERIE, NUMERO_INICIAL, NUMERO_FINAL, ACTUAL, ACTIVO) VALUES (1, '" + id + "', 1, 1000, 0, 'S')");
        }

        /// <summary>The reprint console (Alt+F2) with this key pressed and this number typed in the tab it opened; returns the value call reads.</summary>
        private T Reimprimiendo<T>(Keys tecla, string campo, string numero, Func<frmRePrinting, T> call)
        {
            // Alt+F2 at the log-in opens the reprint console, which the call then works.
            return Entrando(Keys.Alt | Keys.F2, new Libreto(), login =>
            {
                frmRePrinting consola = Pantalla<frmRePrinting>();
                Caja.Tecla(consola, tecla);
                // The number is typed into the repository item the tab uses for its search.
                Caja.Teclear(consola, Caja.Field<DevExpress.XtraEditors.Repository.RepositoryItem>(consola, campo), numero);
                return call(consola);
            });
        }

        /// <summary>A customer of this NIT; returns its code.</summary>
        private static long Socio(string nit)
        {
            // A random code; the NIT carries the test's id, which is how the screens find the
            // customer.
            long socio = Numero();
            Caja.Sql("INSERT INTO WMS_SOCIOS (SOCIO, NIT, NOMBRE) VALUES (" + socio + ", '" + nit + "', 'Cliente " + nit + "')");
            return socio;
        }

        /// <summary>
        /// An invoice issued today (number = its document), of this customer, shift, vendor, total and balance,
        /// paid in cash (payment type 3) for what is not on credit, on a receipt of the shift as the payment screen
        /// posts it.
        /// </summary>
        private static long Factura(long? socio, long? jornada, string vendedor, decimal total, decimal saldo = 0)
        {
            long documento = Convert.ToInt64(Caja.Sql("SELECT WMS_S_DOCUMENTO.NEXTVAL FROM DUAL"));
            // An invoice with no shift gets NULL, so it belongs to no shift's close.
            string turno = jornada?.ToString() ?? "NULL";
            Caja.Sql(string.Format(CultureInfo.InvariantCulture,
                "INSERT INTO WMS_DOCUMENTOS (DOCUMENTO, SOCIO, TIPO_DOCUMENTO, SITUACION, SERIE, NO_DOCUMENTO, FECHA_EMISION, TOTAL, SALDO, USUARIO1, CREADO_POR, CAJA, JORNADA) VALUES ({0}, {1}, 'F', 3, 'L', '{0}', SYSDATE, {2}, {3}, '{4}', '{4}', 1, {5})",
                documento, socio?.ToString() ?? "NULL", total, saldo, vendedor, turno));
            // Only the paid part gets a receipt: total 113 with balance 0 gives a cash receipt of
            // 113, while total 200 with balance 200 gets none and stays fully on credit.
            if (total > saldo)
            {
                // The receipt is a document of type R whose parent is the invoice.
                long recibo = Convert.ToInt64(Caja.Sql("SELECT WMS_S_DOCUMENTO.NEXTVAL FROM DUAL"));
                Caja.Sql(string.Format(CultureInfo.InvariantCulture,
                    "INSERT INTO WMS_DOCUMENTOS (DOCUMENTO, SOCIO, TIPO_DOCUMENTO, TOTAL, DOCUMENTO_PADRE, USUARIO1, CREADO_POR, CAJA, JORNADA) VALUES ({0}, {1}, 'R', {2}, {3}, '{4}', '{4}', 1, {5})",
                    recibo, socio?.ToString() ?? "NULL", total - saldo, documento, vendedor, turno));
                // One cash line (type 3) at exchange rate 1, with the same amount as paid and as
                // value in currency.
                Caja.Sql(string.Format(CultureInfo.InvariantCulture,
                    "INSERT INTO WMS_PAGO_DOCUMENTOS (DOCUMENTO, TIPO_PAGO, LINEA, VALOR, PAGADO, TASA_CAMBIO, VALOR_MONEDA, FECHA) VALUES ({0}, 3, 1, {1}, {1}, 1, {1}, SYSDATE)",
                    recibo, total - saldo));
                // Links the receipt to the invoice it pays, with the amount covered.
                Caja.Sql(string.Format(CultureInfo.InvariantCulture,
                    "INSERT INTO DOC_ABONO_DOCUMENTOS (RECIBO, DOCUMENTO, VALOR, TIPO_DOCUMENTO) VALUES ({0}, {1}, {2}, 'F')", recibo, documento, total - saldo));
            }
            return documento;
        }

        /// <summary>
        /// The log-in with the key pressed and this test's cashier's password entered, as Program.Main keeps it;
        /// the call then works the screen the key opened. The program's forms are closed after.
        /// </summary>
        private T Entrando<T>(Keys tecla, Libreto libreto, Func<frmLogin, T> call)
        {
            T result = Ui.Run(() =>
            {
                try
                {
                    // The key is pressed before the password is entered, so the screen it chose
                    // opens once the log-in succeeds.
                    frmLogin login = Caja.Login("");
                    Caja.Tecla(login, tecla);
                    Caja.Entrar(login, "clave" + id);
                    return call(login);
                }
                finally
                {
                    // The program's forms are closed even when the call throws.
                    Caja.Cerrar();
                }
            }, libreto.Responder);
            // Errors recorded by the Libreto fail the test only after the run has ended.
            Assert.Empty(libreto.Errores);
            return result;
        }

        private static F Pantalla<F>() where F : Form
        {
            // Single throws unless exactly one form of that type is open.
            return Application.OpenForms.OfType<F>().Single();
        }

        private static void Escribir(object form, string campo, object valor)
        {
            // Editors are set through EditValue on their private fields, as typing would leave
            // them.
            Libreto.Campo<DevExpress.XtraEditors.BaseEdit>(form, campo).EditValue = valor;
        }

        /// <summary>Clicks a button of a screen that is not modal; the messages it shows are answered meanwhile.</summary>
        private static void Pulsar(Form form, string boton)
        {
            // Finds the button by name and clicks it.
            Ui.Find<Button>(form, boton).PerformClick();
        }

        private static void Buscar(Form form, string filtro)
        {
            // Filters, then searches; an empty filter is used to reload the list.
            Escribir(form, "txtFiltro", filtro);
            Pulsar(form, "btnBuscar");
        }

        private static List<string> Filas(object form, string vista, params string[] campos)
        {
            GridView view = Libreto.Campo<GridView>(form, vista);
            // Each row becomes its fields joined by spaces, formatted invariantly, so a stored 200
            // reads "200.0000".
            return Enumerable.Range(0, view.RowCount)
                .Select(r => string.Join(" ", campos.Select(c => Convert.ToString(view.GetRowCellValue(r, c), CultureInfo.InvariantCulture)))).ToList();
        }

        private static decimal Valor(string sql)
        {
            return Convert.ToDecimal(Caja.Sql(sql));
        }

        #endregion

        #region F3: cancel invoices

        [Fact]
        public void F3AnulaLaFacturaDeLaJornadaYElCierreNoLaCuenta()
        {
            long jornada = Jornada();
            long anulada = Factura(null, jornada, cajero, 113m);
            long otra = Factura(null, jornada, cajero, 50m);
            long vale = Numero();
            // An active voucher (A) issued by the invoice to be annulled; annulling must set it to
            // N.
            Caja.Sql("INSERT INTO DOC_VALES (VALE, TIPO, MONTO, ESTADO, DOCUMENTO) VALUES (" + vale + ", 'VA', 10, 'A', " + anulada + ")");
            Libreto libreto = new Libreto();

            List<string>[] listas = Entrando(Keys.F3, libreto, login =>
            {
                frmCancelInvoice f = Pantalla<frmCancelInvoice>();
                // The shift's invoices before the annulment: both.
                List<string> antes = Filas(f, "gvDatos", "NO_DOCUMENTO");
                Buscar(f, anulada.ToString());
                Pulsar(f, "btnAnular");
                // Reloads with an empty filter; only the other invoice is left.
                Buscar(f, "");
                return new[] { antes, Filas(f, "gvDatos", "NO_DOCUMENTO") };
            });

            Assert.Equal(new[] { otra.ToString(), anulada.ToString() }, listas[0]);
            Assert.Equal(new[] { otra.ToString() }, listas[1]);
            Assert.Equal(new[] { "¿Anular la factura L " + anulada + "?", "Factura anulada" }, libreto.Mensajes);
            // Situation 11 is the annulled state, the same value the next test and F4 set by hand.
            Assert.Equal(11m, Valor("SELECT SITUACION FROM WMS_DOCUMENTOS WHERE DOCUMENTO = " + anulada));
            Assert.Equal("N", Caja.Sql("SELECT ESTADO FROM DOC_VALES WHERE VALE = " + vale));

            // The shift close counts only the invoice left.
            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("JORNADA", jornada.ToString());
            DataTable resumen = CApp.bll.getDataSet("PDV", "ResumenJornada", qp).Tables[0];
            Assert.Equal(50m, Convert.ToDecimal(resumen.Compute("SUM(VALOR)", "")));
        }

        [Fact]
        public void F3NoAnulaUnaFacturaDesconocidaNiUnaYaAnulada()
        {
            long jornada = Jornada();
            long factura = Factura(null, jornada, cajero, 113m);
            Libreto libreto = new Libreto();

            Entrando(Keys.F3, libreto, login =>
            {
                frmCancelInvoice f = Pantalla<frmCancelInvoice>();
                // A filter that matches nothing leaves no invoice selected, which gives
                // "Seleccione la factura a anular".
                Buscar(f, "X" + id);
                Pulsar(f, "btnAnular");
                Buscar(f, factura.ToString());
                // Another register annuls it while the list shows it.
                Caja.Sql("UPDATE WMS_DOCUMENTOS SET SITUACION = 11 WHERE DOCUMENTO = " + factura);
                Pulsar(f, "btnAnular");
                return 0;
            });

            // The last message is compared by Contains, since the check only needs it to carry the
            // already-annulled text.
            Assert.Equal(new[] { "Seleccione la factura a anular", "¿Anular la factura L " + factura + "?", "La factura ya está anulada" },
                libreto.Mensajes.Select(m => m.Contains("La factura ya está anulada") ? "La factura ya está anulada" : m));
        }

        #endregion

        #region F8 receivables, F7 prepayments

        /// <summary>
        /// Opens a tender of the payment screen by its key, presses Enter in its amount (the amount typed, or the one
        /// the screen proposes), as the cashier does; then presses the key given there.
        /// </summary>
        private static void Pago(frmPayments f, Keys tender, string control, decimal? monto, Keys tecla)
        {
            // The tender key opens the tender control inside panelControl3, looked up by its name.
            Caja.Tecla(f, tender);
            Control c = Caja.Field<PanelControl>(f, "panelControl3").Controls[control];
            // The private txtMonto_KeyDown is invoked with a fresh TextEdit as sender, whose
            // EditValue is the amount; null leaves the amount to the screen.
            c.GetType().GetMethod("txtMonto_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(c, new object[] { new TextEdit { EditValue = monto }, new KeyEventArgs(Keys.Return) });
            // Keys.None presses nothing further, so another tender can be added before posting.
            if (tecla != Keys.None)
                Caja.Tecla(f, tecla);
        }

        /// <summary>The receipt of the shift that pays the invoice: its payments (type and amount) and what it covers of it.</summary>
        private static string Recibo(long factura, long jornada)
        {
            // One string per receipt: each payment as type:value ordered by type and line, then "
            // = " and the amount covered, e.g. "3:80.00 3:120.00 = 200.00". Only receipts of the
            // given shift count.
            return Convert.ToString(Caja.Sql("SELECT CONCAT(GROUP_CONCAT(CONCAT(P.TIPO_PAGO, ':', ROUND(P.VALOR, 2)) ORDER BY P.TIPO_PAGO, P.LINEA SEPARATOR ' '), ' = ', ROUND(MAX(A.VALOR), 2)) FROM DOC_ABONO_DOCUMENTOS A, WMS_DOCUMENTOS R, WMS_PAGO_DOCUMENTOS P WHERE A.DOCUMENTO = " + factura +
                " AND R.DOCUMENTO = A.RECIBO AND R.TIPO_DOCUMENTO = 'R' AND R.JORNADA = " + jornada + " AND P.DOCUMENTO = R.DOCUMENTO"), CultureInfo.InvariantCulture);
        }

        [Fact]
        public void F8LlevaLaFacturaDeCreditoALaPantallaDePagosQueLaCobraEnUnReciboDeLaJornadaCuandoCubreSuSaldo()
        {
            long jornada = Jornada();
            Talonario();
            string nit = "N" + id;
            // All 200 on credit and not in a shift, so it shows in receivables with balance 200.
            long factura = Factura(Socio(nit), null, "OTRO", 200m, 200m);
            Libreto libreto = new Libreto(f =>
            {
                frmPayments pago = (frmPayments)f;
                // 80 in cash and F12, which is refused as less than the invoice ("El total de la
                // factura es mayor al total abonado"); then 120 more, which reaches 200 and posts.
                Pago(pago, Keys.F3, "ctlCash", 80m, Keys.F12);
                Pago(pago, Keys.F3, "ctlCash", 120m, Keys.F12);
            });
            string[] antes = Tests.Impresion.PdfPrinter.Jobs();

            List<string>[] filas = Entrando(Keys.F8, libreto, login =>
            {
                frmPagoCredito f = Pantalla<frmPagoCredito>();
                // Collecting before searching selects nothing and gives "Seleccione la factura a
                // cobrar".
                Pulsar(f, "btnCobrar");
                Buscar(f, nit);
                List<string> antes = Filas(f, "gvDatos", "NO_DOCUMENTO", "SALDO");
                Pulsar(f, "btnCobrar");
                return new[] { antes, Filas(f, "gvDatos", "NO_DOCUMENTO", "SALDO") };
            });

            // Before payment the invoice shows its full balance; after payment nothing is left to
            // collect.
            Assert.Equal(new[] { factura + " 200.0000" }, filas[0]);
            Assert.Empty(filas[1]);
            Assert.Equal(new[] { "Seleccione la factura a cobrar", "El total de la factura es mayor al total abonado" }, libreto.Mensajes);
            Assert.Equal(0m, Valor("SELECT SALDO FROM WMS_DOCUMENTOS WHERE DOCUMENTO = " + factura));
            // Both cash lines are in one receipt of the shift opened by this test, covering the
            // whole 200.
            Assert.Equal("3:80.00 3:120.00 = 200.00", Recibo(factura, jornada));

            // The receipt is numbered by its document in the series of the register's invoice book: it prints so, and
            // the reprint console finds it by that number (F10) and reprints it (F12).
            string numero = Convert.ToInt64(Caja.Sql("SELECT MAX(RECIBO) FROM DOC_ABONO_DOCUMENTOS WHERE DOCUMENTO = " + factura)).ToString();
            Assert.Contains("Recibo: " + id + "-" + numero, Tests.Impresion.PdfPrinter.Impreso(antes));
            // A new snapshot, so the check below sees only the reprint's job.
            antes = Tests.Impresion.PdfPrinter.Jobs();
            Reimprimiendo(Keys.F10, "repRecibo", numero, consola => { Caja.Tecla(consola, Keys.F12); return 0; });
            Assert.Contains("Recibo: " + id + "-" + numero, Tests.Impresion.PdfPrinter.Impreso(antes));
        }

        [Fact]
        public void F8ConProntoPagoAltF8ElDescuentoDelClienteCubreParteDeLaFactura()
        {
            long jornada = Jornada();
            string nit = "N" + id;
            long factura = Factura(Socio(nit), null, "OTRO", 200m, 200m);
            // MAX returns one row even with no parameter, NULL then, so the finally knows whether
            // to delete or restore.
            object antes = Caja.Sql("SELECT MAX(VALOR) FROM CG_PARAMETERS WHERE PARAMETRO = 'PRPA'");
            // A 5% prompt-payment discount for the customer.
            Caja.Sql("REPLACE INTO CG_PARAMETERS (PARAMETRO, VALOR) VALUES ('PRPA', '5')");
            Libreto libreto = new Libreto(f =>
            {
                frmPayments pago = (frmPayments)f;
                // The prompt-payment tender with no amount takes the discount the screen proposes,
                // 5% of 200 = 10, posted as payment type 8; cash 190 then covers the rest.
                Pago(pago, Keys.Alt | Keys.F8, "ctlProntoPago", null, Keys.None);
                Pago(pago, Keys.F3, "ctlCash", 190m, Keys.F12);
            });
            try
            {
                Entrando(Keys.F8, libreto, login =>
                {
                    frmPagoCredito f = Pantalla<frmPagoCredito>();
                    Buscar(f, nit);
                    Pulsar(f, "btnCobrar");
                    return 0;
                });
            }
            finally
            {
                // Restores the parameter's earlier value, or removes it if it had none.
                Caja.Sql(antes == null || antes is DBNull ? "DELETE FROM CG_PARAMETERS WHERE PARAMETRO = 'PRPA'" : "UPDATE CG_PARAMETERS SET VALOR = '" + antes + "' WHERE PARAMETRO = 'PRPA'");
            }

            // The two tenders add up to the balance, so no message is shown.
            Assert.Empty(libreto.Mensajes);
            Assert.Equal(0m, Valor("SELECT SALDO FROM WMS_DOCUMENTOS WHERE DOCUMENTO = " + factura));
            Assert.Equal("3:190.00 8:10.00 = 200.00", Recibo(factura, jornada));
        }

        [Fact]
        public void F7RegistraElPagoAnticipadoDelClienteYNoDeUnNitDesconocido()
        {
            long jornada = Jornada();
            Talonario();
            string nit = "N" + id;
            long socio = Socio(nit);
            Libreto libreto = new Libreto();

            List<string> filas = Entrando(Keys.F7, libreto, login =>
            {
                frmPagosAnticipados f = Pantalla<frmPagosAnticipados>();
                // An unknown NIT is refused; the same amount is then registered for the real
                // customer.
                Escribir(f, "txtNit", "X" + id);
                Escribir(f, "txtMonto", "300");
                Pulsar(f, "btnRegistrar");
                Escribir(f, "txtNit", nit);
                Pulsar(f, "btnRegistrar");
                return Filas(f, "gvDatos", "NIT", "SALDO");
            });

            Assert.Equal(new[] { "No existe un cliente con ese NIT", "Pago anticipado registrado" }, libreto.Mensajes);
            Assert.Equal(new[] { nit + " 300.0000" }, filas);
            // A prepayment is a receipt with no parent invoice, whose balance is the amount paid.
            Assert.Equal(300m, Valor("SELECT SUM(SALDO) FROM WMS_DOCUMENTOS WHERE TIPO_DOCUMENTO = 'R' AND DOCUMENTO_PADRE IS NULL AND SOCIO = " + socio + " AND JORNADA = " + jornada));
            // numbered by its document in the series of the register's invoice book
            Assert.Equal(id, Caja.Sql("SELECT SERIE FROM WMS_DOCUMENTOS WHERE TIPO_DOCUMENTO = 'R' AND NO_DOCUMENTO = DOCUMENTO AND SOCIO = " + socio));
        }

        #endregion

        #region Alt+F3 credit notes, Alt+F1 consolidation

        [Fact]
        public void AltF3CreaLaNotaDeCreditoDeLaFacturaHastaLoDisponible()
        {
            long jornada = Jornada();
            // A 113 invoice paid in cash and not in a shift; the note is created in the test's
            // shift.
            long factura = Factura(null, null, "OTRO", 113m);
            Libreto libreto = new Libreto();

            List<string> disponible = Entrando(Keys.Alt | Keys.F3, libreto, login =>
            {
                frmCrearNotaCredito f = Pantalla<frmCrearNotaCredito>();
                Buscar(f, factura.ToString());
                // 50 is accepted; 70 is then refused, since only 113 − 50 = 63 is left.
                Escribir(f, "txtMonto", "50");
                Escribir(f, "txtObservaciones", "Precio rebajado");
                Pulsar(f, "btnCrear");
                Escribir(f, "txtMonto", "70");
                Pulsar(f, "btnCrear");
                return Filas(f, "gvDatos", "DISPONIBLE");
            });

            Assert.Equal(new[] { "Nota de crédito creada", "El monto debe ser mayor que cero y no mayor que lo disponible de la factura" }, libreto.Mensajes);
            Assert.Equal(new[] { "63.0000" }, disponible);
            Assert.Equal("50.0000 Precio rebajado", Caja.Sql("SELECT CONCAT_WS(' ', TOTAL, OBSERVACIONES) FROM WMS_DOCUMENTOS WHERE TIPO_DOCUMENTO = 'N' AND DOCUMENTO_PADRE = " + factura + " AND JORNADA = " + jornada));
        }

        [Fact]
        public void AltF1ConsolidaLasFacturasDelClienteUnaSolaVez()
        {
            Jornada();
            Talonario();
            string nit = "N" + id;
            long socio = Socio(nit);
            long primera = Factura(socio, null, "OTRO", 100m);
            long segunda = Factura(socio, null, "OTRO", 50m);
            Libreto libreto = new Libreto();

            List<string> filas = Entrando(Keys.Alt | Keys.F1, libreto, login =>
            {
                var f = Pantalla<RallaTor.Tienda.MainForms.Forms.CierreConsol.frmConsolidacion>();
                // An unknown NIT first, which must give "No existe un cliente con ese NIT".
                Escribir(f, "txtNit", "X" + id);
                Pulsar(f, "btnBuscar");
                Escribir(f, "txtNit", nit);
                Pulsar(f, "btnBuscar");
                List<string> lista = Filas(f, "gvDatos", "NO_DOCUMENTO");
                Pulsar(f, "btnConsolidar");
                // The second consolidation finds nothing left, since both invoices are
                // consolidated already.
                Pulsar(f, "btnConsolidar");
                return lista;
            });

            Assert.Equal(new[] { primera.ToString(), segunda.ToString() }, filas);
            Assert.Equal(new[] { "No existe un cliente con ese NIT", "Facturas consolidadas", "No hay facturas que consolidar" }, libreto.Mensajes);
            // Returns the consolidated invoice only when both invoices point to the same one;
            // otherwise there is no row and the next query matches nothing.
            object consolidada = Caja.Sql("SELECT MAX(FACTURA_CONSOLIDADA) FROM WMS_DOCUMENTOS WHERE DOCUMENTO IN (" + primera + ", " + segunda + ") HAVING COUNT(DISTINCT FACTURA_CONSOLIDADA) = 1 AND COUNT(FACTURA_CONSOLIDADA) = 2");
            // The consolidated invoice (FC) totals 100 + 50.
            Assert.Equal(150m, Valor("SELECT TOTAL FROM WMS_DOCUMENTOS WHERE TIPO_DOCUMENTO = 'FC' AND DOCUMENTO = " + consolidada));
            // It has the series of the register's invoice book, in which the reprint console finds it by its number (F9).
            string numero = Convert.ToString(Caja.Sql("SELECT NO_DOCUMENTO FROM WMS_DOCUMENTOS WHERE DOCUMENTO = " + consolidada));
            // The series shown by the console for that number must be the test's invoice book.
            Assert.Equal(id, Reimprimiendo(Keys.F9, "txtFacturaFC", numero, consola =>
                Convert.ToString(Caja.Field<DevExpress.XtraVerticalGrid.Rows.MultiEditorRow>(consola, "multiEditorRow2").PropertiesCollection[0].Value)));
        }

        #endregion

        #region F4 sales by vendor, F5 prices, Alt+F5 vouchers

        [Fact]
        public void F4SumaLasFacturasDelDiaPorVendedorSinLasAnuladas()
        {
            Jornada();
            string vendedor = "V" + id;
            Factura(null, null, vendedor, 100m);
            Factura(null, null, vendedor, 50m);
            // A third invoice annulled (situation 11), which the sums must leave out.
            Caja.Sql("UPDATE WMS_DOCUMENTOS SET SITUACION = 11 WHERE DOCUMENTO = " + Factura(null, null, vendedor, 70m));
            Libreto libreto = new Libreto();

            List<string> filas = Entrando(Keys.F4, libreto, login =>
                Filas(Pantalla<frmVendorSales>(), "gvVentas", "VENDEDOR", "FACTURAS", "TOTAL").Where(l => l.StartsWith(vendedor)).ToList());

            Assert.Empty(libreto.Mensajes);
            Assert.Equal(new[] { vendedor + " 2 150.0000" }, filas);
        }

        [Fact]
        public void F5MuestraElPrecioDelProducto()
        {
            long sku = Numero();
            // Price 2260 with 13% tax; the search below types the description in lower case.
            Caja.Sql("INSERT INTO WMS_SKUS (SKU, SKU_ALTERNO, DESCRIPCION, PRECIO, PORC_IMPUESTO, ESTADO) VALUES (" + sku + ", 'P" + id + "', 'Taza " + id + "', 2260, 13, 'A')");
            Libreto libreto = new Libreto();

            List<string> filas = Entrando(Keys.F5, libreto, login =>
            {
                frmPricesConsole f = Pantalla<frmPricesConsole>();
                // Part of the description in lower case must still find the product.
                Buscar(f, "taza " + id.ToLower());
                return Filas(f, "gvDatos", "SKU_ALTERNO", "PRECIO");
            });

            Assert.Empty(libreto.Mensajes);
            Assert.Equal(new[] { "P" + id + " 2260.0000" }, filas);
        }

        [Fact]
        public void AltF5ConsultaLosValesDeUnCliente()
        {
            Jornada();
            long socio = Socio("N" + id);
            long vale = Numero();
            long factura = Factura(socio, null, "OTRO", 10m);
            Caja.Sql("INSERT INTO DOC_VALES (VALE, TIPO, MONTO, ESTADO, SOCIO, DOCUMENTO) VALUES (" + vale + ", 'VA', 25, 'A', " + socio + ", " + factura + ")");
            List<string> filas = null;
            // The voucher screen is modal: the first step filters by the customer's code and
            // searches, and the second reads the grid and closes it.
            Libreto libreto = new Libreto(
                f => { Assert.IsType<FrmVales>(f); Escribir(f, "txtFiltro", socio.ToString()); Libreto.Clic(f, "btnBuscar"); },
                f => { filas = Filas(f, "gvDatos", "VALE", "MONTO", "ESTADO", "DOCUMENTO"); f.Close(); });

            // All the work is in the Libreto's steps, so the call only returns.
            Entrando(Keys.Alt | Keys.F5, libreto, login => 0);

            Assert.Empty(libreto.Mensajes);
            Assert.Equal(new[] { vale + " 25.0000 A " + factura }, filas);
        }

        #endregion

        #region F11 exchange rates, F12 configuration

        [Fact]
        public void F11GuardaLaTasaDeCambioYNoUnaTasaEnCero()
        {
            // Numero() % 1000 is 0 to 999, so the code lies from 9000 to 9999.
            long moneda = 9000 + Numero() % 1000;
            Caja.Sql("INSERT INTO CG_MONEDAS (MONEDA, DESCRIPCION, SIMBOLO, BASE, TASA_CAMBIO) VALUES (" + moneda + ", 'Moneda " + id + "', 'M', 'N', 500)");
            Libreto libreto = new Libreto();
            try
            {
                Entrando(Keys.F11, libreto, login =>
                {
                    var f = Pantalla<RallaTor.Tienda.Dialogs.ChangeRate.dlgChangeRage>();
                    // The rate is edited in the grid's data table, as a cell edit would do.
                    DataTable tasas = (DataTable)Libreto.Campo<DevExpress.XtraGrid.GridControl>(f, "gcDatos").DataSource;
                    DataRow fila = tasas.Select("MONEDA = " + moneda).Single();
                    // Zero is refused with a message; 512.5 is then saved.
                    fila["TASA_CAMBIO"] = 0m;
                    Pulsar(f, "btnGuardar");
                    fila["TASA_CAMBIO"] = 512.5m;
                    Pulsar(f, "btnGuardar");
                    return 0;
                });
                Assert.Equal(new[] { "La tasa de cambio debe ser mayor que cero" }, libreto.Mensajes);
                Assert.Equal(512.5m, Valor("SELECT TASA_CAMBIO FROM CG_MONEDAS WHERE MONEDA = " + moneda));
            }
            finally
            {
                // The currency is removed whatever the asserts found.
                Caja.Sql("DELETE FROM CG_MONEDAS WHERE MONEDA = " + moneda);
            }
        }

        [Fact]
        public void F12GuardaElEsquemaElegidoComoConexionDeLaCaja()
        {
            const string clave = "Software\\Telbefen\\POS Retail 8.0.0";
            // The connection saved before the test, restored in the finally.
            object antes = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(clave).GetValue("Conexion");
            Libreto libreto = new Libreto(
                f =>
                {
                    Assert.IsType<frmConfiguration>(f);
                    // The registry is changed first, so the final value must come from the screen;
                    // an empty schema is refused.
                    Microsoft.Win32.Registry.CurrentUser.CreateSubKey(clave).SetValue("Conexion", "Otra");
                    ((frmConfiguration)f).rowEsquema.Properties.Value = null;
                    Libreto.Clic(f, "btnAceptar");
                },
                f => { ((frmConfiguration)f).rowEsquema.Properties.Value = "Oracle.POS"; Libreto.Clic(f, "btnAceptar"); });
            try
            {
                // The log-in's schema combo must show the chosen schema after configuration.
                object esquema = Entrando(Keys.F12, libreto, login => Libreto.Campo<DevExpress.XtraEditors.BaseEdit>(login, "cmbEsquemas").EditValue);
                Assert.Equal(new[] { "Seleccione el esquema de conexión" }, libreto.Mensajes);
                Assert.Equal("Oracle.POS", esquema);
                Assert.Equal("Oracle.POS", Microsoft.Win32.Registry.CurrentUser.OpenSubKey(clave).GetValue("Conexion"));
            }
            finally
            {
                Microsoft.Win32.Registry.CurrentUser.CreateSubKey(clave).SetValue("Conexion", antes);
            }
        }

        #endregion

        #region The screens nothing opens

        [Fact]
        public void LasPantallasSinMenuMuestranSusMarcasDepositosYClientes()
        {
            // A mark of this cashier, which the log screen must list by its user.
            Caja.Sql("INSERT INTO TDA_MARCAS (CONSECUTIVO, USUARIO, ENTRADA) VALUES (TDA_S_MARCA.NEXTVAL, '" + cajero + "', SYSDATE)");
            string deposito = "D" + id;
            // 100 in currency 2 at rate 520, which the deposit screen shows as 52000.00.
            Caja.Sql("INSERT INTO TDA_DEPOSITOS (NO_DEPOSITO, JORNADA, CAJA, MONEDA, MONTO, TASA_CAMBIO, FECHA, USUARIO) VALUES ('" + deposito + "', 999999999, 1, 2, 100, 520, SYSDATE, '" + cajero + "')");
            // "3" followed by nine digits, a ten-character identification.
            string identificacion = "3" + Numero();
            Caja.Sql("INSERT INTO FE_CLIENTES (IDENTIFICACION, NOMBRE) VALUES ('" + identificacion + "', 'Proveedor " + id + "')");
            Libreto libreto = new Libreto();

            List<string>[] vistas = Ui.Run(() =>
            {
                try
                {
                    // The date is set before the screen is built.
                    RallaTor.Tienda.FrmBitacora.Fecha = DateTime.Now;
                    var bitacora = new RallaTor.Tienda.FrmBitacora();
                    bitacora.Show();
                    var depositos = new RallaTor.Tienda.MainForms.Forms.CierreConsol.FrmDepositos();
                    depositos.Show();
                    var buscar = new RallaTor.Tienda.Frm_FE_Buscar_Proveedor();
                    buscar.Show();
                    Libreto.Campo<Control>(buscar, "txt_Busqueda").Text = "proveedor " + id.ToLower();
                    // The private key-press handler runs with Enter, as the search box's Enter
                    // does.
                    buscar.GetType().GetMethod("txt_Busqueda_KeyPress", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(buscar, new object[] { null, new KeyPressEventArgs((char)Keys.Return) });
                    List<string> porNombre = Filas(buscar, "dgv_Buscar", "IDENTIFICACION", "NOMBRE");
                    // The first six characters of the identification must find it.
                    Libreto.Campo<Control>(buscar, "txt_Busqueda").Text = identificacion.Substring(0, 6);
                    buscar.GetType().GetMethod("txt_Busqueda_KeyPress", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(buscar, new object[] { null, new KeyPressEventArgs((char)Keys.Return) });
                    List<string> porId = Filas(buscar, "dgv_Buscar", "IDENTIFICACION").Where(i => i == identificacion).ToList();
                    // An identification is also typed with its dashes, 3-101-...
                    Libreto.Campo<Control>(buscar, "txt_Busqueda").Text = identificacion.Substring(0, 1) + "-" + identificacion.Substring(1, 3) + "-" + identificacion.Substring(4);
                    buscar.GetType().GetMethod("txt_Busqueda_KeyPress", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(buscar, new object[] { null, new KeyPressEventArgs((char)Keys.Return) });
                    // Set before Init, so the screen proposes this cashier as the vendor.
                    CApp.usuario = cajero;
                    var asignar = new frmAsignarClienteFEAsociaciones();
                    asignar.Init(null);
                    asignar.Show();
                    RallaTor.Model.PDV.DsPDV pedido = Libreto.Campo<RallaTor.Model.PDV.DsPDV>(asignar, "dsPDV1");
                    return new[]
                    {
                        Filas(bitacora, "gridView1", "EMAIL").Where(u => u == cajero).ToList(),
                        Filas(depositos, "gvDepositos", "NO_DEPOSITO", "MONTO_COLONES").Where(d => d.StartsWith(deposito)).ToList(),
                        porNombre,
                        porId,
                        Filas(buscar, "dgv_Buscar", "IDENTIFICACION").Where(i => i == identificacion).ToList(),
                        new List<string> { Libreto.Campo<cDatosDocumento>(asignar, "doc").Vendedor, pedido.VENDEDORES.Select("USUARIO = '" + cajero + "'").Length.ToString() }
                    };
                }
                finally
                {
                    // The forms built here are closed even when a step throws.
                    Caja.Cerrar();
                }
            }, libreto.Responder);

            Assert.Empty(libreto.Mensajes);
            Assert.Equal(new[] { cajero }, vistas[0]);
            Assert.Equal(new[] { deposito + " 52000.00" }, vistas[1]);
            Assert.Equal(new[] { identificacion + " Proveedor " + id }, vistas[2]);
            Assert.Equal(new[] { identificacion }, vistas[3]);
            Assert.Equal(new[] { identificacion }, vistas[4]);
            // A cashier who sells is the vendor the customer screen of an association order proposes.
            Assert.Equal(new[] { cajero, "1" }, vistas[5]);
        }

        #endregion
    }
}
