/*
 * Drives the billing screen through its Alt keys and checks the look-up and collection screens
 * those keys open, against rows each test inserts into the database. Each test seeds its data with
 * helpers that build products, invoices, e-commerce orders and instalments, all keyed by the
 * test's own id. The test then scripts the screen in a Guion: every form that comes to the top is
 * handed to the next step, and message boxes are recorded and accepted. Facturando opens billing
 * for the test's cashier, runs the key presses, closes the cashier's session and fails the test if
 * any step threw. The results the steps read from grids, labels and tables are asserted only after
 * the screens have closed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using RallaTor.GUI.Dialogs.MessageBoxes;
using RallaTor.Tienda.MainForms;
using RallaTor.Tienda.MainForms.Forms;
using Tests.SolveRo;
using Xunit;

namespace Tests.Tienda
{
    /// <summary>
    /// The look-ups and collections that billing (frmMainPOS) opens by its Alt keys: the invoice look-up (Alt+F7)
    /// and the price console (Alt+P), linking the order to another document (Alt+K), the invoices of a points card
    /// (Alt+H), the cash payment of an e-commerce order (Alt+Z), the instalment collections (Alt+Q, Alt+I, Alt+M),
    /// and the opening of the service payments, parcel shipping and marchamo screens (Alt+R, Alt+J, Alt+T). Each
    /// test makes its cashier, products, documents and credits with keys of its own.
    /// </summary>
    [Collection("CApp")]
    public class ConsultasTests : IDisposable
    {
        /// <summary>
        /// The first eight hex digits of a fresh GUID, upper-cased, so the codes, names and cashier
        /// user ("L" + id) of each test instance differ from those of any other run.
        /// </summary>
        private readonly string id = Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
        /// <summary>
        /// A fresh folder under the temp path with a trailing slash; it is handed to Caja.Preparar
        /// and deleted with all its contents in Dispose.
        /// </summary>
        private readonly string log = Path.Combine(Path.GetTempPath(), "consultas-" + Guid.NewGuid().ToString("N")) + "/";
        /// <summary>
        /// Shared by all instances; Numero locks it because Random's state is not meant for
        /// concurrent calls.
        /// </summary>
        private static readonly Random Azar = new Random();

        public ConsultasTests()
        {
            // Runs in the constructor, so every test starts with this log folder and with a
            // cashier named by its own id.
            Caja.Preparar(log);
            Caja.Cajero(id);
        }

        public void Dispose()
        {
            // Recursive, so any files written under the folder during the test go with it.
            Directory.Delete(log, true);
        }

        #region Helpers

        /// <summary>
        /// Answers the dialogs as a cashier: each step gets the screen on top in turn, the messages shown in between
        /// are kept and accepted; with no step left the screen is closed. A step that fails closes its screen.
        /// </summary>
        private sealed class Guion
        {
            /// <summary>
            /// Steps run in the order given; each non-message form that reaches Responder takes
            /// exactly one of them.
            /// </summary>
            private readonly Queue<Action<Form>> pasos;
            /// <summary>
            /// Texts of every message box in the order shown, which tests compare whole against the
            /// expected list.
            /// </summary>
            public readonly List<string> Mensajes = new List<string>();
            /// <summary>
            /// Filled with a step's exception text; Facturando asserts it empty, so a failed
            /// assertion inside a step fails the test there.
            /// </summary>
            public readonly List<string> Errores = new List<string>();

            public Guion(params Action<Form>[] pasos)
            {
                this.pasos = new Queue<Action<Form>>(pasos);
            }

            public void Responder(Form f)
            {
                // Message boxes never consume a step, so a script lists only the real screens, not
                // the messages between them.
                dlgMessageBox box = f as dlgMessageBox;
                if (box != null)
                {
                    Mensajes.Add(box.Message.Text);
                    box.btnAceptar.PerformClick();
                    return;
                }
                // The billing screen is on top for a moment after a dialog closes: it is no step's, and closing it
                // would hide it from the rest of the test.
                if (f is frmMainPOS || f is frmOrderDetail)
                    return;
                // With the script used up, any further screen is closed, which ends a look-up a
                // test no longer needs to read.
                if (pasos.Count == 0)
                {
                    f.Close();
                    return;
                }
                // Closing the form on failure lets the key press return instead of leaving a modal
                // screen open with no step left to answer it.
                try { pasos.Dequeue()(f); }
                catch (Exception ex) { Errores.Add(ex.ToString()); f.Close(); }
            }
        }

        /// <summary>A control of a screen, declared by the screen or by a screen it derives from.</summary>
        private static T Campo<T>(object form, string name)
        {
            // Walks up the hierarchy because GetField on the form's own type does not return
            // private fields declared by a base type; DeclaredOnly keeps each lookup to one level.
            for (Type t = form.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo field = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (field != null)
                    return (T)field.GetValue(form);
            }
            // Reached when no level declares the name; a field of another type than T fails
            // instead at the cast above.
            throw new MissingFieldException(form.GetType().Name, name);
        }

        /// <summary>Clicks a button of the screen after the step ends, so that a message it shows is answered too.</summary>
        private static void Clic(Form form, string boton)
        {
            // Looked up now, so a wrong name throws inside the step and lands in Errores.
            Button b = Campo<Button>(form, boton);
            // Posted rather than run, so the step returns first and whatever the click opens
            // reaches Responder as the next form.
            form.BeginInvoke((Action)(() => b.PerformClick()));
        }

        private static void Escribir(Form form, string campo, object valor)
        {
            // EditValue rather than Text, so the editor receives the value itself; Escanear sets
            // Text because it then raises the key handler by hand.
            Campo<DevExpress.XtraEditors.BaseEdit>(form, campo).EditValue = valor;
        }

        /// <summary>The rows a grid shows, each as the values of the fields asked for.</summary>
        private static List<object[]> Filas(GridView view, params string[] fields)
        {
            // Rows are read in display order, one array per row holding the asked fields in the
            // order given; an empty grid gives an empty list.
            return Enumerable.Range(0, view.RowCount).Select(r => fields.Select(f => view.GetRowCellValue(r, f)).ToArray()).ToList();
        }

        /// <summary>Billing of this test's cashier, a key pressed on it and what the test reads afterwards.</summary>
        private T Facturando<T>(Guion guion, Func<frmMainPOS, T> call)
        {
            // The call's result leaves the lambda, and guion.Responder is passed with it to answer
            // the forms the call brings up.
            T result = Ui.Run(() =>
            {
                // Billing is opened for this test's cashier on every call, so tests that call
                // Facturando twice start from a fresh screen each time.
                try { return call(Caja.Facturacion(id)); }
                finally
                {
                    Caja.Cerrar();
                    // In finally so it runs even when the call throws; it puts every jornada of
                    // the user "L" + id in state 'C'.
                    Caja.Sql("UPDATE TDA_JORNADAS SET ESTADO = 'C' WHERE USUARIO = 'L" + id + "'");
                }
            }, guion.Responder);
            // Checked after the screens are gone, so a step's failure is reported here with its
            // exception text.
            Assert.Empty(guion.Errores);
            return result;
        }

        private static long Numero()
        {
            // Gives 100000000 to 999999998, a nine-digit key used for SKUs and partners.
            lock (Azar) return 100000000L + Azar.Next(0, 899999999);
        }

        private static long Documento()
        {
            // Takes the next value of the WMS_S_DOCUMENTO sequence, so document keys come from the
            // database, not from Numero.
            return Convert.ToInt64(Caja.Sql("SELECT WMS_S_DOCUMENTO.NEXTVAL FROM DUAL"));
        }

        /// <summary>A product of this price, taxed at 13%.</summary>
        private static long Producto(string codigo, string descripcion, decimal precio)
        {
            long sku = Numero();
            // Invariant culture makes a price such as 39.90m print with a point whatever the
            // machine's locale, as the SQL needs.
            Caja.Sql(string.Format(System.Globalization.CultureInfo.InvariantCulture,
                "INSERT INTO WMS_SKUS (SKU, SKU_ALTERNO, DESCRIPCION, PRECIO, PORC_IMPUESTO, ESTADO) VALUES ({0}, '{1}', '{2}', {3}, 13, 'A')", sku, codigo, descripcion, precio));
            return sku;
        }

        /// <summary>An invoice issued today to a customer of this name, with one line per product (quantity, price).</summary>
        private static long Factura(string serie, string numero, string cliente, string tarjeta, params object[] lineas)
        {
            // Every invoice gets its own partner, with NIT "N" + key, so two invoices of one test
            // never share a customer.
            long socio = Numero();
            Caja.Sql("INSERT INTO WMS_SOCIOS (SOCIO, NIT, NOMBRE) VALUES (" + socio + ", 'N" + socio + "', '" + cliente + "')");
            long documento = Documento();
            decimal total = 0;
            // lineas comes in triples (SKU, quantity, unit price); a trailing incomplete triple
            // runs past the end of the array. No lines, as in the linking test, gives a total of 0
            // and no detail rows.
            for (int i = 0; i < lineas.Length; i += 3)
            {
                // E.g. (camisa, 2, 22.12) and (faja, 1, 7.08) add 44.24 + 7.08 = 51.32, the total
                // the look-up test expects.
                total += Convert.ToDecimal(lineas[i + 1]) * Convert.ToDecimal(lineas[i + 2]);
                Caja.Sql(string.Format(System.Globalization.CultureInfo.InvariantCulture,
                    "INSERT INTO WMS_SKUS_X_DOCUMENTO (DOCUMENTO, LINEA, SKU, CANTIDAD, PRECIO_UNITARIO, IMPUESTO, DESCUENTO) VALUES ({0}, {1}, {2}, {3}, {4}, 0, 0)",
                    documento, i / 3 + 1, lineas[i], lineas[i + 1], lineas[i + 2]));
            }
            // The header is written after its lines, with the summed total, SYSDATE as the issue
            // date and type 'F'.
            Caja.Sql(string.Format(System.Globalization.CultureInfo.InvariantCulture,
                "INSERT INTO WMS_DOCUMENTOS (DOCUMENTO, SOCIO, TIPO_DOCUMENTO, SITUACION, SERIE, NO_DOCUMENTO, FECHA_EMISION, TOTAL, TARJETA1, CREADO_POR) VALUES ({0}, {1}, 'F', 3, '{2}', '{3}', SYSDATE, {4}, {5}, 'PRUEBA')",
                documento, socio, serie, numero, total, tarjeta == null ? "NULL" : "'" + tarjeta + "'"));
            return documento;
        }

        /// <summary>Adds a line of this product to the order, as the cashier scans it.</summary>
        private static void Escanear(frmMainPOS pos, string codigo)
        {
            var entrada = pos.pos.ctlAddSkus1;
            Campo<DevExpress.XtraEditors.TextEdit>(entrada, "txtSku").Text = codigo;
            // The handler is called directly with a null sender and an Enter key, the same path
            // the cashier's Enter takes through the entry control.
            entrada.txtSku_KeyPress(null, new KeyPressEventArgs((char)Keys.Enter));
        }

        #endregion

        #region Invoice look-up and price console

        [Fact]
        public void LaConsultaDeFacturasEncuentraLaFacturaConSusLineas()
        {
            long camisa = Producto("C" + id, "Camisa " + id, 25m);
            long faja = Producto("F" + id, "Faja " + id, 8m);
            // Two lines at net prices, totalling 51.32.
            long documento = Factura("A", id, "Cliente " + id, null, camisa, 2m, 22.12m, faja, 1m, 7.08m);
            List<object[]> facturas = null, lineas = null;

            Guion guion = new Guion(
                f => { Assert.IsType<frmConsultaFacturas>(f); Escribir(f, "txtBuscar", id.ToLower()); Clic(f, "btnBuscar"); },
                f =>
                {
                    facturas = Filas(Campo<GridView>(f, "gvFacturas"), "DOCUMENTO", "SERIE", "NO_DOCUMENTO", "NOMBRE", "TOTAL");
                    lineas = Filas(Campo<GridView>(f, "gvDetalle"), "LINEA", "SKU", "DESCRIPCION", "CANTIDAD", "PRECIO_UNITARIO");
                    Clic(f, "btnCerrar");
                });
            // The key press is all the call does; 0 only fills the result type.
            Facturando(guion, pos => { Caja.Tecla(pos, Keys.Alt | Keys.F7); return 0; });

            Assert.Empty(guion.Mensajes);
            object[] factura = Assert.Single(facturas);
            // Numeric columns come back from the grid as decimal, so the long keys are compared as
            // decimal.
            Assert.Equal(new object[] { (decimal)documento, "A", id, "Cliente " + id, 51.32m }, factura);
            Assert.Equal(2, lineas.Count);
            Assert.Equal(new object[] { 1m, (decimal)camisa, "Camisa " + id, 2m, 22.12m }, lineas[0]);
            Assert.Equal(new object[] { 2m, (decimal)faja, "Faja " + id, 1m, 7.08m }, lineas[1]);
        }

        [Fact]
        public void UnNumeroDesconocidoODeUnaNotaDeCreditoNoMuestraFacturaNiLineas()
        {
            // Created as an invoice, then changed to type 'N', so its number exists but belongs to
            // a credit note.
            long nota = Factura("A", "N" + id, "Cliente " + id, null, Producto("C" + id, "Camisa " + id, 25m), 1m, 22.12m);
            Caja.Sql("UPDATE WMS_DOCUMENTOS SET TIPO_DOCUMENTO = 'N' WHERE DOCUMENTO = " + nota);
            List<int> filas = new List<int>();
            // Records the row counts of both grids after each search, two entries per search.
            Action<Form> leer = f => { filas.Add(Campo<GridView>(f, "gvFacturas").RowCount); filas.Add(Campo<GridView>(f, "gvDetalle").RowCount); };

            Guion guion = new Guion(
                f => { Escribir(f, "txtBuscar", "NO" + id); Clic(f, "btnBuscar"); },
                f => { leer(f); Escribir(f, "txtBuscar", "N" + id); Clic(f, "btnBuscar"); },
                f => { leer(f); Clic(f, "btnCerrar"); });
            Facturando(guion, pos => { Caja.Tecla(pos, Keys.Alt | Keys.F7); return 0; });

            // Both searches, the unknown number and the credit note's number, leave both grids
            // empty: 2 searches × 2 grids = four zeros.
            Assert.Equal(new[] { 0, 0, 0, 0 }, filas);
        }

        [Fact]
        public void LaConsolaDePreciosMuestraElPrecioDelProductoDeLaLinea()
        {
            string codigo = "P" + id;
            long sku = Producto(codigo, "Pantalon " + id, 39.90m);
            List<object[]> productos = null;

            Guion guion = new Guion(f =>
            {
                Assert.IsType<frmPricesConsole>(f);
                // The console opens filtered by the code of the order's line, without anything
                // typed into it.
                Assert.Equal(codigo, Campo<DevExpress.XtraEditors.TextEdit>(f, "txtFiltro").EditValue);
                productos = Filas(Campo<GridView>(f, "gvDatos"), "SKU", "SKU_ALTERNO", "DESCRIPCION", "PRECIO");
                Clic(f, "btnSalir");
            });
            Facturando(guion, pos =>
            {
                // Scanned first, so the order has a line whose product the console can show.
                Escanear(pos, codigo);
                Caja.Tecla(pos, Keys.Alt | Keys.P);
                return 0;
            });

            Assert.Empty(guion.Mensajes);
            Assert.Equal(new object[] { (decimal)sku, codigo, "Pantalon " + id, 39.90m }, Assert.Single(productos));
        }

        #endregion

        #region Link/unlink documents, invoices of a points card, e-commerce cash payment

        [Fact]
        public void ElPedidoSeLigaAOtroDocumentoYSeDesliga()
        {
            string codigo = "L" + id;
            Producto(codigo, "Libreta " + id, 3m);
            // An invoice with no lines serves only as the document to link to.
            long padre = Factura("B", id, "Cliente " + id, null);
            object ligado = null, desligado = null, enPantalla = null;
            string textoLigado = null;
            long pedido = 0;
            frmMainPOS facturacion = null;

            Guion guion = new Guion(
                f => { Escribir(f, "txtDocumento", padre.ToString()); Clic(f, "btnLigar"); },
                f =>
                {
                    ligado = Caja.Sql("SELECT DOCUMENTO_PADRE FROM WMS_DOCUMENTOS WHERE DOCUMENTO = " + pedido);
                    textoLigado = Campo<Label>(f, "lblActual").Text;
                    // Besides the database row, the order's row in the billing screen's data set
                    // must carry the parent too.
                    enPantalla = facturacion.DsPedido.WMS_DOCUMENTOS[0]["DOCUMENTO_PADRE"];
                    Clic(f, "btnDesligar");
                },
                f =>
                {
                    // NVL turns an unlinked order's null parent into 0, the value asserted below.
                    desligado = Caja.Sql("SELECT NVL(DOCUMENTO_PADRE, 0) FROM WMS_DOCUMENTOS WHERE DOCUMENTO = " + pedido);
                    Clic(f, "btnCerrar");
                });
            Facturando(guion, pos =>
            {
                facturacion = pos;
                Escanear(pos, codigo);
                // Read after scanning, when the order exists; the steps run after this assignment,
                // so their closures see the number.
                pedido = (long)pos.Order;
                Caja.Tecla(pos, Keys.Alt | Keys.K);
                return 0;
            });

            Assert.Empty(guion.Mensajes);
            Assert.Equal((decimal)padre, Convert.ToDecimal(ligado));
            Assert.Equal((decimal)padre, Convert.ToDecimal(enPantalla));
            Assert.Equal(string.Format("El pedido {0} está ligado al documento {1}", pedido, padre), textoLigado);
            Assert.Equal(0m, Convert.ToDecimal(desligado));
        }

        [Fact]
        public void NoSeLigaADocumentoInexistenteNiAlMismoNiSinPedido()
        {
            string codigo = "L" + id;
            Producto(codigo, "Libreta " + id, 3m);
            long pedido = 0;
            bool ligarSinPedido = true;
            string textoSinPedido = null;

            Guion sinPedido = new Guion(f =>
            {
                // No product has been scanned in this first billing screen, so there is no order
                // to link.
                ligarSinPedido = Campo<Button>(f, "btnLigar").Enabled;
                textoSinPedido = Campo<Label>(f, "lblActual").Text;
                Clic(f, "btnCerrar");
            });
            Facturando(sinPedido, pos => { Caja.Tecla(pos, Keys.Alt | Keys.K); return 0; });
            Assert.False(ligarSinPedido);
            Assert.Equal("No ha ingresado ningún producto al pedido", textoSinPedido);

            Guion guion = new Guion(
                f => { Escribir(f, "txtDocumento", "999999999999"); Clic(f, "btnLigar"); },
                f => { Escribir(f, "txtDocumento", pedido.ToString()); Clic(f, "btnLigar"); },
                f => Clic(f, "btnCerrar"));
            object padre = Facturando(guion, pos =>
            {
                Escanear(pos, codigo);
                pedido = (long)pos.Order;
                Caja.Tecla(pos, Keys.Alt | Keys.K);
                // Read once Alt+K has returned, after both refused attempts.
                return Caja.Sql("SELECT NVL(DOCUMENTO_PADRE, 0) FROM WMS_DOCUMENTOS WHERE DOCUMENTO = " + pedido);
            });

            Assert.Equal(new[] { "El documento no existe", "Ingrese el número de otro documento" }, guion.Mensajes);
            Assert.Equal(0m, Convert.ToDecimal(padre));
        }

        [Fact]
        public void ElFiltroCbbMuestraLasFacturasDeLaTarjeta()
        {
            string tarjeta = "T" + id;
            long documento = Factura("C", id, "Cliente " + id, tarjeta);
            Factura("C", id + "X", "Otro " + id, "U" + id);
            List<object[]> facturas = null;
            int sinFacturas = -1;

            // An empty script: any screen that is not a message box is closed at once, leaving
            // only messages to be recorded.
            Guion guion = new Guion();
            Facturando(guion, pos =>
            {
                Caja.Tecla(pos, Keys.Alt | Keys.H);
                // The filter form is found among the open forms and driven from the call itself;
                // Single fails unless exactly one is open.
                Form filtro = Application.OpenForms.OfType<RallaTor.Tienda.MainForms.Forms.MisPuntos.frm_FiltrarBusquedaFacCBB>().Single();
                Escribir(filtro, "txtTarjeta", tarjeta);
                // Clicked directly, since no step is running; a message it shows still goes to the
                // script's Responder.
                Campo<Button>(filtro, "btnBuscar").PerformClick();
                facturas = Filas(Campo<GridView>(filtro, "gvFacturas"), "SERIE", "NO_DOCUMENTO", "NOMBRE");
                // A card with no invoices, which should empty the grid and show the only message
                // expected.
                Escribir(filtro, "txtTarjeta", "V" + id);
                Campo<Button>(filtro, "btnBuscar").PerformClick();
                sinFacturas = Campo<GridView>(filtro, "gvFacturas").RowCount;
                return 0;
            });

            Assert.Equal(new object[] { "C", id, "Cliente " + id }, Assert.Single(facturas));
            Assert.Equal(0, sinFacturas);
            Assert.Equal(new[] { "No se encontraron facturas" }, guion.Mensajes);
        }

        private static void OrdenEcommerce(string orden, decimal total, string estado)
        {
            Caja.Sql(string.Format(System.Globalization.CultureInfo.InvariantCulture,
                "INSERT INTO EC_ORDENES (CNUM_ORDEN, NTOTAL, DFECHA, CESTADO, CCOD_ESTADO) VALUES ('{0}', {1}, SYSDATE, '{2}', '{3}')",
                orden, total, estado == "EI" ? "EN TIENDA" : "PAGADA EN EFECTIVO", estado));
        }

        [Fact]
        public void LaOrdenEcommercePagadaEnEfectivoQuedaPagada()
        {
            string orden = "EC" + id;
            OrdenEcommerce(orden, 150.25m, "EI");
            string vuelto = null;

            Guion guion = new Guion(
                f => { Escribir(f, "txtOrden", orden); Clic(f, "btnBuscar"); },
                f => { Escribir(f, "txtRecibido", "200"); Clic(f, "btnPagar"); },
                f => { vuelto = Campo<Label>(f, "lblVuelto").Text; Clic(f, "btnCerrar"); });
            Facturando(guion, pos => { Caja.Tecla(pos, Keys.Alt | Keys.Z); return 0; });

            Assert.Empty(guion.Mensajes);
            // 200 received − 150.25 total = 49.75 change.
            Assert.Equal("Vuelto: 49.75", vuelto);
            Assert.Equal("PE", Caja.Sql("SELECT CCOD_ESTADO FROM EC_ORDENES WHERE CNUM_ORDEN = '" + orden + "'"));
            // Amount, user and a count joined by slashes; the count of 1 ties the payment to
            // exactly one jornada of this cashier on the same till.
            Assert.Equal("150.2500/L" + id + "/1", Caja.Sql("SELECT MONTO || '/' || USUARIO || '/' || (SELECT COUNT(1) FROM TDA_JORNADAS J WHERE J.JORNADA = P.JORNADA AND J.USUARIO = P.USUARIO AND J.CAJA = P.CAJA) FROM EC_PAGOS_EFECTIVO P WHERE CNUM_ORDEN = '" + orden + "'"));
        }

        [Fact]
        public void NoSePagaUnaOrdenInexistenteNiPagadaNiConMenosDelTotal()
        {
            string orden = "EC" + id, pagada = "EP" + id;
            OrdenEcommerce(orden, 80m, "EI");
            OrdenEcommerce(pagada, 60m, "PE");
            List<string> datos = new List<string>();
            List<bool> puedePagar = new List<bool>();
            // Runs on the first two searches only, so each list ends with two entries.
            Action<Form> leer = f => { datos.Add(Campo<Label>(f, "lblDatos").Text); puedePagar.Add(Campo<Button>(f, "btnPagar").Enabled); };

            Guion guion = new Guion(
                f => { Escribir(f, "txtOrden", "NO" + id); Clic(f, "btnBuscar"); },
                f => { leer(f); Escribir(f, "txtOrden", pagada); Clic(f, "btnBuscar"); },
                f => { leer(f); Escribir(f, "txtOrden", orden); Clic(f, "btnBuscar"); },
                f => { Escribir(f, "txtRecibido", "79.99"); Clic(f, "btnPagar"); },
                f => Clic(f, "btnCerrar"));
            Facturando(guion, pos => { Caja.Tecla(pos, Keys.Alt | Keys.Z); return 0; });

            Assert.Equal("La orden no existe", datos[0]);
            Assert.EndsWith("La orden ya fue pagada", datos[1]);
            Assert.Equal(new[] { false, false }, puedePagar);
            Assert.Equal(new[] { "El monto recibido debe cubrir el total de la orden (80.00)" }, guion.Mensajes);
            // The refused payment leaves the order in its starting state, and neither order gets a
            // payment row.
            Assert.Equal("EI", Caja.Sql("SELECT CCOD_ESTADO FROM EC_ORDENES WHERE CNUM_ORDEN = '" + orden + "'"));
            Assert.Equal(0L, Convert.ToInt64(Caja.Sql("SELECT COUNT(1) FROM EC_PAGOS_EFECTIVO WHERE CNUM_ORDEN IN ('" + orden + "', '" + pagada + "')")));
        }

        #endregion

        #region Instalment collections

        private static void Cuota(string empresa, string credito, int cuota, string cedula, decimal saldo, int dias)
        {
            Caja.Sql(string.Format(System.Globalization.CultureInfo.InvariantCulture,
                "INSERT INTO CR_CUOTAS (EMPRESA, CREDITO, CUOTA, IDENTIFICACION, NOMBRE, VENCIMIENTO, MONTO, SALDO) VALUES ('{0}', '{1}', {2}, '{3}', 'Deudor {3}', ADDDATE(CURDATE(), {5}), 100, {4})",
                empresa, credito, cuota, cedula, saldo, dias));
        }

        private static decimal Saldo(string empresa, string credito, int cuota)
        {
            return Convert.ToDecimal(Caja.Sql("SELECT SALDO FROM CR_CUOTAS WHERE EMPRESA = '" + empresa + "' AND CREDITO = '" + credito + "' AND CUOTA = " + cuota));
        }

        [Fact]
        public void ElPagoDeUnaCuotaBajaSuSaldo()
        {
            string cedula = "C" + id, credito = "CR" + id;
            // Instalment 1 is 5 days overdue and instalment 2 falls due in 25 days; both have a
            // balance of 100.
            Cuota("IXSAVIO", credito, 1, cedula, 100m, -5);
            Cuota("IXSAVIO", credito, 2, cedula, 100m, 25);
            List<object[]> cuotas = null, despues = null;
            string nombre = null;

            Guion guion = new Guion(
                f => { Escribir(f, "txtIdentificacion", cedula); Clic(f, "btnConsultar"); },
                f =>
                {
                    cuotas = Filas(Campo<GridView>(f, "gvCuotas"), "CREDITO", "CUOTA", "SALDO");
                    nombre = Campo<Label>(f, "lblNombre").Text;
                    Escribir(f, "txtMonto", "40");
                    Clic(f, "btnPagar");
                },
                f => { despues = Filas(Campo<GridView>(f, "gvCuotas"), "CUOTA", "SALDO"); Clic(f, "btnCerrar"); });
            Facturando(guion, pos => { Caja.Tecla(pos, Keys.Alt | Keys.Q); return 0; });

            // The overdue instalment is the first row the grid shows.
            Assert.Equal(new object[] { credito, 1m, 100m }, cuotas[0]);
            Assert.Equal(2, cuotas.Count);
            Assert.Equal("Deudor " + cedula, nombre);
            Assert.Equal(new[] { "Pago de 40.00 aplicado al crédito " + credito }, guion.Mensajes);
            // 40 paid on instalment 1 lowers its balance from 100 to 60, while instalment 2 keeps
            // 100.
            Assert.Equal(60m, Saldo("IXSAVIO", credito, 1));
            Assert.Equal(100m, Saldo("IXSAVIO", credito, 2));
            Assert.Equal(new object[] { 1m, 60m }, despues[0]);
            Assert.Equal("40.0000/L" + id, Caja.Sql("SELECT MONTO || '/' || USUARIO FROM CR_PAGOS_CUOTAS WHERE EMPRESA = 'IXSAVIO' AND CREDITO = '" + credito + "' AND CUOTA = 1"));
        }

        [Fact]
        public void NoSePagaMasQueElSaldoNiCeroYCadaEmpresaCobraLasSuyas()
        {
            string cedula = "C" + id;
            // Two companies lend to the same person; each collection key should list only its own
            // company's credit.
            Cuota("INSTACREDIT", "I" + id, 1, cedula, 30m, 1);
            Cuota("VELRIVIA", "V" + id, 1, cedula, 45m, 1);
            List<string> creditos = new List<string>();

            Guion instacredit = new Guion(
                f => { Escribir(f, "txtIdentificacion", cedula); Clic(f, "btnConsultar"); },
                f =>
                {
                    creditos.AddRange(Filas(Campo<GridView>(f, "gvCuotas"), "CREDITO").Select(c => (string)c[0]));
                    // 30.01 is one cent above the balance of 30, and 0 on the next step is not
                    // above zero; each is refused with the same message.
                    Escribir(f, "txtMonto", "30.01");
                    Clic(f, "btnPagar");
                },
                f => { Escribir(f, "txtMonto", "0"); Clic(f, "btnPagar"); },
                f => Clic(f, "btnCerrar"));
            Facturando(instacredit, pos => { Caja.Tecla(pos, Keys.Alt | Keys.I); return 0; });

            Guion velrivia = new Guion(
                f => { Escribir(f, "txtIdentificacion", cedula); Clic(f, "btnConsultar"); },
                f => { creditos.AddRange(Filas(Campo<GridView>(f, "gvCuotas"), "CREDITO").Select(c => (string)c[0])); Clic(f, "btnCerrar"); });
            Facturando(velrivia, pos => { Caja.Tecla(pos, Keys.Alt | Keys.M); return 0; });

            string sinCuotas = null;
            Guion brateto = new Guion(
                f => { Escribir(f, "txtIdentificacion", cedula); Clic(f, "btnConsultar"); },
                f => { sinCuotas = Campo<Label>(f, "lblNombre").Text; Clic(f, "btnCerrar"); });
            // Alt+Q collects for a third company, which has no instalment for this person.
            Facturando(brateto, pos => { Caja.Tecla(pos, Keys.Alt | Keys.Q); return 0; });

            Assert.Equal(new[] { "I" + id, "V" + id }, creditos);
            string mensaje = "El monto debe ser mayor que cero y no mayor que el saldo de la cuota (30.00)";
            Assert.Equal(new[] { mensaje, mensaje }, instacredit.Mensajes);
            Assert.Equal(30m, Saldo("INSTACREDIT", "I" + id, 1));
            // Neither refused amount wrote a payment row or moved the balance.
            Assert.Equal(0L, Convert.ToInt64(Caja.Sql("SELECT COUNT(1) FROM CR_PAGOS_CUOTAS WHERE CREDITO = 'I" + id + "'")));
            Assert.Equal("El cliente no tiene cuotas pendientes", sinCuotas);
        }

        #endregion

        #region The service payments, parcel shipping and marchamo screens open

        [Fact]
        public void PagoDeServiciosExpressYMarchamosAbrenSinError()
        {
            List<string> abiertas = new List<string>();
            // One step per screen: each records the form's type name and closes it, so the next
            // key press finds billing on top again.
            Guion guion = new Guion(
                f => { abiertas.Add(f.GetType().Name); f.Close(); },
                f => { abiertas.Add(f.GetType().Name); f.Close(); },
                f => { abiertas.Add(f.GetType().Name); f.Close(); });
            Facturando(guion, pos =>
            {
                Caja.Tecla(pos, Keys.Alt | Keys.R);
                Caja.Tecla(pos, Keys.Alt | Keys.J);
                Caja.Tecla(pos, Keys.Alt | Keys.T);
                return 0;
            });

            Assert.Empty(guion.Mensajes);
            // Names the three screens in key order: Alt+R, Alt+J, then Alt+T.
            Assert.Equal(new[] { "frmPagoServicios", "FrmExpress", "FrmMarchamos" }, abiertas);
        }

        #endregion
    }
}
