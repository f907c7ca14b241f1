/*
 * Tests the point-of-sale returns and coupon flows end to end. Each test seeds its own products,
 * invoices, orders or coupons through Caja.Sql, then opens billing for a cashier made for that
 * test. It drives the screen with keys or handlers and answers the forms that open with a Libreto,
 * whose steps are used in the order given. Facturando runs the body through Ui.Run, always closes
 * the shift afterwards, and fails when the Libreto recorded errors. The recorded messages and the
 * rows left in the database are then checked, and parameters changed for a flow are put back in
 * finally blocks, so they revert even when the flow throws.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using RallaTor.Tienda.MainForms;
using Tests.SolveRo;
using Xunit;

namespace Tests.Tienda
{
    /// <summary>
    /// The return of an e-commerce order (F7 with parameter DFCE), the FONABE returns (Alt+V, hidden by
    /// parameter BEBF), the app coupons (Alt+N) and the PelroTra coupon button, from frmMainPOS as the log-in
    /// opens it, on products, invoices and coupons each test makes.
    /// </summary>
    [Collection("CApp")]
    public class CuponesTests : IDisposable
    {
        /// <summary>
        /// Eight upper-case hex characters from a new GUID. The value names the cashier, the shift
        /// user ("L" + id), and the prefixes of orders and coupons, so each test's rows are told
        /// apart from those of other tests.
        /// </summary>
        private readonly string id = Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
        /// <summary>
        /// A fresh temp folder for each instance, ending in a slash. It is handed to Caja.Preparar
        /// and deleted recursively in Dispose.
        /// </summary>
        private readonly string log = Path.Combine(Path.GetTempPath(), "cupones-" + Guid.NewGuid().ToString("N")) + "/";
        /// <summary>
        /// Shared by every instance; Random is not thread-safe, so Numero takes a lock before using
        /// it.
        /// </summary>
        private static readonly Random Azar = new Random();

        public CuponesTests()
        {
            Caja.Preparar(log);
            Caja.Cajero(id);
        }

        public void Dispose()
        {
            Directory.Delete(log, true);
        }

        private static long Numero()
        {
            // Next(0, 899999999) yields 0..899999998, so the result is always nine digits, from
            // 100000000 to 999999998.
            lock (Azar) return 100000000L + Azar.Next(0, 899999999);
        }

        /// <summary>A product of this price, taxed at 13%; returns its code.</summary>
        private string Producto(decimal precio)
        {
            // The numeric SKU is the key; the alternate code "K" plus that number is what a scan
            // types. InvariantCulture keeps the price's decimal point as '.' in the SQL.
            long sku = Numero();
            string codigo = "K" + sku;
            Caja.Sql(string.Format(CultureInfo.InvariantCulture,
                "INSERT INTO WMS_SKUS (SKU, SKU_ALTERNO, DESCRIPCION, PRECIO, PORC_IMPUESTO, DESCUENTO_MAXIMO, ESTADO) VALUES ({0}, '{1}', 'Producto {1}', {2}, 13, 0, 'A')",
                sku, codigo, precio));
            return codigo;
        }

        /// <summary>An invoice of one line of this product (quantity, price without tax, tax of a unit).</summary>
        private static long Factura(string codigo, decimal cantidad, decimal precio, decimal impuesto)
        {
            // The document number is taken from the sequence first, because both the line and the
            // header insert use it.
            long documento = Convert.ToInt64(Caja.Sql("SELECT WMS_S_DOCUMENTO.NEXTVAL FROM DUAL"));
            Caja.Sql(string.Format(CultureInfo.InvariantCulture,
                "INSERT INTO WMS_SKUS_X_DOCUMENTO (DOCUMENTO, LINEA, SKU, CANTIDAD, PRECIO_UNITARIO, IMPUESTO, DESCUENTO) SELECT {0}, 1, SKU, {1}, {2}, {3}, 0 FROM WMS_SKUS WHERE SKU_ALTERNO = '{4}'",
                documento, cantidad, precio, impuesto, codigo));
            // TOTAL is the quantity times the price plus tax, for example 2 × (100 + 13) = 226.
            // NO_DOCUMENTO repeats the number under serie 'E', which is how the FONABE prompt
            // names the sale as E-<number>.
            Caja.Sql(string.Format(CultureInfo.InvariantCulture,
                "INSERT INTO WMS_DOCUMENTOS (DOCUMENTO, TIPO_DOCUMENTO, SITUACION, SERIE, NO_DOCUMENTO, FECHA_EMISION, TOTAL, CREADO_POR) VALUES ({0}, 'F', 3, 'E', '{0}', SYSDATE, {1}, 'PRUEBA')",
                documento, cantidad * (precio + impuesto)));
            return documento;
        }

        private static void Parametro(string parametro, string valor)
        {
            // The parameter is always deleted first. A null value leaves it absent, and any other
            // value replaces the old one.
            Caja.Sql("DELETE FROM CG_PARAMETERS WHERE PARAMETRO = '" + parametro + "'");
            if (valor != null)
                Caja.Sql("INSERT INTO CG_PARAMETERS (PARAMETRO, VALOR) VALUES ('" + parametro + "', '" + valor + "')");
        }

        private static void Escanear(frmMainPOS pos, string codigo)
        {
            pos.pos.ctlAddSkus1.txtSku.Text = codigo;
            // Calls the SKU box's KeyPress handler directly with Enter (char 13) and a null
            // sender, after filling the text, as a scanner would.
            pos.pos.ctlAddSkus1.txtSku_KeyPress(null, new KeyPressEventArgs((char)13));
        }

        /// <summary>Billing of this test's cashier, what the test does on it; the shift is closed after.</summary>
        private T Facturando<T>(Libreto libreto, Func<frmMainPOS, T> call)
        {
            T result = Ui.Run(() =>
            {
                // The body gets the frmMainPOS that Caja.Facturacion opens for this cashier, and
                // libreto.Responder goes to Ui.Run along with it.
                try { return call(Caja.Facturacion(id)); }
                finally
                {
                    // Runs even when the body throws, so the register is closed and this cashier's
                    // shift is marked 'C' rather than left open.
                    Caja.Cerrar();
                    Caja.Sql("UPDATE TDA_JORNADAS SET ESTADO = 'C' WHERE USUARIO = 'L" + id + "'");
                }
            }, libreto.Responder);
            // Errors recorded by the Libreto are checked only after the UI run returns, so a
            // failing step still lets the shift close first.
            Assert.Empty(libreto.Errores);
            return result;
        }

        private static void Escribir(Form f, string campo, object valor)
        {
            // Any DevExpress editor found by name takes the value through EditValue, whether it is
            // a text or a numeric field.
            Libreto.Campo<DevExpress.XtraEditors.BaseEdit>(f, campo).EditValue = valor;
        }

        #region E-commerce return (F7, DFCE)

        [Fact]
        public void LaDevolucionEcommerceAgregaLaLineaDeLaFacturaComoDevolucion()
        {
            string codigo = Producto(113m);
            // Two units at 100 plus 13 tax each, on a product whose price of 113 is 100 plus 13%.
            long factura = Factura(codigo, 2m, 100m, 13m);
            string orden = "EC" + id;
            Caja.Sql("INSERT INTO EC_ORDENES (CNUM_ORDEN, NDOCUMENTO) VALUES ('" + orden + "', " + factura + ")");
            decimal quedan = -1;
            // Steps in order: find the order, return 1 of the 2 units, then read the quantity left
            // on the first grid row and close.
            Libreto libreto = new Libreto(
                f => { Assert.Equal("FrmDevolEcom", f.Name); Escribir(f, "txtNumOrden", orden); Libreto.Clic(f, "btnBuscar"); },
                f => { Escribir(f, "txtCantidad", 1m); Libreto.Clic(f, "btnDevolver"); },
                f => { quedan = Convert.ToDecimal(Libreto.Campo<GridView>(f, "gvLineas").GetRowCellValue(0, "CANTIDAD")); f.Close(); });

            // DFCE set to "SI" makes F7 open the e-commerce return; it is removed in the finally
            // block whatever happens.
            Parametro("DFCE", "SI");
            decimal[] pedido;
            try
            {
                pedido = Facturando(libreto, pos =>
                {
                    Caja.Tecla(pos, Keys.F7);
                    // The new order's number and its header total, returned together as decimals.
                    return new[] { pos.Order, pos.DsPedido.WMS_DOCUMENTOS[0].TOTAL };
                });
            }
            finally
            {
                Parametro("DFCE", null);
            }

            Assert.Empty(libreto.Mensajes);
            Assert.Equal(1m, quedan);
            // One unit returned at 100 + 13 gives a total of −113.
            Assert.Equal(-113m, pedido[1]);
            Assert.Equal("-1 100 13 " + factura + " 1", Caja.Sql(
                "SELECT CONCAT_WS(' ', ROUND(CANTIDAD), ROUND(PRECIO_UNITARIO), ROUND(IMPUESTO), ROUND(DOCUMENTO_PADRE3), ROUND(LINEA_PADRE3)) FROM WMS_SKUS_X_DOCUMENTO WHERE DOCUMENTO = " + pedido[0]));

            // Searched again, the order offers only what is still to return.
            decimal despues = -1;
            Libreto otra = new Libreto(
                f => { Escribir(f, "txtNumOrden", orden); Libreto.Clic(f, "btnBuscar"); },
                f => { despues = Convert.ToDecimal(Libreto.Campo<GridView>(f, "gvLineas").GetRowCellValue(0, "CANTIDAD")); f.Close(); });
            Parametro("DFCE", "SI");
            // Only what the search shows matters here, so the body returns a dummy 0.
            try { Facturando(otra, pos => { Caja.Tecla(pos, Keys.F7); return 0; }); }
            finally { Parametro("DFCE", null); }
            Assert.Equal(1m, despues);
        }

        [Fact]
        public void UnaOrdenDesconocidaOUnaCantidadMayorALaFacturadaNoSeDevuelven()
        {
            string codigo = Producto(113m);
            string orden = "EC" + id;
            Caja.Sql("INSERT INTO EC_ORDENES (CNUM_ORDEN, NDOCUMENTO) VALUES ('" + orden + "', " + Factura(codigo, 2m, 100m, 13m) + ")");
            // Steps: an unknown order, then the real one, then 3 units when 2 were invoiced, then
            // close.
            Libreto libreto = new Libreto(
                f => { Escribir(f, "txtNumOrden", "NO" + id); Libreto.Clic(f, "btnBuscar"); },
                f => { Escribir(f, "txtNumOrden", orden); Libreto.Clic(f, "btnBuscar"); },
                f => { Escribir(f, "txtCantidad", 3m); Libreto.Clic(f, "btnDevolver"); },
                f => f.Close());

            Parametro("DFCE", "SI");
            object lineas;
            try
            {
                lineas = Facturando(libreto, pos =>
                {
                    Caja.Tecla(pos, Keys.F7);
                    // The lines are counted only when an order header exists, so pos.Order is not
                    // read when nothing was created.
                    return pos.DsPedido.WMS_DOCUMENTOS.Count == 0 ? 0 : Caja.Sql("SELECT COUNT(1) FROM WMS_SKUS_X_DOCUMENTO WHERE DOCUMENTO = " + pos.Order);
                });
            }
            finally
            {
                Parametro("DFCE", null);
            }

            Assert.Equal(2, libreto.Mensajes.Count);
            Assert.Equal("La orden no existe o no tiene productos por devolver", libreto.Mensajes[0]);
            // The allowed range comes from the invoiced quantity: 1 to 2.
            Assert.StartsWith("La cantidad a devolver debe estar entre 1 y 2", libreto.Mensajes[1]);
            Assert.Equal(0m, Convert.ToDecimal(lineas));
        }

        #endregion

        #region FONABE returns (Alt+V, BEBF)

        [Fact]
        public void AltVDevuelveLaVentaFonabeDeLaJornadaUnaSolaVez()
        {
            // 44.25 plus 5.75 tax makes 50, the same as the product price and the FONABE amount.
            long factura = Factura(Producto(50m), 1m, 44.25m, 5.75m);
            // The first click asks to confirm the return; the second, on the same sale, must be
            // refused.
            Libreto libreto = new Libreto(
                f => { Assert.Equal("frmDevolFONABE", f.Name); Libreto.Clic(f, "btnDevolver"); },
                f => Libreto.Clic(f, "btnDevolver"),
                f => f.Close());

            Facturando(libreto, pos =>
            {
                // The sale has to be inserted inside the body, because the cashier's open shift
                // (ESTADO 'A') exists only once billing has opened.
                Caja.Sql("INSERT INTO TDA_FONABE_VENTAS (DOCUMENTO, JORNADA, ESTUDIANTE, MONTO, BIOMETRIA, ESTADO) SELECT " + factura
                    + ", JORNADA, 'Estudiante " + id + "', 50, 'N', 'V' FROM TDA_JORNADAS WHERE USUARIO = 'L" + id + "' AND ESTADO = 'A'");
                Caja.Tecla(pos, Keys.Alt | Keys.V);
                return 0;
            });

            Assert.Equal(new[] { "¿Desea devolver la venta E-" + factura + "?", "La venta ya fue devuelta" }, libreto.Mensajes);
            // After the return the sale shows state D and the cashier's user as DEVUELTO_POR.
            Assert.Equal("D L" + id, Caja.Sql("SELECT CONCAT_WS(' ', ESTADO, DEVUELTO_POR) FROM TDA_FONABE_VENTAS WHERE DOCUMENTO = " + factura));
        }

        [Fact]
        public void ConBebfEnNNoHayDevolucionesFonabe()
        {
            string visto = null;
            // Any form that opens records its name and is closed; visto stays null when none
            // opens.
            Libreto libreto = new Libreto(f => { visto = f.Name; f.Close(); });
            Parametro("BEBF", "N");
            bool visible;
            try
            {
                visible = Facturando(libreto, pos =>
                {
                    Caja.Tecla(pos, Keys.Alt | Keys.V);
                    return Libreto.Campo<Control>(pos, "sbtnDevolFONABE").Visible;
                });
            }
            finally
            {
                // BEBF is put back to "S" rather than removed.
                Parametro("BEBF", "S");
            }

            Assert.False(visible);
            Assert.Null(visto);
            Assert.Empty(libreto.Mensajes);
        }

        #endregion

        #region Coupons (the PelroTra button, Alt+N)

        private void Cupon(string cupon, string tipo, string estado, string vence, object documento)
        {
            // vence is written raw as an SQL expression, for example NULL or ADDDATE(SYSDATE, 30).
            // A null documento becomes SQL NULL, and the amount is always 25.
            Caja.Sql("INSERT INTO TDA_CUPONES (CUPON, TIPO, DESCRIPCION, MONTO, VENCE, ESTADO, DOCUMENTO) VALUES ('" + cupon + "', '" + tipo
                + "', 'Cupón " + cupon + "', 25, " + vence + ", '" + estado + "', " + (documento ?? "NULL") + ")");
        }

        [Fact]
        public void ElBotonPelroTraAplicaElCuponAlPedido()
        {
            string codigo = Producto(113m);
            Cupon("P" + id, "PELROTRA", "D", "ADDDATE(SYSDATE, 30)", null);
            Libreto libreto = new Libreto(
                f => { Assert.Equal("FrmAplCupon", f.Name); Escribir(f, "txtCupon", "P" + id); Libreto.Clic(f, "btnAplicar"); });

            decimal pedido = Facturando(libreto, pos =>
            {
                Escanear(pos, codigo);
                // The PelroTra button's click handler is invoked by name rather than by clicking
                // the button.
                Libreto.Manejador(pos, "btnAplCupnPelroTra_Click");
                return pos.Order;
            });

            Assert.Equal(new[] { "Cupón aplicado" }, libreto.Mensajes);
            // Once applied, the coupon moves from D to A and records the order, giving "A"
            // followed by the order number.
            Assert.Equal("A" + pedido, Caja.Sql("SELECT ESTADO || DOCUMENTO FROM TDA_CUPONES WHERE CUPON = 'P" + id + "'"));
        }

        [Fact]
        public void ConMpcElPedidoDePelroTraPideSuCuponAlCobrar()
        {
            string codigo = Producto(113m);
            Cupon("P" + id, "PELROTRA", "D", "NULL", null);
            bool cobro = false;
            // Steps: the coupon validation form must come first, and then the payments form, which
            // is cancelled.
            Libreto libreto = new Libreto(
                f => { Assert.IsType<RallaTor.Tienda.MainForms.Forms.CreditIxsavio.FrmValCupon>(f); Escribir(f, "txtCupon", "P" + id); Libreto.Clic(f, "btnAplicar"); },
                f => { cobro = f is RallaTor.Tienda.MainForms.Forms.frmPayments; ((RallaTor.Tienda.MainForms.Forms.frmPayments)f).btnCancelar.PerformClick(); });

            Parametro("MPC", "1");
            decimal pedido;
            try
            {
                pedido = Facturando(libreto, pos =>
                {
                    Escanear(pos, codigo);
                    // The order is given SOCIO 900003 before F12 starts the charge.
                    Caja.Sql("UPDATE WMS_DOCUMENTOS SET SOCIO = 900003 WHERE DOCUMENTO = " + pos.Order);
                    Caja.Tecla(pos, Keys.F12);
                    return pos.Order;
                });
            }
            finally
            {
                Parametro("MPC", null);
            }

            Assert.True(cobro);
            Assert.Equal(new[] { "Cupón aplicado" }, libreto.Mensajes);
            Assert.Equal("A" + pedido, Caja.Sql("SELECT ESTADO || DOCUMENTO FROM TDA_CUPONES WHERE CUPON = 'P" + id + "'"));
        }

        [Fact]
        public void AltNAplicaElCuponDeLaAppAlPedido()
        {
            string codigo = Producto(113m);
            Cupon("A" + id, "APP", "D", "NULL", null);
            Libreto libreto = new Libreto(
                f => { Assert.Equal("FrmAplCupon", f.Name); Assert.Equal("Cupones", f.Text); Escribir(f, "txtCupon", "A" + id); Libreto.Clic(f, "btnAplicar"); });

            decimal pedido = Facturando(libreto, pos =>
            {
                Escanear(pos, codigo);
                Caja.Tecla(pos, Keys.Alt | Keys.N);
                return pos.Order;
            });

            Assert.Equal(new[] { "Cupón aplicado" }, libreto.Mensajes);
            Assert.Equal("A" + pedido, Caja.Sql("SELECT ESTADO || DOCUMENTO FROM TDA_CUPONES WHERE CUPON = 'A" + id + "'"));
        }

        [Fact]
        public void UnCuponDesconocidoCanjeadoDeOtroPedidoVencidoODeOtraClaseNoSeAplica()
        {
            string codigo = Producto(113m);
            // Coupons for each refusal: C is already redeemed, O is active on document 1, V
            // expired yesterday, and P is of the PELROTRA class.
            Cupon("C" + id, "APP", "C", "NULL", null);
            Cupon("O" + id, "APP", "A", "NULL", 1);
            Cupon("V" + id, "APP", "D", "ADDDATE(SYSDATE, -1)", null);
            Cupon("P" + id, "PELROTRA", "D", "NULL", null);
            // Each step types one coupon into the coupon form and presses Aplicar.
            Action<Form> probar(string cupon) => f => { Escribir(f, "txtCupon", cupon); Libreto.Clic(f, "btnAplicar"); };
            // The steps run in turn on the coupon form after products exist. X is never inserted,
            // and the last step closes the form.
            Libreto libreto = new Libreto(probar("X" + id), probar("C" + id), probar("O" + id), probar("V" + id), probar("P" + id), f => f.Close());

            Facturando(libreto, pos =>
            {
                // Without products there is no order to take a coupon.
                Caja.Tecla(pos, Keys.Alt | Keys.N);
                // With a product scanned, the second Alt+N opens the coupon form.
                Escanear(pos, codigo);
                Caja.Tecla(pos, Keys.Alt | Keys.N);
                return 0;
            });

            // A coupon of the other class gets the same message as an unknown one.
            Assert.Equal(new[]
            {
                "No puedes asociar cupones si no tienes productos", "El cupón no existe", "El cupón ya fue canjeado",
                "El cupón está aplicado a otro pedido", "El cupón está vencido", "El cupón no existe"
            }, libreto.Mensajes);
            // Every refused coupon keeps its state and document: C stays C, O stays on document 1,
            // and V and P stay D.
            Assert.Equal("C", Caja.Sql("SELECT ESTADO || DOCUMENTO FROM TDA_CUPONES WHERE CUPON = 'C" + id + "'"));
            Assert.Equal("A1", Caja.Sql("SELECT ESTADO || DOCUMENTO FROM TDA_CUPONES WHERE CUPON = 'O" + id + "'"));
            Assert.Equal("D", Caja.Sql("SELECT ESTADO || DOCUMENTO FROM TDA_CUPONES WHERE CUPON = 'V" + id + "'"));
            Assert.Equal("D", Caja.Sql("SELECT ESTADO || DOCUMENTO FROM TDA_CUPONES WHERE CUPON = 'P" + id + "'"));
        }

        #endregion
    }
}
