/*
 * Tests the billing screen from end to end. Each test drives the screen's controls and keys from
 * code inside Ui.Run, while a callback answers every dialog that comes to the top. A test makes a
 * cashier and products with fresh SKUs, runs its steps through Facturando, and checks the
 * in-memory order, the rows written to WMS_DOCUMENTOS, WMS_SKUS_X_DOCUMENTO and related tables,
 * and the list vistos of message texts and unexpected forms. Parameters a test depends on come
 * from Parametros, a business layer swapped into CApp.bll; Dispose puts the original back and
 * deletes the test's parameter rows and its log folder.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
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
    /// The sale on the billing screen as the cashier makes it: the shift opened on entering, products
    /// scanned into the order with their price and tax, its lines (quantity, delete, line data, serials,
    /// kits), the order saved, recalled, split, annotated or cancelled, and F12 with the checks that come
    /// before the payment screen. Each test makes its cashier and its products.
    /// </summary>
    [Collection("CApp")]
    public class VentaTests : IDisposable
    {
        /// <summary>
        /// Eight upper-case hex digits of a new GUID. The cashier, the password, codes such as NO
        /// plus id, and parameter rows ending in it are this test's own, and Dispose deletes the
        /// CG_PARAMETERS rows by this suffix.
        /// </summary>
        private readonly string id = Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
        /// <summary>
        /// A fresh folder under the temp path, with a trailing slash, handed to Caja.Preparar and
        /// deleted with its contents in Dispose.
        /// </summary>
        private readonly string log = Path.Combine(Path.GetTempPath(), "venta-" + Guid.NewGuid().ToString("N")) + "/";
        /// <summary>
        /// Filled by Responder with each message box text and with the name of each form no step
        /// handled, so Assert.Empty on it shows that the run met nothing unexpected.
        /// </summary>
        private readonly List<string> vistos = new List<string>();
        /// <summary>
        /// The business layer in place before the test, kept so Dispose can restore it after tests
        /// that swap in Parametros.
        /// </summary>
        private readonly BLLServer bll;

        public VentaTests()
        {
            Caja.Preparar(log);
            bll = CApp.bll;
        }

        public void Dispose()
        {
            // Tests that assign a Parametros to CApp.bll would otherwise leave their query
            // overrides to the tests that follow.
            CApp.bll = bll;
            // Removes the parameter rows named with the id suffix, such as UFTC plus id.
            Caja.Sql("DELETE FROM CG_PARAMETERS WHERE PARAMETRO LIKE '%" + id + "'");
            Directory.Delete(log, true);
        }

        /// <summary>A product of this price (tax included) and tax percentage, with other columns of WMS_SKUS if given; returns its code.</summary>
        private string Producto(decimal precio, decimal impuesto, string columnas = "", string valores = "")
        {
            // The code is V followed by the SKU, for example V500123456789, and the description is
            // Producto plus the code, the text the expected messages and printouts contain.
            long sku = Sku();
            string codigo = "V" + sku;
            // columnas and valores are added to the column and value lists only when not empty,
            // for example MANEJA_SERIES with 'S'. The invariant culture writes 1130 and 13 with a
            // dot decimal separator.
            Caja.Sql(string.Format(CultureInfo.InvariantCulture,
                "INSERT INTO WMS_SKUS (SKU, SKU_ALTERNO, DESCRIPCION, PRECIO, PORC_IMPUESTO, ESTADO{4}) VALUES ({0}, '{1}', 'Producto {1}', {2}, {3}, 'A'{5})",
                sku, codigo, precio, impuesto, columnas == "" ? "" : ", " + columnas, valores == "" ? "" : ", " + valores));
            return codigo;
        }

        private static long Sku()
        {
            // The hash's absolute value is below the 100000000000 modulus, so SKUs fall between
            // 500000000000 and 502147483647.
            return 500000000000L + Math.Abs(Guid.NewGuid().GetHashCode()) % 100000000000L;
        }

        private static long SkuDe(string codigo)
        {
            // Drops the V of a code made by Producto: V500123456789 gives 500123456789.
            return long.Parse(codigo.Substring(1));
        }

        /// <summary>Scans a code into the order, as the cashier does (the code, then Enter).</summary>
        private static void Escanear(frmMainPOS pos, string codigo)
        {
            pos.pos.ctlAddSkus1.txtSku.Text = codigo;
            // The KeyPress handler is called directly with Enter and no sender, which is how the
            // typed code enters the order.
            pos.pos.ctlAddSkus1.txtSku_KeyPress(null, new KeyPressEventArgs((char)Keys.Enter));
        }

        /// <summary>Focuses the line of the order's grid that holds this product.</summary>
        private static void Enfocar(frmMainPOS pos, string codigo)
        {
            GridView lineas = pos.pos.ctlDetail1.bgvDetail;
            // Takes the first row whose SKU_ALTERNO matches, so F4 and the other line keys act on
            // it. When no row matches, the method throws instead of acting on whatever row has the
            // focus.
            for (int i = 0; i < lineas.RowCount; i++)
                if (Convert.ToString(lineas.GetRowCellValue(i, "SKU_ALTERNO")) == codigo)
                {
                    lineas.FocusedRowHandle = i;
                    return;
                }
            throw new InvalidOperationException("No line of " + codigo);
        }

        private static decimal Numero(object valor)
        {
            return Convert.ToDecimal(valor);
        }

        /// <summary>
        /// Answers each form on top: the message box (its text noted, then Aceptar), or, for any other form,
        /// the step given for its type; a form no step is given for is noted and closed.
        /// </summary>
        private Action<Form> Responder(params Func<Form, bool>[] pasos)
        {
            return top =>
            {
                // A visible application message box takes precedence over the form on top, because
                // it can be shown over another form.
                Form f = CApp.messageBoxForm != null && CApp.messageBoxForm.Visible ? CApp.messageBoxForm : top;
                // The billing screen, the log-in and the order detail belong to the normal path
                // and are left alone.
                if (f is frmMainPOS || f is frmLogin || f is frmOrderDetail)
                    return;
                dlgMessageBox box = f as dlgMessageBox;
                if (box != null)
                {
                    // The text is noted and Aceptar pressed, which confirms a question such as the
                    // one Esc asks.
                    vistos.Add(box.Message.Text);
                    box.btnAceptar.PerformClick();
                    return;
                }
                // Steps are tried in the order given, and the first one that takes the form ends
                // the search.
                foreach (Func<Form, bool> paso in pasos)
                    if (paso(f))
                        return;
                // Any other form is noted, by its text if its type is MessageBoxForm and by its
                // type name otherwise, then closed so the run can go on.
                vistos.Add(f.GetType().Name == "MessageBoxForm" ? Ui.Text(f) : f.GetType().Name);
                f.Close();
            };
        }

        private static Func<Form, bool> Paso<T>(Action<T> accion) where T : Form
        {
            return f =>
            {
                T form = f as T;
                // A form of another type returns false so Responder tries the next step; with T as
                // Form, a step takes every form.
                if (form == null)
                    return false;
                accion(form);
                return true;
            };
        }

        private static void Clic(Form form, string boton)
        {
            Caja.Field<SimpleButton>(form, boton).PerformClick();
        }

        /// <summary>Runs the calls on the billing screen of this test's cashier (with a shift open) and closes the program.</summary>
        private T Facturando<T>(Func<frmMainPOS, T> call, params Func<Form, bool>[] pasos)
        {
            return Ui.Run(() =>
            {
                // The finally closes the program even when the calls throw, so a failed assertion
                // does not leave the billing screen open for the next test.
                try { return call(Caja.Facturacion(id)); }
                finally { Caja.Cerrar(); }
            }, Responder(pasos));
        }

        /// <summary>
        /// A business layer whose parameters named here read the value given (the rest as stored), and
        /// whose parameters made the test's own (Propio) are read and set in the test's row of them.
        /// </summary>
        private class Parametros : BLLServer
        {
            /// <summary>
            /// The General module's data layer, whose QueryMap entries GetParam and SetParam are
            /// rewritten.
            /// </summary>
            private readonly IDAL general;

            public Parametros(params string[] paresNombreValor)
            {
                DefaultConnName = "Oracle.POS";
                // General is loaded on the POS connection, and its module is taken from
                // loadModules under General plus the connection name.
                LoadModules("General", DefaultConnName);
                general = (IDAL)((ModuleDef)loadModules["General" + DefaultConnName]).module;
                string casos = "";
                // Arguments come in name, value pairs; an odd count makes paresNombreValor[i + 1]
                // throw IndexOutOfRangeException.
                for (int i = 0; i < paresNombreValor.Length; i += 2)
                    casos += " WHEN '" + paresNombreValor[i] + "' THEN '" + paresNombreValor[i + 1] + "'";
                // For Parametros("TCID", "X") the query becomes SELECT CASE '&Param&' WHEN 'TCID'
                // THEN 'X' ELSE the stored value END, so only the named parameters are overridden
                // and every other one is read from CG_PARAMETERS.
                general.QueryMap["GetParam"] = "SELECT CASE '&Param&'" + casos + " ELSE (SELECT VALOR FROM CG_PARAMETERS WHERE PARAMETRO = '&Param&') END FROM DUAL";
                // SetParam is also set here, so both queries contain the same PARAMETRO =
                // '&Param&' text that Propio replaces.
                general.QueryMap["SetParam"] = "UPDATE CG_PARAMETERS SET VALOR = '&Value&' WHERE PARAMETRO = '&Param&'";
            }

            /// <summary>The parameter is the row nombre + id.</summary>
            public Parametros Propio(string nombre, string id)
            {
                // With Propio("UFTC", id) the parameter UFTC maps to the row UFTC plus id, and any
                // other parameter keeps its own name. Propio only works after the constructor,
                // because the Replace looks for the text the constructor wrote.
                string fila = "PARAMETRO = CASE '&Param&' WHEN '" + nombre + "' THEN '" + nombre + id + "' ELSE '&Param&' END";
                general.QueryMap["GetParam"] = ((string)general.QueryMap["GetParam"]).Replace("PARAMETRO = '&Param&'", fila);
                general.QueryMap["SetParam"] = ((string)general.QueryMap["SetParam"]).Replace("PARAMETRO = '&Param&'", fila);
                return this;
            }
        }

        #region The shift and the day's exchange rate

        [Fact]
        public void AlEntrarSinJornadaSeAbreUnaConElMontoDeApertura()
        {
            string cajero = Caja.Cajero(id);

            bool facturacion = Ui.Run(() =>
            {
                try
                {
                    Caja.Entrar(Caja.Login("Facturacion"), "clave" + id);
                    return Application.OpenForms.OfType<frmMainPOS>().Any(f => f.Visible);
                }
                finally { Caja.Cerrar(); }
            }, Responder(Paso<frmOpenPOS>(f =>
            {
                // The opening dialog is noted so the test can show it was asked exactly once.
                vistos.Add("frmOpenPOS");
                f.txtMonto.EditValue = 25000m;
                Clic(f, "btnAceptar");
            })));

            Assert.True(facturacion);
            Assert.Equal(new[] { "frmOpenPOS" }, vistos);
            // The open shift of this cashier on box 1 holds the amount entered.
            Assert.Equal(25000m, Numero(Caja.Sql("SELECT MONTO_APERTURA FROM TDA_JORNADAS WHERE USUARIO = '" + cajero + "' AND ESTADO = 'A' AND CAJA = 1")));
        }

        [Fact]
        public void ConLaJornadaCerradaYSinAbrirOtraNoSeFactura()
        {
            string cajero = Caja.Cajero(id);
            long jornada = Convert.ToInt64(Caja.Sql("SELECT TDA_S_JORNADA.NEXTVAL FROM DUAL"));
            // A closed shift (C) already exists, yet the log-in still asks to open a new one.
            Caja.Sql("INSERT INTO TDA_JORNADAS (JORNADA, CAJA, USUARIO, ESTADO, FECHA_APERTURA, FECHA_CIERRE, MONTO_APERTURA) VALUES (" + jornada + ", 1, '" + cajero + "', 'C', SYSDATE, SYSDATE, 0)");

            bool facturacion = Ui.Run(() =>
            {
                try
                {
                    Caja.Entrar(Caja.Login("Facturacion"), "clave" + id);
                    return Application.OpenForms.OfType<frmMainPOS>().Any(f => f.Visible);
                }
                finally { Caja.Cerrar(); }
            }, Responder(Paso<frmOpenPOS>(f => { vistos.Add("frmOpenPOS"); Clic(f, "btnCancelar"); })));

            // Cancelling the opening leaves no visible billing screen and no open shift.
            Assert.False(facturacion);
            Assert.Equal(new[] { "frmOpenPOS" }, vistos);
            Assert.Equal(0m, Numero(Caja.Sql("SELECT COUNT(1) FROM TDA_JORNADAS WHERE USUARIO = '" + cajero + "' AND ESTADO = 'A'")));
        }

        [Fact]
        public void LaTasaDeCambioSePideUnaVezAlDia()
        {
            Caja.Cajero(id);
            // The parameters of this test: TCID "X" asks for the rate; UFTC (the day it was last asked)
            // is a row of the test's own, which SetParam stamps.
            Caja.Sql("INSERT INTO CG_PARAMETERS (PARAMETRO, VALOR) VALUES ('UFTC" + id + "', '01/01/2000')");
            // TCID reads X through the override. UFTC reads the test's own row, dated 01/01/2000,
            // which is not today, so the first entry asks for the rate.
            CApp.bll = new Parametros("TCID", "X").Propio("UFTC", id);

            int veces = 0;
            // Counts each rate dialog and closes it with btnSalir.
            Func<Form, bool> tasas = Paso<RallaTor.Tienda.Dialogs.ChangeRate.dlgChangeRage>(f => { veces++; Clic(f, "btnSalir"); });
            Ui.Run(() =>
            {
                try
                {
                    // The first entry asks for the rate and stamps today through SetParam; the
                    // second log-in then reads today's date and does not ask.
                    Caja.Facturacion(id);
                    Caja.Cerrar();
                    Caja.Entrar(Caja.Login("Facturacion"), "clave" + id);
                    return Application.OpenForms.OfType<frmMainPOS>().Single();
                }
                finally { Caja.Cerrar(); }
            }, Responder(tasas));

            Assert.Empty(vistos);
            Assert.Equal(1, veces);
            // The stamp is today's short date, compared as text.
            Assert.Equal(DateTime.Today.ToShortDateString(), Caja.Sql("SELECT VALOR FROM CG_PARAMETERS WHERE PARAMETRO = 'UFTC" + id + "'"));
        }

        #endregion

        #region The order's lines

        [Fact]
        public void UnProductoEscaneadoEntraAlPedidoConSuPrecioEImpuesto()
        {
            Caja.Cajero(id);
            string camisa = Producto(1130m, 13m);

            decimal documento = Facturando(pos =>
            {
                Escanear(pos, camisa);
                // After one scan the add control's total is the price with tax, 1130.
                Assert.Equal(1130m, Numero(pos.pos.ctlAddSkus1.Total));
                return pos.Order;
            });

            Assert.Empty(vistos);
            // 1130 at 13% splits into 1000 before tax and 130 of tax: 1130 / 1.13 = 1000.
            Assert.Equal(1000m, Numero(Caja.Sql("SELECT PRECIO_UNITARIO FROM WMS_SKUS_X_DOCUMENTO WHERE DOCUMENTO = " + documento + " AND SKU = " + SkuDe(camisa))));
            Assert.Equal(130m, Numero(Caja.Sql("SELECT IMPUESTO FROM WMS_SKUS_X_DOCUMENTO WHERE DOCUMENTO = " + documento + " AND SKU = " + SkuDe(camisa))));
            // The document's totals hold the same split: SUBTOTAL 1000, IMPUESTO 130, TOTAL 1130.
            Assert.Equal(new[] { 1000m, 130m, 1130m }, new[] { "SUBTOTAL", "IMPUESTO", "TOTAL" }
                .Select(c => Numero(Caja.Sql("SELECT " + c + " FROM TDA_DATOS_DOCUMENTO WHERE DOCUMENTO = " + documento))));
        }
        [Fact]
        public void F2EncuentraElProductoPorSuDescripcionYLoAgrega()
        {
            Caja.Cajero(id);
            string camisa = Producto(1130m, 13m);

            string[] lineas = Facturando(pos =>
            {
                // F2 opens the product search; the step below takes any form and throws unless the
                // form is that search dialog.
                Caja.Tecla(pos, Keys.F2);
                return pos.DsPedido.TDA_DETALLE_PEDIDO.Cast<RallaTor.Model.PDV.DsPDV.TDA_DETALLE_PEDIDORow>().Select(l => l.SKU_ALTERNO).ToArray();
            }, Paso<Form>(f =>
            {
                if (f.GetType().Name != "dlgBuscarSku")
                    throw new InvalidOperationException(f.GetType().Name);
                // The lower-case text still finds the description Producto plus the code, which is
                // in mixed case.
                Caja.Field<TextEdit>(f, "txtBuscar").Text = "producto " + camisa.ToLower();
                // The private KeyPress handler is reached by reflection and called with Enter, as
                // a key press would.
                f.GetType().GetMethod("txtBuscar_KeyPress", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(f, new object[] { null, new KeyPressEventArgs((char)Keys.Enter) });
                Clic(f, "btnAceptar");
            }));

            Assert.Empty(vistos);
            Assert.Equal(new[] { camisa }, lineas);
        }

        [Fact]
        public void LaCantidadYUnaLineaBorradaCambianElTotal()
        {
            Caja.Cajero(id);
            string camisa = Producto(1130m, 13m);
            string faja = Producto(500m, 13m);

            decimal[] totales = Facturando(pos =>
            {
                // Alt+F2 opens dlgCantidad, answered with 3, and that quantity goes to the next
                // scan: the shirt enters at 3 × 1130 = 3390 and the belt at 500, a total of 3890.
                Caja.Tecla(pos, Keys.Alt | Keys.F2);
                Escanear(pos, camisa);
                Escanear(pos, faja);
                decimal antes = pos.DsPedido.WMS_DOCUMENTOS[0].TOTAL;
                Enfocar(pos, faja);
                // F4 deletes the focused belt line, leaving 3390 and one line.
                Caja.Tecla(pos, Keys.F4);
                return new[] { antes, pos.DsPedido.WMS_DOCUMENTOS[0].TOTAL, pos.DsPedido.TDA_DETALLE_PEDIDO.Count, pos.Order };
            }, Paso<Form>(f =>
            {
                if (f.GetType().Name != "dlgCantidad")
                    throw new InvalidOperationException(f.GetType().Name);
                Caja.Field<TextEdit>(f, "txtCantidad").Text = "3";
                Clic(f, "btnAceptar");
            }));

            Assert.Empty(vistos);
            Assert.Equal(3890m, totales[0]);
            Assert.Equal(3390m, totales[1]);
            Assert.Equal(1m, totales[2]);
            // With one line left, the single CANTIDAD read is the shirt's 3.
            Assert.Equal(3m, Numero(Caja.Sql("SELECT CANTIDAD FROM WMS_SKUS_X_DOCUMENTO WHERE DOCUMENTO = " + totales[3])));
        }

        [Fact]
        public void UnProductoDesconocidoOUnaCantidadNulaNoEntranAlPedido()
        {
            Caja.Cajero(id);
            string camisa = Producto(1130m, 13m);

            int documentos = Facturando(pos =>
            {
                // An unknown code gives the first message and adds nothing.
                Escanear(pos, "NO" + id);
                // A zero quantity refuses even a known product, so the order never gets a document
                // row.
                pos.pos.ctlAddSkus1.txtCantidad.Text = "0";
                Escanear(pos, camisa);
                return pos.DsPedido.WMS_DOCUMENTOS.Count;
            });

            Assert.Equal(new[] { "El producto NO" + id + " no existe", "La cantidad debe ser mayor a cero" }, vistos);
            Assert.Equal(0, documentos);
        }

        [Fact]
        public void UnKitEntraConSusComponentesYSeBorraConEllos()
        {
            Caja.Cajero(id);
            string tornillo = Producto(100m, 13m);
            string tuerca = Producto(50m, 13m);
            string kit = Producto(2260m, 13m);
            // Each kit holds 4 of the first component and 1 of the second.
            Caja.Sql("INSERT INTO WMS_SKUS_X_KIT (KIT, SKU, CANTIDAD) VALUES (" + SkuDe(kit) + ", " + SkuDe(tornillo) + ", 4)");
            Caja.Sql("INSERT INTO WMS_SKUS_X_KIT (KIT, SKU, CANTIDAD) VALUES (" + SkuDe(kit) + ", " + SkuDe(tuerca) + ", 1)");

            string[] lineas = null;
            decimal[] total = Facturando(pos =>
            {
                // Two kits: the components enter at 2 × 4 = 8 and 2 × 1 = 2.
                pos.pos.ctlAddSkus1.txtCantidad.Text = "2";
                Escanear(pos, kit);
                // Each line becomes code, quantity, 1 or - depending on whether LINEA_PADRE is
                // set, and price. The kit line, which has no parent, sorts first and the
                // components follow by text, so the comparison ignores grid order.
                lineas = pos.DsPedido.TDA_DETALLE_PEDIDO.Cast<RallaTor.Model.PDV.DsPDV.TDA_DETALLE_PEDIDORow>().Select(l => l.SKU_ALTERNO + " " + l.CANTIDAD.ToString("0.##", CultureInfo.InvariantCulture)
                    + " " + (l.IsLINEA_PADRENull() ? "-" : "1") + " " + l.PRECIO.ToString("0.##", CultureInfo.InvariantCulture)).OrderBy(l => l.Contains(" - ") ? "" : l).ToArray();
                decimal conKit = pos.DsPedido.WMS_DOCUMENTOS[0].TOTAL;
                Enfocar(pos, kit);
                Caja.Tecla(pos, Keys.F4);
                return new[] { conKit, pos.DsPedido.TDA_DETALLE_PEDIDO.Count, pos.Order };
            });

            Assert.Empty(vistos);
            Assert.Equal(new[] { kit + " 2 - 2260", tornillo + " 8 1 0", tuerca + " 2 1 0" }.OrderBy(l => l.Contains(" - ") ? "" : l), lineas);
            // Only the kit is priced: 2 × 2260 = 4520, with the components at 0.
            Assert.Equal(4520m, total[0]);
            // Deleting the kit line also removes its components, both in the grid and in
            // WMS_SKUS_X_DOCUMENTO.
            Assert.Equal(0m, total[1]);
            Assert.Equal(0m, Numero(Caja.Sql("SELECT COUNT(1) FROM WMS_SKUS_X_DOCUMENTO WHERE DOCUMENTO = " + total[2])));
        }

        [Fact]
        public void LasSeriesDeUnaLineaQuedanGuardadas()
        {
            Caja.Cajero(id);
            // MANEJA_SERIES 'S' makes the product one that takes serials.
            string telefono = Producto(113000m, 13m, "MANEJA_SERIES", "'S'");

            decimal documento = Facturando(pos =>
            {
                pos.pos.ctlAddSkus1.txtCantidad.Text = "2";
                Escanear(pos, telefono);
                // Alt+S opens frmSeries for the line, and the step adds two serials, one for each
                // unit of the quantity 2.
                Caja.Tecla(pos, Keys.Alt | Keys.S);
                return pos.Order;
            }, Paso<RallaTor.Tienda.Dialogs.Series.frmSeries>(f =>
            {
                foreach (string serie in new[] { "IMEI1" + id, "IMEI2" + id })
                {
                    Caja.Field<TextEdit>(f, "txtSerie").Text = serie;
                    Clic(f, "btnAgregar");
                }
                Clic(f, "btnAceptar");
            }));

            Assert.Empty(vistos);
            // LIKE IMEI%id matches both serials made with this test's id.
            Assert.Equal(2m, Numero(Caja.Sql("SELECT COUNT(1) FROM WMS_SERIES_X_DOCUMENTO WHERE DOCUMENTO = " + documento + " AND SERIE LIKE 'IMEI%" + id + "'")));
        }

        #endregion

        #region The order saved, recalled, split, annotated or cancelled

        [Fact]
        public void UnPedidoGrabadoSeRecuperaConSuTotal()
        {
            Caja.Cajero(id);
            string camisa = Producto(1130m, 13m);
            decimal grabado = 0;

            decimal[] pedido = Facturando(pos =>
            {
                Escanear(pos, camisa);
                grabado = pos.Order;
                // F11 saves the order and clears the screen, so the line count read next is 0.
                // Alt+F11 then lists the saved orders, and the step focuses the saved one and
                // recovers it.
                Caja.Tecla(pos, Keys.F11);
                decimal lineasTrasGrabar = pos.DsPedido.TDA_DETALLE_PEDIDO.Count;
                Caja.Tecla(pos, Keys.Alt | Keys.F11);
                return new[] { lineasTrasGrabar, pos.Order, pos.DsPedido.WMS_DOCUMENTOS[0].TOTAL, pos.DsPedido.TDA_DETALLE_PEDIDO.Count };
            }, Paso<RallaTor.Tienda.MainForms.Forms.Orders.frmSavedOrders>(f =>
            {
                GridView pedidos = Caja.Field<GridView>(f, "gvPedidos");
                for (int i = 0; i < pedidos.RowCount; i++)
                    if (Numero(pedidos.GetRowCellValue(i, "DOCUMENTO")) == grabado)
                        pedidos.FocusedRowHandle = i;
                Clic(f, "btnRecuperar");
            }));

            Assert.Empty(vistos);
            // The recovered order is the same document, with its total of 1130 and its one line.
            Assert.Equal(new[] { 0m, grabado, 1130m, 1m }, pedido);
            // Recovering the order sets GRABADO back to N.
            Assert.Equal("N", Caja.Sql("SELECT GRABADO FROM WMS_DOCUMENTOS WHERE DOCUMENTO = " + grabado));
        }

        [Fact]
        public void LoQueSeEntregaADomicilioSeParteEnOtroPedido()
        {
            Caja.Cajero(id);
            string camisa = Producto(1130m, 13m);
            string refrigeradora = Producto(339000m, 13m);

            decimal[] pedido = Facturando(pos =>
            {
                Escanear(pos, camisa);
                Escanear(pos, refrigeradora);
                Enfocar(pos, refrigeradora);
                // Alt+F3 opens FrmLineProperties for the focused refrigerator line, where home
                // delivery and an address are set.
                Caja.Tecla(pos, Keys.Alt | Keys.F3);
                decimal documento = pos.Order;
                // Alt+F10 splits the order, and afterwards no order is left on screen.
                Caja.Tecla(pos, Keys.Alt | Keys.F10);
                return new[] { documento, pos.DsPedido.WMS_DOCUMENTOS.Count };
            }, Paso<FrmLineProperties>(f =>
            {
                Caja.Field<CheckEdit>(f, "chkDomicilio").Checked = true;
                Caja.Field<TextEdit>(f, "txtDireccion").Text = "Barrio Escalante, San José";
                Clic(f, "btnAceptar");
            }));

            Assert.Empty(vistos);
            Assert.Equal(0m, pedido[1]);
            // The split-off order is the one whose DOCUMENTO_PADRE is the first order.
            decimal nuevo = Numero(Caja.Sql("SELECT DOCUMENTO FROM WMS_DOCUMENTOS WHERE DOCUMENTO_PADRE = " + pedido[0]));
            // Both orders end up saved: the lowest and highest GRABADO are both S.
            Assert.Equal("S S", Caja.Sql("SELECT MIN(GRABADO) || ' ' || MAX(GRABADO) FROM WMS_DOCUMENTOS WHERE DOCUMENTO IN (" + pedido[0] + ", " + nuevo + ")"));
            // The shirt stays in the first order at 1130, and the delivered refrigerator moves to
            // the new one at 339000, carrying its address on its line.
            Assert.Equal(1130m, Numero(Caja.Sql("SELECT TOTAL FROM WMS_DOCUMENTOS WHERE DOCUMENTO = " + pedido[0])));
            Assert.Equal(339000m, Numero(Caja.Sql("SELECT TOTAL FROM WMS_DOCUMENTOS WHERE DOCUMENTO = " + nuevo)));
            Assert.Equal("Barrio Escalante, San José", Caja.Sql("SELECT DIRECCION FROM WMS_SKUS_X_DOCUMENTO WHERE DOCUMENTO = " + nuevo + " AND SKU = " + SkuDe(refrigeradora)));
        }

        [Fact]
        public void LasObservacionesQuedanEnElPedido()
        {
            Caja.Cajero(id);
            string camisa = Producto(1130m, 13m);

            decimal documento = Facturando(pos =>
            {
                Escanear(pos, camisa);
                // The button opens dlgObservationPedido, and the text typed there is saved on the
                // order's document row.
                pos.btnObservaciones.PerformClick();
                return pos.Order;
            }, Paso<RallaTor.Tienda.Dialogs.Observations.dlgObservationPedido>(f =>
            {
                f.txtObservaciones.Text = "Envolver para regalo";
                Clic(f, "btnAceptar");
            }));

            Assert.Empty(vistos);
            Assert.Equal("Envolver para regalo", Caja.Sql("SELECT OBSERVACIONES FROM WMS_DOCUMENTOS WHERE DOCUMENTO = " + documento));
        }

        [Fact]
        public void EscAnulaElPedidoYLiberaSusCuponesYGarantias()
        {
            Caja.Cajero(id);
            string camisa = Producto(1130m, 13m);

            decimal documento = Facturando(pos =>
            {
                Escanear(pos, camisa);
                // A coupon and a warranty SKU are tied to the open order in the database, so the
                // test can check that Esc releases them.
                Caja.Sql("INSERT INTO TDA_CUPONES (CUPON, TIPO, DESCRIPCION, MONTO, ESTADO, DOCUMENTO) VALUES ('C" + id + "', 'APP', 'Cupón', 100, 'A', " + pos.Order + ")");
                Caja.Sql("UPDATE WMS_SKUS_X_DOCUMENTO SET SKU_GARANTIA = 'G" + id + "' WHERE DOCUMENTO = " + pos.Order);
                decimal pedido = pos.Order;
                // Escape asks whether to leave and cancel the order; Responder presses Aceptar and
                // the billing screen is hidden.
                Caja.Tecla(pos, Keys.Escape);
                Assert.False(pos.Visible);
                return pedido;
            });

            Assert.Equal(new[] { "¿Desea salir y anular el pedido?" }, vistos);
            Assert.Equal(11m, Numero(Caja.Sql("SELECT SITUACION FROM WMS_DOCUMENTOS WHERE DOCUMENTO = " + documento)));
            // The concatenation yields D alone, so the coupon's state became D and its DOCUMENTO
            // was cleared.
            Assert.Equal("D", Caja.Sql("SELECT ESTADO || DOCUMENTO FROM TDA_CUPONES WHERE CUPON = 'C" + id + "'"));
            // The warranty SKU on the line is null again.
            Assert.Equal(DBNull.Value, Caja.Sql("SELECT SKU_GARANTIA FROM WMS_SKUS_X_DOCUMENTO WHERE DOCUMENTO = " + documento));
        }

        #endregion

        #region Up to the payment screen: F12

        [Fact]
        public void F12AbreElCobroConElTotalDelPedido()
        {
            Caja.Cajero(id);
            string camisa = Producto(1130m, 13m);
            string faja = Producto(500m, 13m);
            object total = null;
            object inicio = null;
            decimal documento = 0;

            Facturando(pos =>
            {
                Escanear(pos, camisa);
                Escanear(pos, faja);
                documento = pos.Order;
                // F12 opens frmPayments; the step reads the total and the open timing row before
                // cancelling.
                Caja.Tecla(pos, Keys.F12);
                return 0;
            }, Paso<frmPayments>(f =>
            {
                total = f.rowTotal.Properties.Value;
                // While payment is open, one timing row of type F with no FIN exists for the
                // order.
                inicio = Caja.Sql("SELECT COUNT(1) FROM TDA_TIEMPOS_DOCUMENTO WHERE DOCUMENTO = " + documento + " AND TIPO = 'F' AND FIN IS NULL");
                f.btnCancelar.PerformClick();
            }));

            Assert.Empty(vistos);
            // 1130 + 500 = 1630.
            Assert.Equal(1630m, Numero(total));
            Assert.Equal(1m, Numero(inicio));
            // Cancelling the payment deletes the timing row.
            Assert.Equal(0m, Numero(Caja.Sql("SELECT COUNT(1) FROM TDA_TIEMPOS_DOCUMENTO WHERE DOCUMENTO = " + documento)));
        }

        [Fact]
        public void F12NoCobraLosPedidosQueSusReglasRechazan()
        {
            Caja.Cajero(id);
            string camisa = Producto(1130m, 13m);
            string laptop = Producto(565000m, 13m, "TECNOLOGIA", "'S'");
            string membresia = Producto(25000m, 13m, "MEMBRESIA_PLUS", "'S'");
            string viaje = Producto(90000m, 0m, "CLUB_VIAJES", "'S'");
            string ebox = Producto(15000m, 0m, "EBOX", "'S'");
            long oferta = Sku();
            // An offer on the shirt that ran from ten days ago until yesterday, so it has expired.
            Caja.Sql("INSERT INTO WMS_OFERTAS (OFERTA, SKU, DESCRIPCION, PRECIO, FECHA_INICIO, FECHA_FIN) VALUES (" + oferta + ", " + SkuDe(camisa) + ", 'Oferta " + id + "', 1000, ADDDATE(CURDATE(), -10), ADDDATE(CURDATE(), -1))");
            bool cobro = false;

            Facturando(pos =>
            {
                // Scans the codes, runs the SQL with {0} replaced by the current order, presses
                // F12, then leaves with Escape so the next set starts from an empty order.
                Action<string, string[]> rechazado = (sql, codigos) =>
                {
                    foreach (string codigo in codigos)
                        Escanear(pos, codigo);
                    if (sql != null)
                        Caja.Sql(sql.Replace("{0}", pos.Order.ToString()));
                    Caja.Tecla(pos, Keys.F12);
                    Caja.Tecla(pos, Keys.Escape);
                };
                // F12 with no products gives the first message.
                Caja.Tecla(pos, Keys.F12);
                // Setting USUARIO1 to the creator makes the seller the same user as the cashier.
                rechazado("UPDATE WMS_DOCUMENTOS SET USUARIO1 = CREADO_POR WHERE DOCUMENTO = {0}", new[] { laptop });
                // Each set mixes a flagged product with another category, or holds the
                // EBOX-flagged product alone for a customer who is not a loyalty member, giving
                // one refusal each.
                rechazado(null, new[] { membresia, camisa });
                rechazado(null, new[] { camisa, viaje });
                rechazado(null, new[] { ebox, camisa });
                rechazado(null, new[] { ebox });
                rechazado("UPDATE WMS_SKUS_X_DOCUMENTO SET OFERTA = " + oferta + " WHERE DOCUMENTO = {0}", new[] { camisa });
                return 0;
            }, Paso<frmPayments>(f => { cobro = true; f.btnCancelar.PerformClick(); }));

            // No set reached the payment screen.
            Assert.False(cobro);
            // The Escape question is filtered out, so only the refusals are compared, in the order
            // they came.
            Assert.Equal(new[]
            {
                "No se han ingresado productos",
                "El vendedor no puede ser el mismo que el cajero",
                "El pedido no debe contener pagos de Membresía y otras categorías",
                "El pedido no debe contener artículos de Club de Viajes y otras categorías",
                "Existe al menos un producto EBOX en el pedido",
                "Cliente debe ser fidelizado para facturar EBOX",
                "El pedido tiene ofertas vencidas, no es posible facturar"
            }, vistos.Where(m => m != "¿Desea salir y anular el pedido?"));
        }

        [Fact]
        public void ConExistenciasValidadasSoloSeCobraLoQueHayEnBodega()
        {
            Caja.Cajero(id);
            string camisa = Producto(1130m, 13m);
            string cafe = Producto(1500m, 13m);
            string grano = Producto(0m, 0m);
            // Each coffee uses 0.02 of grano.
            Caja.Sql("INSERT INTO WMS_INSUMOS (SKU, INSUMO, CANTIDAD) VALUES (" + SkuDe(cafe) + ", " + SkuDe(grano) + ", 0.02)");
            Caja.Sql("INSERT INTO WMS_EXISTENCIAS (BODEGA, SKU, EXISTENCIA) VALUES (7, " + SkuDe(cafe) + ", 10)");
            Caja.Sql("INSERT INTO WMS_EXISTENCIAS (BODEGA, SKU, EXISTENCIA) VALUES (3, " + SkuDe(camisa) + ", 1)");
            Caja.Sql("INSERT INTO WMS_EXISTENCIAS (BODEGA, SKU, EXISTENCIA) VALUES (7, " + SkuDe(camisa) + ", 2)");
            Caja.Sql("INSERT INTO WMS_EXISTENCIAS (BODEGA, SKU, EXISTENCIA) VALUES (7, " + SkuDe(grano) + ", 0.05)");
            // VEPF read as V makes F12 check stock for this test.
            CApp.bll = new Parametros("VEPF", "V");
            object total = null;

            decimal bodega = Facturando(pos =>
            {
                // Three shirts: warehouse 3 has 1 and warehouse 7 has 2. Neither alone covers 3,
                // so F12 refuses.
                pos.pos.ctlAddSkus1.txtCantidad.Text = "3";
                Escanear(pos, camisa);
                Caja.Tecla(pos, Keys.F12);
                Caja.Tecla(pos, Keys.Escape);
                // Ten coffees are in stock, but three need 3 × 0.02 = 0.06 of grano against 0.05,
                // so the ingredient is refused.
                pos.pos.ctlAddSkus1.txtCantidad.Text = "3";
                Escanear(pos, cafe);
                Caja.Tecla(pos, Keys.F12);
                Caja.Tecla(pos, Keys.Escape);
                // Two shirts fit the 2 in warehouse 7, so payment opens.
                pos.pos.ctlAddSkus1.txtCantidad.Text = "2";
                Escanear(pos, camisa);
                Caja.Tecla(pos, Keys.F12);
                // The warehouse is read from the order's line after F12.
                return Numero(Caja.Sql("SELECT BODEGA FROM WMS_SKUS_X_DOCUMENTO WHERE DOCUMENTO = " + pos.Order));
            }, Paso<frmPayments>(f => { total = f.rowTotal.Properties.Value; f.btnCancelar.PerformClick(); }));

            Assert.Equal(new[]
            {
                "No hay existencia suficiente para el producto Producto " + camisa,
                "No hay existencia suficiente para el producto Producto " + grano
            }, vistos.Where(m => m != "¿Desea salir y anular el pedido?"));
            // Only the last order reaches payment: 2 × 1130 = 2260.
            Assert.Equal(2260m, Numero(total));
            // The line is served from warehouse 7, the only one with enough shirts.
            Assert.Equal(7m, bodega);
        }

        #endregion
    }
}
