/*
 * Drives the billing screen, frmMainPOS, through the checkout of a return, the financing plan and
 * the price list of an order, then checks what the database holds. Each test inserts the rows it
 * needs with SQL, opens the screen with Caja.Facturacion, scans through the SKU box's Enter
 * handler and presses keys with Caja.Tecla inside Ui.Run. Forms the screen opens go to a handler
 * from Respuestas, which answers the expected dialog and passes the rest to Otro. Otro accepts
 * message boxes and records and closes anything unexpected in vistos. After the run, the test
 * queries WMS_DOCUMENTOS and related tables for the order number it saved.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using RallaTor.GUI.Dialogs.MessageBoxes;
using RallaTor.Tienda.MainForms;
using Tests.SolveRo;
using Xunit;

namespace Tests.Tienda
{
    /// <summary>
    /// The checkout of a return (F7, then F12 and its refund type), the financing plan of an order (F10)
    /// and its price list (Alt+L), from frmMainPOS's keys on products each test makes and scans.
    /// </summary>
    [Collection("CApp")]
    public class DevolucionesTests : IDisposable
    {
        private readonly string id = Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
        private readonly string log = Path.Combine(Path.GetTempPath(), "devoluciones-" + Guid.NewGuid().ToString("N")) + "/";
        private readonly List<string> vistos = new List<string>();

        public DevolucionesTests()
        {
            Caja.Preparar(log);
            Caja.Cajero(id);
        }

        public void Dispose()
        {
            Directory.Delete(log, true);
        }

        /// <summary>A product of this price (tax included) and tax percentage; returns its code.</summary>
        private string Producto(decimal precio, decimal impuesto)
        {
            // Twelve-digit SKUs from 700000000000 to 799999999999. A remainder of 12345 gives the
            // code R700000012345, and the highest discount is always 0.
            long sku = 700000000000L + Math.Abs(Guid.NewGuid().GetHashCode()) % 100000000000L;
            string codigo = "R" + sku;
            Caja.Sql(string.Format(System.Globalization.CultureInfo.InvariantCulture,
                "INSERT INTO WMS_SKUS (SKU, SKU_ALTERNO, DESCRIPCION, PRECIO, PORC_IMPUESTO, DESCUENTO_MAXIMO, ESTADO) VALUES ({0}, '{1}', 'Producto {1}', {2}, {3}, 0, 'A')",
                sku, codigo, precio, impuesto));
            return codigo;
        }

        private static void Escanear(frmMainPOS pos, string codigo)
        {
            pos.pos.ctlAddSkus1.txtSku.Text = codigo;
            // Character 13 is Enter; the handler is called directly, with a null sender.
            pos.pos.ctlAddSkus1.txtSku_KeyPress(null, new KeyPressEventArgs((char)13));
        }

        private bool Mensaje(Form f)
        {
            dlgMessageBox box = f as dlgMessageBox;
            if (box == null) return false;
            vistos.Add(box.Message.Text);
            box.btnAceptar.PerformClick();
            return true;
        }

        private Action<Form> Respuestas(Action<Form> answer)
        {
            return f =>
            {
                // An answer that throws is recorded and its form closed, so a modal call cannot
                // hold Ui.Run open.
                try { answer(f); }
                catch (Exception ex)
                {
                    vistos.Add(f.GetType().Name + ": " + ex);
                    if (!(f is frmMainPOS)) f.Close();
                }
            };
        }

        private void Otro(Form f)
        {
            // Unexpected forms land in vistos, where Assert.Empty catches them.
            if (Mensaje(f) || f is frmMainPOS || f is RallaTor.Tienda.MainForms.Forms.frmOrderDetail) return;
            vistos.Add(f.GetType().Name + ": " + f.Text);
            f.Close();
        }

        private static void Clic(Form f, string boton)
        {
            Ui.Find<DevExpress.XtraEditors.SimpleButton>(f, boton).PerformClick();
        }

        [Fact]
        public void UnaDevolucionComoValeRegistraLaNotaDeCreditoYElVale()
        {
            string codigo = Producto(113m, 13m);
            decimal pedido = Ui.Run(() =>
            {
                frmMainPOS pos = Caja.Facturacion(id);
                Caja.Tecla(pos, Keys.F7);
                Escanear(pos, codigo);
                // Saved before checkout: the asserts look up this order and the credit note
                // numbered after it.
                decimal d = pos.DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO;
                Caja.Tecla(pos, Keys.F12);
                // Leaves return mode only if the screen is still in it after F12, because
                // Program.opcion is static and outlives this screen.
                if (Opcion() == "D") Caja.Tecla(pos, Keys.F7);
                Caja.Cerrar();
                return d;
            }, Respuestas(f =>
            {
                if (f is RallaTor.Tienda.Dialogs.Refunds.dlgRefundType)
                {
                    // VA picks the voucher refund, so the credit note is expected with TIPO_PAGO
                    // VA.
                    Ui.Find<DevExpress.XtraEditors.RadioGroup>(f, "rgTipo").EditValue = "VA";
                    Clic(f, "btnAceptar");
                }
                else Otro(f);
            }));

            Assert.Equal(new[] { "La devolución fue registrada" }, vistos);
            // The returned order must reach SITUACION 3. The credit note is the highest N document
            // above it, holding one unit at 113 and an active voucher for the same 113.
            Assert.Equal(3m, Convert.ToDecimal(Caja.Sql("SELECT SITUACION FROM WMS_DOCUMENTOS WHERE DOCUMENTO = " + pedido)));
            object nota = Caja.Sql("SELECT MAX(DOCUMENTO) FROM WMS_DOCUMENTOS WHERE TIPO_DOCUMENTO = 'N' AND TIPO_PAGO = 'VA' AND DOCUMENTO > " + pedido);
            Assert.NotNull(nota);
            Assert.NotEqual(DBNull.Value, nota);
            Assert.Equal(113m, Convert.ToDecimal(Caja.Sql("SELECT TOTAL FROM WMS_DOCUMENTOS WHERE DOCUMENTO = " + nota)));
            Assert.Equal(1m, Convert.ToDecimal(Caja.Sql("SELECT SUM(CANTIDAD) FROM WMS_SKUS_X_DOCUMENTO WHERE DOCUMENTO = " + nota)));
            Assert.Equal(113m, Convert.ToDecimal(Caja.Sql("SELECT MONTO FROM DOC_VALES WHERE ESTADO = 'A' AND DOCUMENTO = " + nota)));
        }

        [Fact]
        public void UnPlanDeFinanciamientoQuedaEnElPedido()
        {
            string codigo = Producto(100m, 0m);
            // A nine-digit plan number from 800000000 to 899999999: an active plan of six
            // installments at 7.5% interest.
            long plan = 800000000L + Math.Abs(Guid.NewGuid().GetHashCode()) % 100000000L;
            Caja.Sql("INSERT INTO WMS_ESCENARIOS_FINANCIEROS (ESCENARIO, DESCRIPCION, CUOTAS, PORCENTAJE_INTERES, ACTIVO) VALUES ("
                + plan + ", 'Plan " + id + "', 6, 7.5, 'S')");
            decimal pedido = Ui.Run(() =>
            {
                frmMainPOS pos = Caja.Facturacion(id);
                Escanear(pos, codigo);
                decimal d = pos.DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO;
                Caja.Tecla(pos, Keys.F10);
                Caja.Cerrar();
                return d;
            }, Respuestas(f =>
            {
                if (f is RallaTor.Tienda.MainForms.Forms.FormaPago.frmFinanciamiento)
                {
                    var vista = (DevExpress.XtraGrid.Views.Grid.GridView)Ui.Find<DevExpress.XtraGrid.GridControl>(f, "gcEscenarios").MainView;
                    // Checks every grid row for the plan's number and focuses the match; if no row
                    // matches, the focus is left as it was.
                    for (int i = 0; i < vista.RowCount; i++)
                        if (Convert.ToInt64(vista.GetRowCellValue(i, "ESCENARIO")) == plan) vista.FocusedRowHandle = i;
                    Clic(f, "btnAplicar");
                }
                else Otro(f);
            }));

            Assert.Empty(vistos);
            Assert.Equal((decimal)plan, Convert.ToDecimal(Caja.Sql("SELECT ESCENARIO_FINANCIERA FROM WMS_DOCUMENTOS WHERE DOCUMENTO = " + pedido)));
            Assert.Equal(6m, Convert.ToDecimal(Caja.Sql("SELECT CUOTAS FROM WMS_DOCUMENTOS WHERE DOCUMENTO = " + pedido)));
            Assert.Equal(7.5m, Convert.ToDecimal(Caja.Sql("SELECT PORCENTAJE_INTERES FROM WMS_DOCUMENTOS WHERE DOCUMENTO = " + pedido)));
        }

        [Fact]
        public void LaListaDePreciosElegidaQuedaEnElPedido()
        {
            string codigo = Producto(100m, 0m);
            string lista = "L" + id;
            // A price list coded L plus the id, in the LISTAS DE PRECIOS domain.
            Caja.Sql("INSERT INTO CG_REF_CODES (RV_DOMAIN, RV_LOW_VALUE, RV_MEANING) VALUES ('LISTAS DE PRECIOS', '" + lista + "', 'Lista " + id + "')");
            object[] visto = Ui.Run(() =>
            {
                frmMainPOS pos = Caja.Facturacion(id);
                Escanear(pos, codigo);
                decimal d = pos.DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO;
                Caja.Tecla(pos, Keys.Alt | Keys.L);
                // The screen keeps the list's meaning, Lista plus the id, while the document
                // stores its code.
                object[] v = { d, pos.listaPrecio };
                Caja.Cerrar();
                return v;
            }, Respuestas(f =>
            {
                if (f is RallaTor.Tienda.Dialogs.Discounts.dlgEfectivoEmpresa)
                {
                    Ui.Find<DevExpress.XtraEditors.LookUpEdit>(f, "lkLista").EditValue = lista;
                    Clic(f, "btnAceptar");
                }
                else Otro(f);
            }));

            Assert.Empty(vistos);
            Assert.Equal(lista, Caja.Sql("SELECT LISTA_PRECIOS FROM WMS_DOCUMENTOS WHERE DOCUMENTO = " + visto[0]));
            Assert.Equal("Lista " + id, visto[1]);
        }

        [Fact]
        public void SinElegirTipoLaDevolucionNoSeRegistra()
        {
            string codigo = Producto(113m, 13m);
            decimal pedido = Ui.Run(() =>
            {
                frmMainPOS pos = Caja.Facturacion(id);
                Caja.Tecla(pos, Keys.F7);
                Escanear(pos, codigo);
                decimal d = pos.DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO;
                Caja.Tecla(pos, Keys.F12);
                // Pressed without checking the option, after the cancelled checkout, to leave
                // return mode.
                Caja.Tecla(pos, Keys.F7);
                Caja.Cerrar();
                return d;
            }, Respuestas(f =>
            {
                if (f is RallaTor.Tienda.Dialogs.Refunds.dlgRefundType) Clic(f, "btnCancelar");
                else Otro(f);
            }));

            Assert.Empty(vistos);
            // NVL turns a null SITUACION into 0 so the comparison with 3 still holds. No
            // credit-note line may carry this product's SKU, found through its code.
            Assert.NotEqual(3m, Convert.ToDecimal(Caja.Sql("SELECT NVL(SITUACION, 0) FROM WMS_DOCUMENTOS WHERE DOCUMENTO = " + pedido)));
            Assert.Equal(0m, Convert.ToDecimal(Caja.Sql("SELECT COUNT(1) FROM WMS_SKUS_X_DOCUMENTO L, WMS_DOCUMENTOS N WHERE N.DOCUMENTO = L.DOCUMENTO AND N.TIPO_DOCUMENTO = 'N' AND L.SKU = (SELECT SKU FROM WMS_SKUS WHERE SKU_ALTERNO = '" + codigo + "')")));
        }

        [Fact]
        public void SinProductosNoHayFinanciamiento()
        {
            Ui.Run(() =>
            {
                frmMainPOS pos = Caja.Facturacion(id);
                Caja.Tecla(pos, Keys.F10);
                Caja.Cerrar();
                // Ui.Run takes a function with a result, so 0 is returned and ignored.
                return 0;
            }, Respuestas(Otro));

            Assert.Equal(new[] { "No ha ingresado ningún producto al pedido" }, vistos);
        }

        private static string Opcion()
        {
            // Reads the static Program.opcion by reflection, with null as the instance; D means
            // the screen is in return mode.
            return (string)typeof(frmMainPOS).Assembly.GetType("RallaTor.Tienda.Program").GetField("opcion").GetValue(null);
        }
    }
}
