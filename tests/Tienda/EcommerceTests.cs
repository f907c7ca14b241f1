/*
 * Each test seeds a Click and Collect order, billed by an invoice of the test's cashier, straight
 * into the database. It then opens the order list through the log-in and checks three things: what
 * the screens showed, what the order row holds afterwards, and whether the invoice's text file was
 * printed. Lista runs the steps on the list only once, accepts every confirmation question and
 * records its text in vistos, and hands every other form to the test's own handler, where the
 * detail and immediate-delivery screens are worked. The helpers reach private grid and toolbar
 * fields and invoke private event handlers by reflection, so they depend on those member names.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RallaTor.GUI.Dialogs.MessageBoxes;
using RallaTor.Tienda.MainForms.Forms.Ecommerce;
using Tests.SolveRo;
using Xunit;

namespace Tests.Tienda
{
    /// <summary>
    /// The e-commerce "Click and Collect" orders as the log-in opens them (ListadoEcommerce, Alt+F8): the list
    /// with its filter, search and export, an order's detail (double-click) with its delivery (F2, which prints
    /// the invoice) and reprint (F7), the reversal of a delivery and the immediate delivery.
    /// </summary>
    [Collection("CApp")]
    public class EcommerceTests : Pantallas
    {
        /// <summary>
        /// The order number each test seeds and looks for: "EC" followed by the test's id, so the
        /// rows of different tests don't meet in a search.
        /// </summary>
        private readonly string orden;

        public EcommerceTests()
        {
            orden = "EC" + id;
        }

        /// <summary>An order of the shop in this state (EI in the store, EC delivered), billed by an invoice of the cashier.</summary>
        private long Orden(string cajero, string numero, string estado, decimal total)
        {
            // The invoice number is the order number without its first two characters, so an order
            // "ECAB12" is billed by invoice "AB12"; the second test searches the list by this
            // invoice number.
            string factura = numero.Substring(2);
            // The document returned names the text file the delivery or reprint is expected to
            // print (documento + ".txt").
            long documento = Factura(cajero, Jornada(cajero), "", "E", factura, total);
            // The invariant culture keeps a decimal total such as 12.5m written with a dot in the
            // SQL. The state text follows the code: "EC" gets the delivered text and any other
            // code gets the in-store text. The shipping amount is always zero.
            Caja.Sql(string.Format(CultureInfo.InvariantCulture,
                "INSERT INTO EC_ORDENES (CNUM_ORDEN, NDOCUMENTO, CFACTURA, NTOTAL, DFECHA, CESTADO, CCOD_ESTADO, NSHIPPING) VALUES ('{0}', {1}, '{2}', {3}, SYSDATE, '{4}', '{5}', 0)",
                numero, documento, factura, total, estado == "EC" ? "ENTREGADA A CLIENTE" : "EN TIENDA", estado));
            // A single detail line: blue, size M, two units; the first test reads it back from the
            // detail grid as "AZUL M 2".
            Caja.Sql("INSERT INTO EC_ORDENES_DETALLE (CNUM_ORDEN, NLINEA, NSKU, CCOLOR, CTALLA, NCANTIDAD) VALUES ('" + numero + "', 1, 1, 'AZUL', 'M', 2)");
            return documento;
        }

        private string Estado(string numero)
        {
            // Reads the state code straight from the table, so the checks see what the screens
            // committed rather than what they display.
            return Convert.ToString(Caja.Sql("SELECT CCOD_ESTADO FROM EC_ORDENES WHERE CNUM_ORDEN = '" + numero + "'"));
        }

        /// <summary>Looks an order up by the search option given (the list's search box and its Enter).</summary>
        private static void BuscarEnLista(FrmListaEcom lista, string opcion, string texto)
        {
            // The search option is set before the key handler runs, so the search uses it; an
            // option text the combo doesn't hold leaves the selection unchanged.
            Caja.Field<ToolStripComboBox>(lista, "cbxOpcionesBusqueda").SelectedItem = opcion;
            ToolStripTextBox busqueda = Caja.Field<ToolStripTextBox>(lista, "txtBusqueda");
            busqueda.Text = texto;
            // txtBusqueda_KeyDown is private, so it is called by reflection with an Enter key
            // event, the same path a cashier's Enter takes; if the handler is renamed, GetMethod
            // returns null and the Invoke throws.
            typeof(FrmListaEcom).GetMethod("txtBusqueda_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(lista, new object[] { busqueda, new KeyEventArgs(Keys.Return) });
        }

        private static DevExpress.XtraGrid.Views.Grid.GridView Filas(FrmListaEcom lista)
        {
            return Caja.Field<DevExpress.XtraGrid.Views.Grid.GridView>(lista, "gvFacturas");
        }

        private static List<string> Ordenes(FrmListaEcom lista)
        {
            DevExpress.XtraGrid.Views.Grid.GridView filas = Filas(lista);
            // The order numbers of the rows the view shows, in view order, after whatever filter
            // or search is in force.
            return Enumerable.Range(0, filas.RowCount).Select(i => Convert.ToString(filas.GetRowCellValue(i, "CNUM_ORDEN"))).ToList();
        }

        /// <summary>Opens the detail of the first order listed, as a double-click does.</summary>
        private static void Abrir(FrmListaEcom lista)
        {
            // The double-click handler is given no row, so the order it opens is the focused one;
            // the first row is focused beforehand.
            Filas(lista).FocusedRowHandle = 0;
            // The handler is invoked with a null sender, so it must not rely on its sender.
            typeof(FrmListaEcom).GetMethod("gcFacturas_DoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(lista, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// The list as the log-in opens it, handed to the test's steps; then closed (Esc). With a text file's
        /// name, whether imprimir.bat printed it.
        /// </summary>
        private bool Lista(Action<FrmListaEcom> pasos, Action<Form> otras, string texto = null)
        {
            // hecho makes the steps run on the first appearance of the list only; impreso stays
            // false when no text file name is given.
            bool hecho = false, impreso = false;
            // The print jobs before the run are taken first, so ImpresoElTexto looks only at jobs
            // added by this test.
            string[] antes = Tests.Impresion.PdfPrinter.Jobs();
            Caja.ConImprimirBat(() =>
            {
                Ui.Run(() =>
                {
                    // The log-in is opened with the ListadoEcommerce entry and the password
                    // "clave" plus id.
                    Caja.Entrar(Caja.Login("ListadoEcommerce"), "clave" + id);
                    Caja.Cerrar();
                    return 0;
                }, Respuestas(f =>
                {
                    if (f is FrmListaEcom lista)
                    {
                        // The list may come to the top again between the steps: it is left to them.
                        if (hecho) return;
                        // hecho is set before the steps run, because the steps open modal screens
                        // and the list coming back to the top meanwhile must not start them again.
                        hecho = true;
                        pasos(lista);
                        // Esc closes the list once its steps are done, which ends the log-in's
                        // run.
                        Caja.Tecla(lista, Keys.Escape);
                    }
                    else if (f is dlgMessageBox box && box.Message.Text.StartsWith("¿"))
                    {
                        // Questions are the messages that start with "¿"; each one is recorded and
                        // accepted, so every delivery or reversal the steps ask for goes ahead.
                        vistos.Add(box.Message.Text);
                        box.btnAceptar.PerformClick();
                    }
                    else otras(f);
                }));
                // Checked after the run returns but still inside ConImprimirBat, which wraps the
                // whole run.
                impreso = texto != null && ImpresoElTexto(texto, antes);
            });
            return impreso;
        }

        [Fact]
        public void UnaOrdenEnTiendaSeEntregaAlClienteYSuFacturaSeImprime()
        {
            string cajero = Caja.Cajero(id);
            // The order in the store; its invoice's document names the file the delivery must
            // print.
            long documento = Orden(cajero, orden, "EI", 113m);
            // A delivered order of the same cashier, which the "En tienda" filter must leave out.
            Orden(cajero, "EC" + id + "X", "EC", 20m);
            List<string> enTienda = null, buscadas = null, articulos = new List<string>();

            bool impreso = Lista(lista =>
            {
                // Setting the filter is enough to reload the rows read on the next line.
                Caja.Field<ToolStripComboBox>(lista, "tscbxFiltro").SelectedItem = "En tienda";
                enTienda = Ordenes(lista);
                // Searching by order number must narrow the list to this one order.
                BuscarEnLista(lista, "Número de orden", orden);
                buscadas = Ordenes(lista);
                // Opens the detail, which the second handler below works.
                Abrir(lista);
            }, f =>
            {
                if (f is FrmDetalleEcom detalle)
                {
                    DevExpress.XtraGrid.GridControl grid = Ui.Find<DevExpress.XtraGrid.GridControl>(detalle, "grcArticulos");
                    DevExpress.XtraGrid.Views.Grid.GridView vista = (DevExpress.XtraGrid.Views.Grid.GridView)grid.MainView;
                    for (int i = 0; i < vista.RowCount; i++)
                        articulos.Add(vista.GetRowCellValue(i, "CCOLOR") + " " + vista.GetRowCellValue(i, "CTALLA") + " " + Convert.ToDecimal(vista.GetRowCellValue(i, "NCANTIDAD")).ToString("0", CultureInfo.InvariantCulture));
                    // F2 delivers after a confirmation question, which Lista accepts; Esc then
                    // closes the detail and returns to the list.
                    Caja.Tecla(detalle, Keys.F2);
                    Caja.Tecla(detalle, Keys.Escape);
                }
                else Otro(f);
            }, documento + ".txt");

            // Exactly the confirmation question and then the success message, in that order.
            Assert.Equal(new[] { "¿Está seguro de entregar la factura, con número de orden " + orden + "?", "Entregado a Cliente con éxito." }, vistos);
            Assert.Contains(orden, enTienda);
            Assert.DoesNotContain("EC" + id + "X", enTienda);
            Assert.Equal(new[] { orden }, buscadas);
            Assert.Equal(new[] { "AZUL M 2" }, articulos);
            Assert.Equal("EC", Estado(orden));
            // The delivery stores the cashier who made it.
            Assert.Equal(cajero, Caja.Sql("SELECT CUSUARIO_ENTREGA FROM EC_ORDENES WHERE CNUM_ORDEN = '" + orden + "'"));
            // The delivery document (format 3042) of the invoice that billed the order, printed through imprimir.bat.
            Assert.True(impreso);
        }

        [Fact]
        public void UnaOrdenEntregadaSeReimprimePeroNoSeEntregaNiReversaDosVeces()
        {
            string cajero = Caja.Cajero(id);
            // The order is seeded as already delivered, so the first opening refuses delivery and
            // allows a reprint.
            long documento = Orden(cajero, orden, "EC", 45m);
            // The same four-character cut as in Orden gives the invoice number the list is
            // searched by.
            string factura = orden.Substring(2);
            List<string> estados = new List<string>();

            bool reimpreso = Lista(lista =>
            {
                BuscarEnLista(lista, "Factura", factura);
                // Delivered already: F2 refuses, F7 reprints its document.
                Abrir(lista);
                // The reversal is made from the list; its state is read right after, before
                // anything else runs, and must be back to EI.
                Caja.Field<ToolStripButton>(lista, "btnReversar").PerformClick();
                estados.Add(Estado(orden));
                // Back in the store: the delivery is not reversed again, nor is its receipt reprinted (F7).
                BuscarEnLista(lista, "Factura", factura);
                // The second reversal on the same invoice must be refused, since it is in the
                // store now.
                Caja.Field<ToolStripButton>(lista, "btnReversar").PerformClick();
                // The second opening sees the order in the store, so the detail handler's F2 is
                // skipped and its F7 is refused.
                Abrir(lista);
            }, f =>
            {
                if (f is FrmDetalleEcom detalle)
                {
                    // FrmDetalleEcom.estado is static and read as the order's current state: EC on
                    // the first opening only. As a result, the refusal of delivery appears once in
                    // the messages.
                    if (FrmDetalleEcom.estado == "EC")
                        Caja.Tecla(detalle, Keys.F2);
                    // F7 on each opening: the first reprints the delivery document (reimpreso),
                    // and the second is refused because the order is not delivered.
                    Caja.Tecla(detalle, Keys.F7);
                    Caja.Tecla(detalle, Keys.Escape);
                }
                else Otro(f);
            }, documento + ".txt");

            // The messages in order: refused delivery, the reversal's question and success, the
            // refused second reversal, and the refused reprint.
            Assert.Equal(new[] {
                "No se puede entregar el producto ya que no se encuentra en tienda.",
                "¿Está seguro de reversar la entrega a cliente de la factura " + factura + "?",
                "Reversión realizada con éxito",
                "No se puede reversar la entrega, pues la factura no está entregada al cliente",
                "No se puede reimprimir un recibo sin haber hecho la entrega al cliente" }, vistos);
            Assert.True(reimpreso);
            Assert.Equal(new[] { "EI" }, estados);
            // The reversal stores who reversed it and clears the delivering user to NULL (DBNull
            // through ADO.NET).
            Assert.Equal(cajero, Caja.Sql("SELECT CUSUARIO_REVERSA FROM EC_ORDENES WHERE CNUM_ORDEN = '" + orden + "'"));
            Assert.Equal(DBNull.Value, Caja.Sql("SELECT CUSUARIO_ENTREGA FROM EC_ORDENES WHERE CNUM_ORDEN = '" + orden + "'"));
        }

        [Fact]
        public void LaListaSeExportaYUnaOrdenSeEntregaDeInmediato()
        {
            string cajero = Caja.Cajero(id);
            long documento = Orden(cajero, orden, "EI", 80m);
            // A temporary file name unique to the test; it is read and deleted after the run.
            string archivo = Path.Combine(Path.GetTempPath(), "ordenes-" + id + ".xls");

            bool impreso = Lista(lista =>
            {
                BuscarEnLista(lista, "Número de orden", orden);
                // Exporting opens the save dialog, which the handler's CommonDialog branch fills
                // in.
                Caja.Field<ToolStripButton>(lista, "tsbtnExportar").PerformClick();
                // Opens the immediate delivery screen (FrmEntregaInmediata), worked in the handler
                // below.
                Clic(lista, "btnInmediato");
            }, f =>
            {
                if (f is FrmEntregaInmediata inmediata)
                {
                    DevExpress.XtraEditors.TextEdit numero = Ui.Find<DevExpress.XtraEditors.TextEdit>(inmediata, "txtNumOrden");
                    // An unknown order first, which must give "La orden … no existe"; then the
                    // real one is searched and delivered with F2.
                    numero.EditValue = "NO" + id;
                    Clic(inmediata, "btnBuscar");
                    numero.EditValue = orden;
                    Clic(inmediata, "btnBuscar");
                    Caja.Tecla(inmediata, Keys.F2);
                    Caja.Tecla(inmediata, Keys.Escape);
                }
                else if (f.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm")
                {
                    // The save dialog: the file's name, then Save.
                    Todos(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = archivo;
                    // The mnemonic "&" is removed before comparing, since button texts such as
                    // "&Save" carry it.
                    Todos(f).OfType<Button>().Single(b => b.Text.Replace("&", "") == "Save").PerformClick();
                }
                else Otro(f);
            }, documento + ".txt");

            Assert.Equal(new[] {
                "La orden NO" + id + " no existe",
                "¿Está seguro de entregar la factura, con número de orden " + orden + "?",
                "Entregado a Cliente con éxito." }, vistos);
            // The file is read and deleted before the asserts, so a failing assert still leaves no
            // file behind.
            string[] hoja = File.ReadAllLines(archivo);
            File.Delete(archivo);
            // Two lines: a heading line and the one order the search left, its cells separated by
            // tabs.
            Assert.Equal(2, hoja.Length);
            Assert.Contains(orden, hoja[1].Split('\t'));
            Assert.Equal("EC", Estado(orden));
            Assert.True(impreso);
        }

        /// <summary>
        /// Walks the control tree depth-first, yielding each control before its descendants, so
        /// controls nested in panels of the common dialog are found.
        /// </summary>
        private static IEnumerable<Control> Todos(Control c)
        {
            foreach (Control h in c.Controls)
            {
                yield return h;
                foreach (Control n in Todos(h)) yield return n;
            }
        }
    }
}
