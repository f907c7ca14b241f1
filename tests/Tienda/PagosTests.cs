/*
 * Tests of the payment screen that the billing screen opens with F12. Each test makes its own
 * cashier, products, invoice book and, where it needs them, clients, vouchers or currencies.
 * Cobrando opens billing, builds the order, opens the payment screen and hands it to a test's
 * action. The form answerer that Responder builds takes in turn the payment screen, message boxes
 * and any other dialog. Dialog texts and names end up in vistos, which the tests compare exactly,
 * so a message or an unanswered screen appearing out of turn fails the test. The database and the
 * printed PDF jobs are then checked.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using RallaTor.BLL;
using RallaTor.DAL;
using RallaTor.GUI;
using RallaTor.GUI.Dialogs.MessageBoxes;
using RallaTor.Tienda.MainForms;
using RallaTor.Tienda.MainForms.Controls;
using RallaTor.Tienda.MainForms.Forms;
using Tests.Impresion;
using Tests.SolveRo;
using Xunit;
using static Tests.Tienda.Caja;

namespace Tests.Tienda
{
    /// <summary>
    /// The payment screen as the billing screen opens it (F12 on an order): the in-store tenders taken
    /// through their keys and controls, the invoice posted by F12 (the order, its invoice with its lines,
    /// the receipt with its payments, in one transaction) and printed, and Esc, which leaves the order
    /// unbilled. Each test makes its cashier and its products.
    /// </summary>
    [Collection("CApp")]
    public class PagosTests : IDisposable
    {
        /// <summary>
        /// Eight upper-case hex characters, unique to the test; used as the cashier, the
        /// invoice-book series and a suffix on names, so rows of parallel or earlier runs never
        /// match.
        /// </summary>
        private readonly string id = Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
        /// <summary>
        /// A fresh folder under the temp path, given to Caja.Preparar and deleted with everything
        /// in it by Dispose.
        /// </summary>
        private readonly string log = Path.Combine(Path.GetTempPath(), "pagos-" + Guid.NewGuid().ToString("N")) + "/";
        /// <summary>
        /// Every message-box text, unmatched dialog and exception text that the answerer noted, in
        /// the order they appeared; tests assert on the whole list.
        /// </summary>
        private readonly List<string> vistos = new List<string>();
        /// <summary>
        /// Captured before any test swaps CApp.bll for a Parametros, so Dispose can put the shared
        /// business layer back for the next test in the collection.
        /// </summary>
        private readonly BLLServer bll;

        public PagosTests()
        {
            // Must run before the business layer is read on the next line.
            Caja.Preparar(log);
            bll = CApp.bll;
        }

        public void Dispose()
        {
            // Restored first, so a failed cleanup step below cannot leave a test's parameter
            // overrides in place for later tests.
            CApp.bll = bll;
            // Removes only this test's invoice book, found by its series, the test's id; tests
            // that never call Talonario delete nothing here.
            Caja.Sql("DELETE FROM TDA_TALONARIOS WHERE SERIE = '" + id + "'");
            Directory.Delete(log, true);
        }

        /// <summary>A product of this name, price (tax included) and tax percentage; returns its code.</summary>
        private string Producto(string descripcion, decimal precio, decimal impuesto)
        {
            // A SKU in the range 600000000000 to 699999999999, taken from a random hash so
            // products of different tests do not collide.
            long sku = 600000000000L + Math.Abs(Guid.NewGuid().GetHashCode()) % 100000000000L;
            string codigo = "P" + sku;
            // Formats with the invariant culture so a price such as 282.50 is written with a dot
            // in the SQL whatever the machine's locale. Argument {4} (the description) is placed
            // before {2} and {3} in the column order.
            Caja.Sql(string.Format(CultureInfo.InvariantCulture,
                "INSERT INTO WMS_SKUS (SKU, SKU_ALTERNO, DESCRIPCION, PRECIO, PORC_IMPUESTO, ESTADO) VALUES ({0}, '{1}', '{4}', {2}, {3}, 'A')",
                sku, codigo, precio, impuesto, descripcion));
            return codigo;
        }

        /// <summary>
        /// The invoice book of register 1 (the test's register) for this test: series id, numbers 1 to `final`,
        /// `usadas` of them used; it is taken away when the test ends.
        /// </summary>
        private void Talonario(long final, long usadas)
        {
            // Register 1 with numbers 1 to final and ACTUAL set to usadas. For example,
            // Talonario(1000, 41) makes the next invoice number 42, and Talonario(50, 50) leaves
            // none left.
            Caja.Sql("INSERT INTO TDA_TALONARIOS (CAJA, SERIE, NUMERO_INICIAL, NUMERO_FINAL, ACTUAL, ACTIVO) VALUES (1, '" + id + "', 1, " + final + ", " + usadas + ", 'S')");
        }

        private static decimal Numero(object valor)
        {
            return Convert.ToDecimal(valor);
        }

        /// <summary>
        /// Fills the rows of a tender's grid (row name, value) and presses Enter in its amount, as the
        /// cashier does.
        /// </summary>
        private static void Pagar(Control tender, params object[] filasValores)
        {
            // Arguments come in pairs: an EditorRow field name of the tender control, then the
            // value to put in it. With no pairs, only Enter is pressed, which takes whatever value
            // the row already proposes.
            for (int i = 0; i < filasValores.Length; i += 2)
                Caja.Field<DevExpress.XtraVerticalGrid.Rows.EditorRow>(tender, (string)filasValores[i]).Properties.Value = filasValores[i + 1];
            // The KeyDown handler of the amount is called directly with a null sender, since the
            // test never focuses or types into the editor.
            tender.GetType().GetMethod("txtMonto_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(tender, new object[] { null, new KeyEventArgs(Keys.Return) });
        }

        /// <summary>
        /// The steps are tried on every dialog that reaches the answerer and are never used up. The
        /// same payment step therefore runs each time a payment screen appears again, which the Esc
        /// test counts with cobros.
        /// </summary>
        private Action<Form> Responder(params Func<Form, bool>[] pasos)
        {
            return top =>
            {
                // While the shared message box form is visible it is answered instead of the form
                // passed in, so a message shown over a dialog is handled before that dialog.
                Form f = CApp.messageBoxForm != null && CApp.messageBoxForm.Visible ? CApp.messageBoxForm : top;
                // The billing screen, the log-in and the order detail are left to the code under
                // test; answering or closing them here would end the billing session.
                if (f is frmMainPOS || f is frmLogin || f is frmOrderDetail)
                    return;
                // Message boxes are always noted and accepted, before any step is tried, so no
                // step can answer one.
                dlgMessageBox box = f as dlgMessageBox;
                if (box != null)
                {
                    vistos.Add(box.Message.Text);
                    box.btnAceptar.PerformClick();
                    return;
                }
                // The first step whose form type matches handles the dialog; a step returns false
                // only when the type does not match.
                foreach (Func<Form, bool> paso in pasos)
                    if (paso(f))
                        return;
                // A dialog no step handles is noted and closed so the run can go on; for
                // MessageBoxForm its text is noted instead of its type name.
                vistos.Add(f.GetType().Name == "MessageBoxForm" ? Ui.Text(f) : f.GetType().Name);
                f.Close();
            };
        }

        /// <summary>
        /// Wraps an action for one form type into a step that reports whether it took the form, as
        /// Responder's loop needs.
        /// </summary>
        private static Func<Form, bool> Paso<T>(Action<T> accion) where T : Form
        {
            return f =>
            {
                T form = f as T;
                if (form == null)
                    return false;
                accion(form);
                return true;
            };
        }

        /// <summary>
        /// The order made by `pedido` on the billing screen of this test's cashier, taken to the payment
        /// screen by F12, where `cobro` runs; returns the order's number.
        /// </summary>
        private decimal Cobrando(Action<frmMainPOS> pedido, Action<frmPayments> cobro, params Func<Form, bool>[] pasos)
        {
            // Runs the billing screen of this test's cashier, builds the order with pedido and
            // presses F12. The order number is read before F12, so the value returned is the order
            // from which the invoice is made. Caja.Cerrar runs whether or not the lambda throws.
            return Ui.Run(() =>
            {
                try
                {
                    frmMainPOS pos = Caja.Facturacion(id);
                    pedido(pos);
                    // Read before F12, because the payment and billing that follow can change what
                    // pos.Order holds.
                    decimal documento = pos.Order;
                    Caja.Tecla(pos, Keys.F12);
                    return documento;
                }
                finally { Caja.Cerrar(); }
            }, Responder(new[] { Paso<frmPayments>(f =>
            {
                // An exception of the test's action is noted in vistos rather than thrown, so it
                // shows as an unexpected entry in the assertions on vistos.
                try { cobro(f); }
                catch (Exception ex) { vistos.Add(ex.ToString()); }
                // After a successful F12 or Esc the payment screen is no longer visible. If it
                // still is, the sale did not close: "frmPayments" is noted and Cancelar pressed,
                // so the run does not hang on the modal screen.
                if (f.Visible)
                {
                    vistos.Add("frmPayments");
                    f.btnCancelar.PerformClick();
                }
            }) }.Concat(pasos).ToArray()));
        }

        /// <summary>
        /// A business layer whose parameters named here read the value given (the rest as stored): the
        /// store's settings of one test.
        /// </summary>
        private class Parametros : BLLServer
        {
            public Parametros(params string[] paresNombreValor)
            {
                // The "General" module is loaded under the connection named here and its data
                // layer is fetched, so its GetParam query can be replaced.
                DefaultConnName = "Oracle.POS";
                LoadModules("General", DefaultConnName);
                IDAL general = (IDAL)((ModuleDef)loadModules["General" + DefaultConnName]).module;
                // Builds one WHEN per name/value pair. For example, Parametros("NSCF", "123")
                // gives "SELECT CASE '&Param&' WHEN 'NSCF' THEN '123' ELSE (SELECT VALOR FROM
                // CG_PARAMETERS WHERE PARAMETRO = '&Param&') END FROM DUAL". A named parameter
                // reads the given value; any other parameter reads the stored row.
                string casos = "";
                for (int i = 0; i < paresNombreValor.Length; i += 2)
                    casos += " WHEN '" + paresNombreValor[i] + "' THEN '" + paresNombreValor[i + 1] + "'";
                general.QueryMap["GetParam"] = "SELECT CASE '&Param&'" + casos + " ELSE (SELECT VALOR FROM CG_PARAMETERS WHERE PARAMETRO = '&Param&') END FROM DUAL";
            }
        }

        /// <summary>The documents of these types made from the order: its invoices (F) and their receipts (R).</summary>
        private static decimal Documentos(decimal pedido)
        {
            // Counts the documents whose parent is the order (its invoices) and those whose parent
            // is one of these (their receipts). A result of 0 means the order was never billed.
            return Numero(Caja.Sql("SELECT COUNT(1) FROM WMS_DOCUMENTOS F WHERE F.DOCUMENTO_PADRE = " + pedido +
                " OR F.DOCUMENTO_PADRE IN (SELECT D.DOCUMENTO FROM WMS_DOCUMENTOS D WHERE D.DOCUMENTO_PADRE = " + pedido + ")"));
        }

        #region Cash, the invoice posted and printed

        [Fact]
        public void UnaVentaEnEfectivoFacturaConSusLineasYSuPagoYLaImprime()
        {
            Caja.Cajero(id);
            string camisa = Producto("Camisa", 1130m, 13m);
            string faja = Producto("Faja", 500m, 13m);
            Talonario(1000, 41);
            string[] antes = PdfPrinter.Jobs();
            object vuelto = null;

            // Camisa 1130 plus Faja 500 gives a total of 1630; cash 2000 leaves change of 2000 -
            // 1630 = 370, read from the change row before F12.
            decimal pedido = Cobrando(pos => { Escanear(pos, camisa); Escanear(pos, faja); }, f =>
            {
                Efectivo(f, 2000m);
                vuelto = f.rowVuelto.Properties.Value;
                Caja.Tecla(f, Keys.F12);
            });

            // An empty list means no message or extra dialog appeared and the payment screen
            // closed by itself after F12.
            Assert.Empty(vistos);
            Assert.Equal(370m, Numero(vuelto));
            object factura = Caja.Sql("SELECT DOCUMENTO FROM WMS_DOCUMENTOS WHERE DOCUMENTO_PADRE = " + pedido + " AND TIPO_DOCUMENTO = 'F'");
            // 41 numbers used, so the invoice takes number 42 of the test's series, with the total
            // 1630.00.
            Assert.Equal(id + "-42 1630.00", Caja.Sql("SELECT CONCAT(SERIE, '-', NO_DOCUMENTO, ' ', ROUND(TOTAL, 2)) FROM WMS_DOCUMENTOS WHERE DOCUMENTO = " + factura));
            // The book's counter moves to the number just used, so the next invoice would be 43.
            Assert.Equal(42m, Numero(Caja.Sql("SELECT ACTUAL FROM TDA_TALONARIOS WHERE SERIE = '" + id + "'")));
            Assert.Equal(2m, Numero(Caja.Sql("SELECT COUNT(1) FROM WMS_SKUS_X_DOCUMENTO WHERE DOCUMENTO = " + factura)));
            // Each of the order's two lines is marked as billed once.
            Assert.Equal(2m, Numero(Caja.Sql("SELECT SUM(FACTURADO) FROM WMS_SKUS_X_DOCUMENTO WHERE DOCUMENTO = " + pedido)));
            // The receipt has one payment line, valued at the invoice total of 1630 with 2000
            // handed over; the 370 change is the difference and is not stored as a payment.
            Assert.Equal("3 1630.00 2000.00", Caja.Sql("SELECT CONCAT(P.TIPO_PAGO, ' ', ROUND(P.VALOR, 2), ' ', ROUND(P.PAGADO, 2)) FROM WMS_PAGO_DOCUMENTOS P, DOC_ABONO_DOCUMENTOS A WHERE P.DOCUMENTO = A.RECIBO AND A.DOCUMENTO = " + factura));
            // The printed ticket's lines in order, ending with the total in words;
            // PdfPrinter.Impreso reads the job printed after those listed in antes.
            Assert.Equal(new[]
            {
                "TIENDA", "Factura: " + id + "-42", "Cliente: CONSUMIDOR FINAL", "Detalle", "Cant Descripcion Precio Total",
                "1.00 Camisa 1130.00 1130.00", "1.00 Faja 500.00 500.00", "Total: 1630.00", "Efectivo 1630.00",
                "Vuelto: 370.00", "MIL SEISCIENTOS TREINTA CON", "00/100"
            }, PdfPrinter.Impreso(antes));
        }

        [Fact]
        public void UnTotalConCentimosSeRedondeaAUnidadesYSePagaExacto()
        {
            Caja.Cajero(id);
            // Tele 8900 plus Cable 282.50 gives 9182.50, which the payment screen rounds to 9183;
            // the cash paid is that rounded total, so no change arises.
            string tele = Producto("Tele", 8900m, 13m);
            string cable = Producto("Cable", 282.50m, 13m);
            Talonario(1000, 0);
            object total = null;

            decimal pedido = Cobrando(pos => { Escanear(pos, tele); Escanear(pos, cable); }, f =>
            {
                total = f.rowTotal.Properties.Value;
                Efectivo(f, Numero(total));
                Caja.Tecla(f, Keys.F12);
            });

            Assert.Empty(vistos);
            Assert.Equal(9183m, Numero(total));
            // The invoice stores the rounded 9183 as its total, not the 9182.50 sum of the lines.
            Assert.Equal(9183m, Numero(Caja.Sql("SELECT TOTAL FROM WMS_DOCUMENTOS WHERE DOCUMENTO_PADRE = " + pedido + " AND TIPO_DOCUMENTO = 'F'")));
            // Each line's price, rounded to cents, and its tax still add up to the product's price.
            Assert.Equal("282.5000 8900.0000", Caja.Sql("SELECT GROUP_CONCAT(L.PRECIO_UNITARIO + L.IMPUESTO ORDER BY L.LINEA DESC SEPARATOR ' ') FROM WMS_SKUS_X_DOCUMENTO L, WMS_DOCUMENTOS F WHERE L.DOCUMENTO = F.DOCUMENTO AND F.DOCUMENTO_PADRE = " + pedido + " AND F.TIPO_DOCUMENTO = 'F'"));
        }

        [Fact]
        public void LaGarantiaDeUnProductoVendidoPasaALaFacturaConSuSerieYSeImprime()
        {
            Caja.Cajero(id);
            string tele = Producto("Tele", 8900m, 13m);
            // Twelve months of warranty make F12 on the payment screen open the warranty dialog,
            // which the frmGarantias step answers with a serial unique to the test.
            Caja.Sql("UPDATE WMS_SKUS SET MESES_GARANTIA = 12 WHERE SKU_ALTERNO = '" + tele + "'");
            Talonario(1000, 0);
            string[] antes = PdfPrinter.Jobs();

            decimal pedido = Cobrando(pos => Escanear(pos, tele), f =>
            {
                Efectivo(f, 8900m);
                Caja.Tecla(f, Keys.F12);
            }, Paso<frmGarantias>(g =>
            {
                ((System.Data.DataTable)Caja.Field<GridControl>(g, "gcGarantias").DataSource).Rows[0]["SERIE"] = "SN" + id;
                Caja.Tecla(g, Keys.F12);
            }));

            // The only message is the printer prompt for the warranty, which shows that the
            // warranty was printed as well as the invoice.
            Assert.Equal(new[] { "Asegúrese que la impresora tenga lista la garantía a imprimir para continuar" }, vistos);
            object factura = Caja.Sql("SELECT DOCUMENTO FROM WMS_DOCUMENTOS WHERE DOCUMENTO_PADRE = " + pedido + " AND TIPO_DOCUMENTO = 'F'");
            // Across the order and the invoice there is one warranty row, with the serial typed
            // in.
            Assert.Equal("SN" + id, Caja.Sql("SELECT GROUP_CONCAT(SERIE) FROM WMS_GARANTIAS WHERE DOCUMENTO IN (" + pedido + ", " + factura + ")"));
            // The warranty now belongs to the invoice, not to the order it was first made against.
            Assert.Equal(Numero(factura), Numero(Caja.Sql("SELECT DOCUMENTO FROM WMS_GARANTIAS WHERE SERIE = 'SN" + id + "'")));
            // The invoice's ticket and the certificate.
            Assert.Contains("Serie: SN" + id, PdfPrinter.Impreso(antes).Concat(PdfPrinter.Impreso(antes)));
        }

        [Fact]
        public void ConEfectivoMenorAlTotalNoSeFacturaYEscAnulaElPago()
        {
            Caja.Cajero(id);
            string camisa = Producto("Camisa", 1130m, 13m);
            object abonado = null, abonadoDespues = null;
            int cobros = 0;

            // The order is taken to payment twice. The first time, 1000 cash against the 1130
            // total is refused by F12 and the screen is left with Esc. The second F12 shows
            // whether that cash was kept.
            decimal pedido = Ui.Run(() =>
            {
                try
                {
                    frmMainPOS pos = Caja.Facturacion(id);
                    Escanear(pos, camisa);
                    Caja.Tecla(pos, Keys.F12);
                    Caja.Tecla(pos, Keys.F12);
                    return pos.Order;
                }
                finally { Caja.Cerrar(); }
            }, Responder(Paso<frmPayments>(f =>
            {
                // The same step handles both appearances of the payment screen, told apart by the
                // counter; the second one only reads the amount paid.
                if (cobros++ == 0)
                {
                    Efectivo(f, 1000m);
                    abonado = f.rowAbonado.Properties.Value;
                    Caja.Tecla(f, Keys.F12);
                }
                else
                    abonadoDespues = f.rowAbonado.Properties.Value;
                // Esc ends both visits, so the form is gone each time and Cobrando-style
                // cancelling is not needed.
                Caja.Tecla(f, Keys.Escape);
            })));

            Assert.Equal(new[] { "El total de la factura es mayor al total abonado" }, vistos);
            Assert.Equal(2, cobros);
            Assert.Equal(1000m, Numero(abonado));
            // The 1000 paid on the first visit is gone on the second: Esc discarded it.
            Assert.Equal(0m, Numero(abonadoDespues));
            Assert.Equal(0m, Documentos(pedido));
            // The order has no invoice or receipt and keeps the state the assertion reads as 1.
            Assert.Equal(1m, Numero(Caja.Sql("SELECT SITUACION FROM WMS_DOCUMENTOS WHERE DOCUMENTO = " + pedido)));
        }

        [Fact]
        public void UnTalonarioAgotadoNoFacturaYUnoVencidoNoCobra()
        {
            Caja.Cajero(id);
            string camisa = Producto("Camisa", 1130m, 13m);
            // A book of 50 numbers with all 50 used: the screen warns that none are left and
            // billing fails with the server's error, and the payment screen stays open until
            // Cobrando cancels it.
            Talonario(50, 50);

            decimal pedido = Cobrando(pos => Escanear(pos, camisa), f =>
            {
                Efectivo(f, 1130m);
                Caja.Tecla(f, Keys.F12);
            });
            object usadas = Caja.Sql("SELECT ACTUAL FROM TDA_TALONARIOS WHERE SERIE = '" + id + "'");
            // Gives back numbers (10 of 50 used) but sets the book to expire yesterday, so the
            // second order is stopped by the expiry alone.
            Caja.Sql("UPDATE TDA_TALONARIOS SET ACTUAL = 10, VENCE = ADDDATE(CURDATE(), -1) WHERE SERIE = '" + id + "'");
            bool cobro = false;
            // cobro holds whether the payment screen was visible when its step ran; it stays false
            // if the step never ran.
            Cobrando(pos => Escanear(pos, camisa), f => cobro = f.Visible);

            // In order: the two messages of the exhausted book, the payment screen left open and
            // cancelled, then the expired book's message on the second order.
            Assert.Equal(new[]
            {
                "Quedan 0 facturas disponibles en el talonario",
                "Error en el llamado al metodo: Facturacion del modulo: PDV error: El talonario de facturas de la caja esta agotado o vencido\rFACTURA/RECIBO NO CREADA(0)",
                "frmPayments",
                "Ya no hay màs facturas disponibles en el talonario vigente"
            }, vistos);
            Assert.False(cobro);
            Assert.Equal(0m, Documentos(pedido));
            // The failed billing did not advance the counter: still 50 of 50.
            Assert.Equal(50m, Numero(usadas));
        }

        [Fact]
        public void EnEstiloCorporativoLaFacturaSeEscribeEnTextoQueImprimirBatImprime()
        {
            Caja.Cajero(id);
            string camisa = Producto("Camisa", 1130m, 13m);
            Talonario(1000, 7);
            // The program starts imprimir.bat beside itself (Application.StartupPath): under the test runner,
            // beside the runner, where the test puts the one the build ships for as long as it runs.
            string bat = Path.Combine(Application.StartupPath, "imprimir.bat");
            // Only a link this test creates is removed afterwards, so an imprimir.bat already
            // present beside the runner is left as it is.
            bool puesto = !File.Exists(bat);
            if (puesto)
                System.Diagnostics.Process.Start("ln", "-s \"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "imprimir.bat") + "\" \"" + bat + "\"").WaitForExit();
            string[] antes = PdfPrinter.Jobs();
            // Switches the invoice document to the style set by 3 in RV_MPNC03; the finally block
            // sets it back to NULL even if billing throws, so later tests print the usual way.
            Caja.Sql("UPDATE CG_REF_CODES SET RV_MPNC03 = 3 WHERE RV_DOMAIN = 'DOCUMENTOS TIENDA' AND RV_LOW_VALUE = 'FAC'");
            decimal pedido;
            try
            {
                pedido = Cobrando(pos => Escanear(pos, camisa), f =>
                {
                    Efectivo(f, 1200m);
                    Caja.Tecla(f, Keys.F12);
                });
            }
            finally
            {
                Caja.Sql("UPDATE CG_REF_CODES SET RV_MPNC03 = NULL WHERE RV_DOMAIN = 'DOCUMENTOS TIENDA' AND RV_LOW_VALUE = 'FAC'");
                if (puesto)
                    File.Delete(bat);
            }

            Assert.Empty(vistos);
            object factura = Caja.Sql("SELECT DOCUMENTO FROM WMS_DOCUMENTOS WHERE DOCUMENTO_PADRE = " + pedido + " AND TIPO_DOCUMENTO = 'F'");
            // Seven numbers used, so this invoice is number 8.
            Assert.Equal(id + "-8", Caja.Sql("SELECT CONCAT(SERIE, '-', NO_DOCUMENTO) FROM WMS_DOCUMENTOS WHERE DOCUMENTO = " + factura));
            // The job CUPS printed is named after the text file; imprimir.bat removed the file once printed.
            string pdf = PdfPrinter.DelTexto(factura + ".txt", antes);
            Assert.NotNull(pdf);
            Assert.False(File.Exists("/tmp/rallator/" + factura + ".txt"));
            File.Delete(pdf);
        }

        #endregion

        #region The other in-store tenders

        [Fact]
        public void UnaVentaPagadaConChequeTransferenciaYEfectivoLlevaSusTresPagos()
        {
            Caja.Cajero(id);
            string camisa = Producto("Camisa", 1130m, 13m);
            string faja = Producto("Faja", 500m, 13m);
            // A client id in 700000000 to 799999999, with cheques allowed, made the default client
            // through the NSCF parameter so the cheque tender accepts it.
            long socio = 700000000L + Math.Abs(Guid.NewGuid().GetHashCode()) % 100000000L;
            Caja.Sql("INSERT INTO WMS_SOCIOS (SOCIO, NIT, NOMBRE, ACEPTAR_CHEQUE, CLIENTE) VALUES (" + socio + ", 'N" + socio + "', 'CHEQUES " + id + "', 'S', 'S')");
            CApp.bll = new Parametros("NSCF", socio.ToString());
            string[] antes = PdfPrinter.Jobs();
            object vuelto = null;

            decimal pedido = Cobrando(pos => { Escanear(pos, camisa); Escanear(pos, faja); }, f =>
            {
                // Cheque 600 and transfer 400 come to 1000 of the 1630 total, leaving 630; cash of
                // 1000 covers it with change 370.
                Caja.Tecla(f, Keys.F6);
                Pagar(Panel<ctlCheck>(f), "rowCUENTA", "100-2", "rowAUTORIZACION", "5551", "rowMONTO", 600m);
                f.btnTransferencia.PerformClick();
                Pagar(Panel<ctlBankTransfer>(f), "rowAUTORIZACION", "TR77", "rowMONTO", 400m);
                Efectivo(f, 1000m);
                vuelto = f.rowVuelto.Properties.Value;
                Caja.Tecla(f, Keys.F12);
            });

            Assert.Empty(vistos);
            Assert.Equal(370m, Numero(vuelto));
            // The three payment lines in the order they were entered: cheque with its account and
            // authorization, transfer with its reference, and cash valued at 630 with 1000 handed
            // over.
            Assert.Equal("4 600.00 600.00 100-2 5551|25 400.00 400.00 TR77|3 630.00 1000.00", Caja.Sql(
                "SELECT GROUP_CONCAT(CONCAT_WS(' ', P.TIPO_PAGO, ROUND(P.VALOR, 2), ROUND(P.PAGADO, 2), P.TARJETA, P.AUTORIZACION) ORDER BY P.LINEA SEPARATOR '|') " +
                "FROM WMS_PAGO_DOCUMENTOS P, DOC_ABONO_DOCUMENTOS A, WMS_DOCUMENTOS F WHERE P.DOCUMENTO = A.RECIBO AND A.DOCUMENTO = F.DOCUMENTO AND F.DOCUMENTO_PADRE = " + pedido));
            string[] impreso = PdfPrinter.Impreso(antes);
            // The printed payment part starts at the cheque line; the four lines from there are
            // compared.
            Assert.Equal(new[] { "Cheque 600.00", "Transferencia 400.00", "Efectivo 630.00", "Vuelto: 370.00" },
                impreso.SkipWhile(l => !l.StartsWith("Cheque")).Take(4));
        }

        [Fact]
        public void LaFacturaManualLlevaSuSerieNumeroYFechaSinUsarElTalonario()
        {
            Caja.Cajero(id);
            string faja = Producto("Faja", 500m, 13m);
            Talonario(1000, 7);
            DateTime emision = DateTime.Today.AddDays(-2);
            decimal abonado = -1;

            decimal pedido = Cobrando(pos => Escanear(pos, faja), f =>
            {
                // F10 opens the manual invoice data. The first cash payment, with an issue date
                // but no number, is refused: the paid amount stays 0 and the prompt for the number
                // is noted.
                Caja.Tecla(f, Keys.F10);
                ctlDatosFactura datos = Panel<ctlDatosFactura>(f);
                datos.rowEmision.Properties.Value = emision;
                Efectivo(f, 500m);
                abonado = Numero(f.rowAbonado.Properties.Value);
                datos.rowSerie.Properties.Value = "M" + id;
                datos.rowFactura.Properties.Value = "999";
                // With series and number filled in, the same 500 is accepted and F12 bills.
                Efectivo(f, 500m);
                Caja.Tecla(f, Keys.F12);
            });

            Assert.Equal(new[] { "Ingrese el número de la factura" }, vistos);
            Assert.Equal(0m, abonado);
            // The invoice takes the manual series, number and issue date given, not the next
            // number of the book.
            Assert.Equal("M" + id + "-999 " + emision.ToString("yyyy-MM-dd") + " 500.00", Caja.Sql(
                "SELECT CONCAT(SERIE, '-', NO_DOCUMENTO, ' ', DATE_FORMAT(FECHA_EMISION, '%Y-%m-%d'), ' ', ROUND(TOTAL, 2)) FROM WMS_DOCUMENTOS WHERE TIPO_DOCUMENTO = 'F' AND DOCUMENTO_PADRE = " + pedido));
            // The book's counter stays at 7, since a manual invoice uses none of its numbers.
            Assert.Equal(7m, Numero(Caja.Sql("SELECT ACTUAL FROM TDA_TALONARIOS WHERE SERIE = '" + id + "'")));
        }

        [Fact]
        public void UnSegundoPagoRechazadoPorLosDatosDeFacturaNoSeSumaAlRecibo()
        {
            Caja.Cajero(id);
            string faja = Producto("Faja", 500m, 13m);
            Talonario(1000, 7);

            decimal pedido = Cobrando(pos => Escanear(pos, faja), f =>
            {
                // 200 is paid before F10. The 300 tried after choosing manual data without a
                // number is refused, and the 300 after the number is set is accepted: 200 + 300 =
                // 500.
                Efectivo(f, 200m);
                Caja.Tecla(f, Keys.F10);
                ctlDatosFactura datos = Panel<ctlDatosFactura>(f);
                datos.rowEmision.Properties.Value = DateTime.Today;
                Efectivo(f, 300m);
                datos.rowFactura.Properties.Value = "999";
                Efectivo(f, 300m);
                Caja.Tecla(f, Keys.F12);
            });

            Assert.Equal(new[] { "Ingrese el número de la factura" }, vistos);
            // The receipt's total and the amount it pays on the invoice are both 500, so the
            // refused 300 is counted nowhere.
            Assert.Equal("500.00 500.00", Caja.Sql("SELECT CONCAT(ROUND(R.TOTAL, 2), ' ', ROUND(A.VALOR, 2)) FROM WMS_DOCUMENTOS F, DOC_ABONO_DOCUMENTOS A, WMS_DOCUMENTOS R " +
                "WHERE F.DOCUMENTO_PADRE = " + pedido + " AND F.TIPO_DOCUMENTO = 'F' AND A.DOCUMENTO = F.DOCUMENTO AND R.DOCUMENTO = A.RECIBO"));
        }

        [Fact]
        public void UnValeAbonaLaFacturaQuedaCobradoYNoSeCanjeaOtraVez()
        {
            Caja.Cajero(id);
            string camisa = Producto("Camisa", 1130m, 13m);
            string faja = Producto("Faja", 500m, 13m);
            // A voucher id in 800000000 to 899999999, worth 1000, in state 'E' and due in 30 days,
            // as the voucher tender expects.
            long vale = 800000000L + Math.Abs(Guid.NewGuid().GetHashCode()) % 100000000L;
            Caja.Sql("INSERT INTO DOC_VALES (VALE, VENCE_EL, TIPO, MONTO, ESTADO) VALUES (" + vale + ", ADDDATE(CURDATE(), 30), 'D', 1000, 'E')");
            // Enters the voucher number, then presses Enter in its amount with the value the
            // tender proposes, both through the handlers with new TextEdit senders carrying the
            // values.
            Action<frmPayments> canje = f =>
            {
                Caja.Tecla(f, Keys.F8);
                ctlValesyCR vales = Panel<ctlValesyCR>(f);
                typeof(ctlValesyCR).GetMethod("txtVale_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(vales, new object[] { new TextEdit { EditValue = vale }, new KeyEventArgs(Keys.Return) });
                typeof(ctlValesyCR).GetMethod("txtMonto_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(vales, new object[] { new TextEdit { EditValue = vales.rowMONTO.Properties.Value }, new KeyEventArgs(Keys.Return) });
            };
            object abonado = null;

            // The first order (1630) is paid with the 1000 voucher and 630 cash; the second order
            // tries the same voucher again.
            decimal pedido = Cobrando(pos => { Escanear(pos, camisa); Escanear(pos, faja); }, f =>
            {
                canje(f);
                Efectivo(f, 630m);
                Caja.Tecla(f, Keys.F12);
            });
            Cobrando(pos => Escanear(pos, faja), f =>
            {
                canje(f);
                abonado = f.rowAbonado.Properties.Value;
            });

            object factura = Caja.Sql("SELECT DOCUMENTO FROM WMS_DOCUMENTOS WHERE DOCUMENTO_PADRE = " + pedido + " AND TIPO_DOCUMENTO = 'F'");
            // The voucher line carries the voucher's number, the cash line none; NVL turns the
            // missing number into an empty string, so the text ends in a space.
            Assert.Equal("6 1000.00 " + vale + "|3 630.00 ", Caja.Sql(
                "SELECT GROUP_CONCAT(CONCAT(P.TIPO_PAGO, ' ', ROUND(P.VALOR, 2), ' ', NVL(P.VALE, '')) ORDER BY P.LINEA SEPARATOR '|') " +
                "FROM WMS_PAGO_DOCUMENTOS P, DOC_ABONO_DOCUMENTOS A WHERE P.DOCUMENTO = A.RECIBO AND A.DOCUMENTO = " + factura));
            // The voucher is now in state 'A' and records the invoice that used it.
            Assert.Equal("A " + factura, Caja.Sql("SELECT CONCAT(ESTADO, ' ', CAST(FACTURA_COBRO AS DECIMAL(18))) FROM DOC_VALES WHERE VALE = " + vale));
            // The second use is refused; the prompt for a voucher number follows, and the payment
            // screen, left unpaid, is cancelled.
            Assert.Equal(new[] { "El vale no existe o ya fue canjeado", "Ingrese número de vale", "frmPayments" }, vistos);
            Assert.Equal(0m, Numero(abonado));
        }

        [Fact]
        public void LaExencionPagaElImpuestoConSuConstanciaYLaFacturaQuedaSinImpuesto()
        {
            Caja.Cajero(id);
            string camisa = Producto("Camisa", 1130m, 13m);
            object exento = null;

            decimal pedido = Cobrando(pos => Escanear(pos, camisa), f =>
            {
                // For Camisa at 1130 with 13% tax included, the tax is 1130 - 1130 / 1.13 = 130,
                // the amount the exemption proposes.
                Caja.Tecla(f, Keys.F7);
                ctlExencionImpuesto exencion = Panel<ctlExencionImpuesto>(f);
                exento = exencion.rowMONTO.Properties.Value;
                MethodInfo enter = typeof(ctlExencionImpuesto).GetMethod("txtConstancia_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
                // The first Enter, with no certificate number, is refused with the prompt noted;
                // the second, after the number is set, adds the exemption.
                enter.Invoke(exencion, new object[] { null, new KeyEventArgs(Keys.Return) });
                Caja.Field<DevExpress.XtraVerticalGrid.Rows.EditorRow>(exencion, "rowConstancia").Properties.Value = "EX-" + id;
                enter.Invoke(exencion, new object[] { null, new KeyEventArgs(Keys.Return) });
                // The remaining 1130 - 130 = 1000 is paid exactly in cash.
                Efectivo(f, 1000m);
                Caja.Tecla(f, Keys.F12);
            });

            Assert.Equal(new[] { "Ingrese el número de constancia de exención" }, vistos);
            Assert.Equal(130m, Numero(exento));
            object factura = Caja.Sql("SELECT DOCUMENTO FROM WMS_DOCUMENTOS WHERE DOCUMENTO_PADRE = " + pedido + " AND TIPO_DOCUMENTO = 'F'");
            Assert.Equal("12 130.00 EX-" + id + "|3 1000.00 ", Caja.Sql(
                "SELECT GROUP_CONCAT(CONCAT(P.TIPO_PAGO, ' ', ROUND(P.VALOR, 2), ' ', NVL(P.AUTORIZACION, '')) ORDER BY P.LINEA SEPARATOR '|') " +
                "FROM WMS_PAGO_DOCUMENTOS P, DOC_ABONO_DOCUMENTOS A WHERE P.DOCUMENTO = A.RECIBO AND A.DOCUMENTO = " + factura));
            // The invoice lines carry no tax once the exemption is applied.
            Assert.Equal(0m, Numero(Caja.Sql("SELECT SUM(NVL(IMPUESTO, 0)) FROM WMS_SKUS_X_DOCUMENTO WHERE DOCUMENTO = " + factura)));
        }

        [Fact]
        public void UnDepositoYElEfectivoAgregadosConF11PaganLaFacturaYNoSeAgreganMas()
        {
            Caja.Cajero(id);
            string camisa = Producto("Camisa", 1130m, 13m);
            string faja = Producto("Faja", 500m, 13m);
            object resto = null;

            decimal pedido = Cobrando(pos => { Escanear(pos, camisa); Escanear(pos, faja); }, f =>
            {
                // Alt+F6 opens the deposit tender. F11 adds the 1000 deposit, after which the
                // tender proposes the remaining 1630 - 1000 = 630.
                Caja.Tecla(f, Keys.Alt | Keys.F6);
                ctlDeposito deposito = Panel<ctlDeposito>(f);
                Caja.Field<DevExpress.XtraVerticalGrid.Rows.EditorRow>(deposito, "rowAUTORIZACION").Properties.Value = "BOL-" + id;
                Caja.Field<DevExpress.XtraVerticalGrid.Rows.EditorRow>(deposito, "rowMONTO").Properties.Value = 1000m;
                Caja.Tecla(f, Keys.F11);
                resto = Caja.Field<DevExpress.XtraVerticalGrid.Rows.EditorRow>(Panel<ctlDeposito>(f), "rowMONTO").Properties.Value;
                // F3 switches to cash, and F11 adds the 630 it proposes. The second F11, with
                // nothing left to pay, is refused with the only message noted.
                Caja.Tecla(f, Keys.F3);
                Caja.Tecla(f, Keys.F11);
                Caja.Tecla(f, Keys.F11);
                Caja.Tecla(f, Keys.F12);
            });

            Assert.Equal(new[] { "No se pueden agregar mas pagos porque el total a pagar ya ha sido abonado" }, vistos);
            Assert.Equal(630m, Numero(resto));
            Assert.Equal("10 1000.00 BOL-" + id + "|3 630.00 ", Caja.Sql(
                "SELECT GROUP_CONCAT(CONCAT(P.TIPO_PAGO, ' ', ROUND(P.VALOR, 2), ' ', NVL(P.AUTORIZACION, '')) ORDER BY P.LINEA SEPARATOR '|') " +
                "FROM WMS_PAGO_DOCUMENTOS P, DOC_ABONO_DOCUMENTOS A, WMS_DOCUMENTOS F WHERE P.DOCUMENTO = A.RECIBO AND A.DOCUMENTO = F.DOCUMENTO AND F.DOCUMENTO_PADRE = " + pedido));
        }

        [Fact]
        public void ElAnticipoDelClientePagaHastaSuSaldoQueLaFacturaConsume()
        {
            Caja.Cajero(id);
            string camisa = Producto("Camisa", 1130m, 13m);
            string faja = Producto("Faja", 500m, 13m);
            // The client is given an advance payment of 800: a receipt document of its own, with
            // id equal to the client's number, and a balance of 800.
            long socio = 700000000L + Math.Abs(Guid.NewGuid().GetHashCode()) % 100000000L;
            Caja.Sql("INSERT INTO WMS_SOCIOS (SOCIO, NIT, NOMBRE, CLIENTE) VALUES (" + socio + ", 'N" + socio + "', 'ANTICIPO " + id + "', 'S')");
            Caja.Sql("INSERT INTO WMS_DOCUMENTOS (DOCUMENTO, SOCIO, TIPO_DOCUMENTO, SITUACION, TOTAL, SALDO, FECHA_EMISION) VALUES (" + socio + ", " + socio + ", 'R', 3, 800, 800, SYSDATE)");
            CApp.bll = new Parametros("NSCF", socio.ToString());
            object propuesto = null;

            decimal pedido = Cobrando(pos => { Escanear(pos, camisa); Escanear(pos, faja); }, f =>
            {
                Caja.Tecla(f, Keys.F4);
                propuesto = Caja.Field<DevExpress.XtraVerticalGrid.Rows.EditorRow>(Panel<ctlPagosAnticipados>(f), "rowMONTO").Properties.Value;
                // Enter with no value takes the proposed 800. The further 100 goes over the
                // advance's remaining balance and is refused, and the remaining 1630 - 800 = 830
                // is paid in cash.
                Pagar(Panel<ctlPagosAnticipados>(f));
                Pagar(Panel<ctlPagosAnticipados>(f), "rowMONTO", 100m);
                Efectivo(f, 830m);
                Caja.Tecla(f, Keys.F12);
            });

            Assert.Equal(new[] { "El monto a abonar no puede ser mayor al saldo de pagos anticipados del cliente" }, vistos);
            Assert.Equal(800m, Numero(propuesto));
            Assert.Equal("15 800.00|3 830.00", Caja.Sql(
                "SELECT GROUP_CONCAT(CONCAT(P.TIPO_PAGO, ' ', ROUND(P.VALOR, 2)) ORDER BY P.LINEA SEPARATOR '|') " +
                "FROM WMS_PAGO_DOCUMENTOS P, DOC_ABONO_DOCUMENTOS A, WMS_DOCUMENTOS F WHERE P.DOCUMENTO = A.RECIBO AND A.DOCUMENTO = F.DOCUMENTO AND F.DOCUMENTO_PADRE = " + pedido));
            // The invoice used up the whole advance: its balance is 0.
            Assert.Equal(0m, Numero(Caja.Sql("SELECT SALDO FROM WMS_DOCUMENTOS WHERE DOCUMENTO = " + socio)));
        }

        [Fact]
        public void ElEngancheCobraSoloSuMontoYQuedaEnLaFactura()
        {
            Caja.Cajero(id);
            string camisa = Producto("Camisa", 1130m, 13m);
            string faja = Producto("Faja", 500m, 13m);
            object total = null;

            decimal pedido = Cobrando(pos => { Escanear(pos, camisa); Escanear(pos, faja); }, f =>
            {
                // Alt+F7 opens the down-payment dialog. An amount of 1630, equal to the total, is
                // refused; 500 is accepted and becomes the amount to collect now.
                Caja.Tecla(f, Keys.Alt | Keys.F7);
                total = f.rowTotal.Properties.Value;
                // F11 adds cash for the 500 due. F12 then brings up FrmEmisor2, which the step
                // notes and cancels.
                Caja.Tecla(f, Keys.F11);
                Caja.Tecla(f, Keys.F12);
            }, Paso<frmEnganche>(e =>
            {
                MethodInfo aceptar = typeof(frmEnganche).GetMethod("btnAceptar_Click", BindingFlags.NonPublic | BindingFlags.Instance);
                e.txtEnganche.EditValue = 1630m;
                aceptar.Invoke(e, new object[] { null, null });
                e.txtEnganche.EditValue = 500m;
                aceptar.Invoke(e, new object[] { null, null });
            }), Paso<FrmEmisor2>(t =>
            {
                vistos.Add("FrmEmisor2");
                t.DialogResult = DialogResult.Cancel;
            }));

            Assert.Equal(new[] { "El enganche debe ser menor al total de la factura", "FrmEmisor2" }, vistos);
            Assert.Equal(500m, Numero(total));
            // The invoice keeps its full 1630 total and records the 500 down payment; its single
            // payment line is 500 in cash.
            Assert.Equal("500.00 1630.00 3 500.00", Caja.Sql(
                "SELECT CONCAT(ROUND(F.ENGANCHE, 2), ' ', ROUND(F.TOTAL, 2), ' ', P.TIPO_PAGO, ' ', ROUND(P.VALOR, 2)) " +
                "FROM WMS_DOCUMENTOS F, DOC_ABONO_DOCUMENTOS A, WMS_PAGO_DOCUMENTOS P WHERE F.DOCUMENTO_PADRE = " + pedido + " AND A.DOCUMENTO = F.DOCUMENTO AND P.DOCUMENTO = A.RECIBO"));
        }

        [Fact]
        public void ElEfectivoEnOtraMonedaSeCobraALaTasaCambiadaConF9()
        {
            Caja.Cajero(id);
            string camisa = Producto("Camisa", 1130m, 13m);
            string faja = Producto("Faja", 500m, 13m);
            // A currency id in 900 to 100899, at a rate of 500, removed in the finally block
            // whatever happens.
            long moneda = 900 + Math.Abs(Guid.NewGuid().GetHashCode()) % 100000;
            Caja.Sql("INSERT INTO CG_MONEDAS (MONEDA, DESCRIPCION, SIMBOLO, BASE, TASA_CAMBIO, CLUB) VALUES (" + moneda + ", 'Dolares " + id + "', '$', 'N', 500, 'S')");
            object enDolares = null, vuelto = null;
            decimal pedido;
            try
            {
                pedido = Cobrando(pos => { Escanear(pos, camisa); Escanear(pos, faja); }, f =>
                {
                    Caja.Tecla(f, Keys.F3);
                    ctlCash efectivo = Panel<ctlCash>(f);
                    // The cashier picks the currency in the amount's lookup and leaves it.
                    LookUpEdit monedas = new LookUpEdit();
                    monedas.Properties.DataSource = Caja.Field<RallaTor.Model.PDV.DsPDV>(efectivo, "dsPDV1").TDA_V_MONEDAS;
                    monedas.Properties.ValueMember = "MONEDA";
                    monedas.EditValue = (decimal)moneda;
                    typeof(ctlCash).GetMethod("lueMoneda_Leave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(efectivo, new object[] { monedas, EventArgs.Empty });
                    // F9 opens the rate change, which the frmCambiarTasa step sets to 510. The
                    // proposed amount is then 1630 / 510 ≈ 3.196 units of the currency.
                    Caja.Tecla(f, Keys.F9);
                    enDolares = efectivo.rowMONTO.Properties.Value;
                    typeof(ctlCash).GetMethod("txtMonto_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(efectivo, new object[] { new TextEdit { EditValue = 4m }, new KeyEventArgs(Keys.Return) });
                    vuelto = f.rowVuelto.Properties.Value;
                    Caja.Tecla(f, Keys.F12);
                }, Paso<frmCambiarTasa>(t =>
                {
                    Caja.Field<SpinEdit>(t, "NuevaTasa").Value = 510m;
                    typeof(frmCambiarTasa).GetMethod("btnAceptar_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(t, new object[] { null, null });
                }));
            }
            finally
            {
                Caja.Sql("DELETE FROM CG_MONEDAS WHERE MONEDA = " + moneda);
            }

            Assert.Empty(vistos);
            Assert.Equal(1630m / 510m, Numero(enDolares));
            Assert.Equal(410m, Numero(vuelto));
            // The payment line keeps the amount in local money (1630), what was handed over
            // (2040), the rate used (510), the currency and the 4 units paid.
            Assert.Equal("3 1630.00 2040.00 510.00 " + moneda + " 4.00", Caja.Sql(
                "SELECT CONCAT_WS(' ', P.TIPO_PAGO, ROUND(P.VALOR, 2), ROUND(P.PAGADO, 2), ROUND(P.TASA_CAMBIO, 2), P.MONEDA, ROUND(P.VALOR_MONEDA, 2)) " +
                "FROM WMS_PAGO_DOCUMENTOS P, DOC_ABONO_DOCUMENTOS A, WMS_DOCUMENTOS F WHERE P.DOCUMENTO = A.RECIBO AND A.DOCUMENTO = F.DOCUMENTO AND F.DOCUMENTO_PADRE = " + pedido));
        }

        [Fact]
        public void UnValeMayorQueLaFacturaDejaSuSaldoEnUnValeQueSeImprime()
        {
            Caja.Cajero(id);
            string camisa = Producto("Camisa", 1130m, 13m);
            long vale = 800000000L + Math.Abs(Guid.NewGuid().GetHashCode()) % 100000000L;
            // A 2000 voucher used on the 1130 Camisa leaves 2000 - 1130 = 870, for which the
            // payment screen makes a new voucher; Single requires exactly one.
            Caja.Sql("INSERT INTO DOC_VALES (VALE, VENCE_EL, TIPO, MONTO, ESTADO) VALUES (" + vale + ", ADDDATE(CURDATE(), 30), 'D', 2000, 'E')");
            string[] antes = PdfPrinter.Jobs();
            decimal generado = 0;

            decimal pedido = Cobrando(pos => Escanear(pos, camisa), f =>
            {
                Caja.Tecla(f, Keys.F8);
                ctlValesyCR vales = Panel<ctlValesyCR>(f);
                typeof(ctlValesyCR).GetMethod("txtVale_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(vales, new object[] { new TextEdit { EditValue = vale }, new KeyEventArgs(Keys.Return) });
                typeof(ctlValesyCR).GetMethod("txtMonto_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(vales, new object[] { new TextEdit { EditValue = vales.rowMONTO.Properties.Value }, new KeyEventArgs(Keys.Return) });
                generado = f.ValesGenerados.Single();
                Caja.Tecla(f, Keys.F12);
            }, Paso<RallaTor.Tienda.Dialogs.Refunds.dlgGiftCard>(d =>
                typeof(RallaTor.Tienda.Dialogs.Refunds.dlgGiftCard).GetMethod("btnAceptar_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(d, new object[] { null, null })));

            Assert.Equal(new[] { "Asegúrese que la impresora tenga listo el vale o certificado a imprimir para continuar" }, vistos);
            object factura = Caja.Sql("SELECT DOCUMENTO FROM WMS_DOCUMENTOS WHERE DOCUMENTO_PADRE = " + pedido + " AND TIPO_DOCUMENTO = 'F'");
            // The spent voucher is marked 'A' and linked to the invoice.
            Assert.Equal("A " + factura, Caja.Sql("SELECT CONCAT(ESTADO, ' ', CAST(FACTURA_COBRO AS DECIMAL(18))) FROM DOC_VALES WHERE VALE = " + vale));
            // The new voucher is of the same kind and state as the one spent, and holds the 870
            // balance.
            Assert.Equal("D E 870.00", Caja.Sql("SELECT CONCAT_WS(' ', TIPO, ESTADO, ROUND(MONTO, 2)) FROM DOC_VALES WHERE VALE = " + generado));
            // The voucher of the balance, printed by its report VALE (after the invoice where that prints too).
            string[] impreso = PdfPrinter.Impreso(antes);
            // If the first job read is not the voucher, it is taken as the invoice and the next
            // job is read.
            if (impreso[0] != "VALE")
                impreso = PdfPrinter.Impreso(antes);
            // The voucher prints with its number, the 870 and an expiry 30 days ahead.
            Assert.Equal(new[] { "VALE", "Vale: " + generado, "Monto: 870.00", "Vence: " + DateTime.Today.AddDays(30).ToString("dd/MM/yyyy") }, impreso);
        }

        [Fact]
        public void EscTrasCanjearUnValeAnulaElValeDeSuSaldoYDejaElValeSinCanjear()
        {
            Caja.Cajero(id);
            string camisa = Producto("Camisa", 1130m, 13m);
            long vale = 800000000L + Math.Abs(Guid.NewGuid().GetHashCode()) % 100000000L;
            Caja.Sql("INSERT INTO DOC_VALES (VALE, VENCE_EL, TIPO, MONTO, ESTADO) VALUES (" + vale + ", ADDDATE(CURDATE(), 30), 'D', 2000, 'E')");
            decimal generado = 0;
            int valesEnPedido = -1;

            Ui.Run(() =>
            {
                try
                {
                    frmMainPOS pos = Caja.Facturacion(id);
                    Escanear(pos, camisa);
                    Caja.Tecla(pos, Keys.F12);
                    // Read after F12 returns, once the payment screen has been left with Esc: none
                    // of the vouchers remain on the order.
                    valesEnPedido = pos.DsVale.DOC_VALES.Count;
                    return pos.Order;
                }
                finally { Caja.Cerrar(); }
            }, Responder(Paso<frmPayments>(f =>
            {
                Caja.Tecla(f, Keys.F8);
                ctlValesyCR vales = Panel<ctlValesyCR>(f);
                typeof(ctlValesyCR).GetMethod("txtVale_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(vales, new object[] { new TextEdit { EditValue = vale }, new KeyEventArgs(Keys.Return) });
                typeof(ctlValesyCR).GetMethod("txtMonto_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(vales, new object[] { new TextEdit { EditValue = vales.rowMONTO.Properties.Value }, new KeyEventArgs(Keys.Return) });
                generado = f.ValesGenerados.Single();
                // Esc after the voucher is used and its balance voucher made; the assertions below
                // show both are undone.
                Caja.Tecla(f, Keys.Escape);
            }), Paso<RallaTor.Tienda.Dialogs.Refunds.dlgGiftCard>(d =>
                typeof(RallaTor.Tienda.Dialogs.Refunds.dlgGiftCard).GetMethod("btnAceptar_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(d, new object[] { null, null }))));

            Assert.Empty(vistos);
            Assert.NotEqual(0m, generado);
            Assert.Equal(0, valesEnPedido);
            // The balance voucher exists only in state 'N'.
            Assert.Equal(0m, Numero(Caja.Sql("SELECT COUNT(1) FROM DOC_VALES WHERE VALE = " + generado + " AND ESTADO <> 'N'")));
            // The original voucher is back to 'E' with no invoice recorded.
            Assert.Equal("E", Caja.Sql("SELECT CONCAT(ESTADO, NVL(FACTURA_COBRO, '')) FROM DOC_VALES WHERE VALE = " + vale));
        }

        #endregion

        #region Credit on account (F5)

        [Fact]
        public void ElCreditoDejaLaFacturaConSaldoYVencimientoSinRecibo()
        {
            Caja.Cajero(id);
            string faja = Producto("Faja", 500m, 13m);
            long socio = 700000000L + Math.Abs(Guid.NewGuid().GetHashCode()) % 100000000L;
            // Credit limit 1000 with 30 days to pay, plus an unpaid invoice of 300, leaves 700 of
            // credit for the tests' sales.
            Caja.Sql("INSERT INTO WMS_SOCIOS (SOCIO, NIT, NOMBRE, LIMITE_CREDITO, PLAZO_PAGO, CREDITO, CLIENTE) VALUES (" + socio + ", 'N" + socio + "', 'CREDITO " + id + "', 1000, 30, 'S', 'S')");
            Caja.Sql("INSERT INTO WMS_DOCUMENTOS (DOCUMENTO, SOCIO, TIPO_DOCUMENTO, SITUACION, TOTAL, SALDO) VALUES (" + socio + ", " + socio + ", 'F', 3, 300, 300)");
            CApp.bll = new Parametros("NSCF", socio.ToString());
            string[] antes = PdfPrinter.Jobs();

            // F5 on the payment screen leaves the order on credit; the ticket is read before the
            // second sale so it is the first invoice's.
            decimal pedido = Cobrando(pos => Escanear(pos, faja), f => Caja.Tecla(f, Keys.F5));
            string[] impreso = PdfPrinter.Impreso(antes);
            decimal otro = Cobrando(pos => Escanear(pos, faja), f => Caja.Tecla(f, Keys.F5));

            // The second invoice goes over what is left (700 less 500): the cashier, who holds the
            // authorization of invoices over the limit (AutFacSLimite), is warned and leaves it on credit.
            Assert.Equal(new[]
            {
                "Esta seguro de dejar la factura a crédito?",
                "El total de la factura excede al crédito disponible para el cliente", "Esta seguro de dejar la factura a crédito?"
            }, vistos);
            // Each invoice owes its whole 500, falls due 30 days from today (the client's term)
            // and has no receipt paying it.
            string vence = " " + DateTime.Today.AddDays(30).ToString("yyyy-MM-dd") + " 0";
            Func<decimal, object> factura = p => Caja.Sql("SELECT CONCAT(ROUND(F.SALDO, 2), ' ', DATE_FORMAT(F.FECHA_VENCIMIENTO, '%Y-%m-%d'), ' ', " +
                "(SELECT COUNT(1) FROM DOC_ABONO_DOCUMENTOS A WHERE A.DOCUMENTO = F.DOCUMENTO)) FROM WMS_DOCUMENTOS F WHERE F.DOCUMENTO_PADRE = " + p);
            Assert.Equal("500.00" + vence, factura(pedido));
            Assert.Equal("500.00" + vence, factura(otro));
            Assert.Contains("Cliente: CREDITO " + id, impreso);
            Assert.Contains("Total: 500.00", impreso);
        }

        #endregion
    }
}

