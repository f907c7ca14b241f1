/*
 * Tests loyalty-point and gift-card payments on the till's payment screen, end to end against a
 * MisPuntosHost service on port 8090 and the till's database. Each test first registers cards at
 * the service and inserts matching rows with Caja.Sql. Cobrar then creates a one-product order,
 * opens payment with F12 and gives Guion a script of steps, one per form as it opens. The steps
 * press keys and type values. Afterwards the test checks the messages Guion captured, the payment
 * rows, the service's card state and the database rows. All tests share the Caja application and
 * the fixed port, so the "CApp" collection keeps xUnit from running them in parallel.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MisPuntos;
using RallaTor.Model.PDV;
using RallaTor.Tienda.MainForms;
using RallaTor.Tienda.MainForms.Controls;
using RallaTor.Tienda.MainForms.Forms;
using RallaTor.Tienda.MainForms.Forms.GiftCard;
using RallaTor.Tienda.MainForms.Forms.MisPuntos;
using Tests.SolveRo;
using Xunit;

namespace Tests.Tienda
{
    /// <summary>
    /// Loyalty points and gift cards on the payment screen: Alt+O reads the loyalty card, by its number or
    /// its holder's id (frmNumTarjeta), and its points from the "Mis Puntos" stand-in (stubs/MisPuntos), Alt+G the
    /// gift card and its balance (FrmNumGiftCard); each pays part of the order through its control (ctlPoints,
    /// ctlGiftCard). At invoicing the points and balance paid are redeemed at the stand-in, the invoice earns its
    /// points, and a gift card issued on the order (F9) is activated.
    /// </summary>
    [Collection("CApp")]
    public class PuntosTests : IDisposable
    {
        /// <summary>
        /// Eight uppercase hex characters. They serve as the cashier, the invoice series and part
        /// of the product description, which keeps rows from different tests apart.
        /// </summary>
        private readonly string id = Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
        /// <summary>
        /// A per-test temporary folder, given to Caja.Preparar with a trailing slash and deleted
        /// recursively in Dispose.
        /// </summary>
        private readonly string log = Path.Combine(Path.GetTempPath(), "puntos-" + Guid.NewGuid().ToString("N")) + "/";
        private readonly Guion guion = new Guion();
        /// <summary>
        /// The port is fixed, so only one instance can listen at a time; Dispose stops it before
        /// the next test starts another.
        /// </summary>
        private readonly MisPuntosHost servicio = new MisPuntosHost(8090);
        private readonly string tarjeta;
        private readonly string regalo;
        private readonly string cedula;

        public PuntosTests()
        {
            Caja.Preparar(log);
            Caja.Cajero(id);
            servicio.Start();
            // Always a 13-digit number starting with 6, because the added remainder stays below
            // 1000000000000.
            long n = 6000000000000L + Math.Abs(Guid.NewGuid().GetHashCode()) % 1000000000000L;
            tarjeta = n.ToString();
            // For example, tarjeta 6123456789012 gives regalo 9123456789012: the same digits with
            // a leading 9, so the two cards never collide.
            regalo = "9" + tarjeta.Substring(1);
            // From the same example, digits 1–4 and 5–8 give cedula 1-1234-5678.
            cedula = "1-" + tarjeta.Substring(1, 4) + "-" + tarjeta.Substring(5, 4);
        }

        public void Dispose()
        {
            servicio.Stop();
            // Removes the invoice series that some tests insert under this test's id.
            Caja.Sql("DELETE FROM TDA_TALONARIOS WHERE SERIE = '" + id + "'");
            Directory.Delete(log, true);
        }

        /// <summary>A loyalty card enrolled at the service and at the till, with these points available.</summary>
        private void Afiliado(decimal disponibles)
        {
            // The card holder is registered at the service with these points, so the service's
            // balance starts at this value.
            servicio.Agregar(new MisPuntosHost.Tarjetahabiente { Tarjeta = tarjeta, Cedula = cedula, Nombre = "ANA", Apellido1 = "MORA", Email = "ana@correo.com", Acumulados = disponibles });
            // The till keeps its own copy of the holder. The service and this row must share the
            // same card and id number for the card to be found either way.
            Caja.Sql("INSERT INTO WMS_CLIENTES_MIS_PUNTOS (TARJETA, CEDULA, NOMBRE, APELLIDO1, EMAIL, PERTENECE_A, FECHA_CREACION) VALUES ('" + tarjeta + "', '" + cedula + "', 'ANA', 'MORA', 'ana@correo.com', 'MisPts', SYSDATE)");
        }

        /// <summary>An order of one product at this price (tax included), F12, then the steps; returns the order.</summary>
        private decimal Cobrar(decimal precio, params (Type, Action<Form>)[] pasos)
        {
            return Cobrar(precio, null, pasos);
        }

        /// <summary>As Cobrar, with a key pressed on the order before F12.</summary>
        private decimal Cobrar(decimal precio, Keys? tecla, params (Type, Action<Form>)[] pasos)
        {
            // A 10-digit SKU, scanned by its alternate code "M" + sku. The price includes 13% tax,
            // so 1130 is 1000 plus 130 of tax.
            long sku = 3000000000L + Math.Abs(Guid.NewGuid().GetHashCode()) % 1000000000L;
            Caja.Sql("INSERT INTO WMS_SKUS (SKU, SKU_ALTERNO, DESCRIPCION, PRECIO, PORC_IMPUESTO, ESTADO) VALUES (" + sku + ", 'M" + sku + "', 'Producto " + id + "', " + precio + ", 13, 'A')");
            return Ui.Run(() =>
            {
                frmMainPOS pos = Caja.Facturacion(id);
                try
                {
                    // Typing the code and calling the KeyPress handler with Enter (char 13) adds
                    // the product as a scan would.
                    pos.pos.ctlAddSkus1.txtSku.Text = "M" + sku;
                    pos.pos.ctlAddSkus1.txtSku_KeyPress(null, new KeyPressEventArgs((char)13));
                    // The order number is read once the line is added and before F12, so the
                    // caller gets the order even when payment is cancelled.
                    decimal documento = pos.Order;
                    if (tecla != null)
                        Caja.Tecla(pos, tecla.Value);
                    // F12 opens the payment forms. The script steps answer them while this call
                    // runs, and Caja.Cerrar closes the order screen afterwards.
                    Caja.Tecla(pos, Keys.F12);
                    return documento;
                }
                finally { Caja.Cerrar(); }
            }, guion.Respuestas(pasos));
        }

        /// <summary>The loyalty card typed into frmNumTarjeta, then Enter.</summary>
        private (Type, Action<Form>) LeerTarjeta(string numero)
        {
            return Guion.Paso<frmNumTarjeta>(f =>
            {
                Control txt = Caja.Field<Control>(f, "txtTarjet");
                txt.Text = numero;
                // The form's own Enter handler runs the lookup, so any message it shows is
                // recorded in guion.Mensajes.
                guion.Despues(f, "txtTarjet_KeyDown", txt, new KeyEventArgs(Keys.Enter));
            });
        }

        /// <summary>The holder's id typed into frmNumTarjeta instead of the card, then Enter.</summary>
        private (Type, Action<Form>) LeerCedula(string numero)
        {
            return Guion.Paso<frmNumTarjeta>(f =>
            {
                Control txt = Caja.Field<Control>(f, "txtcedula");
                txt.Text = numero;
                guion.Despues(f, "txtcedula_KeyDown", txt, new KeyEventArgs(Keys.Enter));
            });
        }

        /// <summary>The gift card typed into FrmNumGiftCard, then Enter.</summary>
        private (Type, Action<Form>) LeerRegalo(string numero)
        {
            return Guion.Paso<FrmNumGiftCard>(f =>
            {
                // This form's box is a DevExpress TextEdit, so the number is set through EditValue
                // rather than Text.
                DevExpress.XtraEditors.TextEdit txt = Caja.Field<DevExpress.XtraEditors.TextEdit>(f, "txtTarjeta");
                txt.EditValue = numero;
                guion.Despues(f, "txtTarjeta_KeyDown", txt, new KeyEventArgs(Keys.Enter));
            });
        }

        /// <summary>The amount typed into the tender's control on the payment panel, then F11 (add the payment).</summary>
        private void Pagar(frmPayments f, string control, decimal monto)
        {
            // Searches nested controls as well. Single throws if the name matches no control or
            // more than one.
            Control c = f.Controls.Find(control, true).Single();
            ((DevExpress.XtraVerticalGrid.Rows.EditorRow)Caja.Field<object>(c, "rowMONTO")).Properties.Value = monto;
            // F11 adds the amount set in the grid's MONTO row as a payment line of that tender.
            guion.Tecla(f, Keys.F11);
        }

        private static string Pagos(frmPayments f)
        {
            // Lists the payment lines in the order they were added, each as type|amount with two
            // decimals|card.
            return string.Join(";", Caja.Field<DsPDV>(f, "DsRecibo").WMS_PAGO_DOCUMENTOS.Cast<DsPDV.WMS_PAGO_DOCUMENTOSRow>()
                .Select(p => p.TIPO_PAGO + "|" + p.VALOR.ToString("F2") + "|" + p.TARJETA));
        }

        [Fact]
        public void LosPuntosYLaTarjetaDeRegaloPaganPartesDelPedido()
        {
            Afiliado(1200m);
            servicio.AgregarRegalo(regalo, true, 400m);
            string pagos = null;

            // The 1130 order is paid only in part: 500 in points and 300 from the gift card.
            // Escape then leaves without invoicing.
            decimal documento = Cobrar(1130m,
                Guion.Paso<frmPayments>(f => guion.Tecla(f, Keys.Alt | Keys.O)),
                LeerCedula(cedula),
                Guion.Paso<frmPayments>(f => Pagar(f, "ctlPoints", 500m)),
                Guion.Paso<frmPayments>(f => guion.Tecla(f, Keys.Alt | Keys.G)),
                LeerRegalo(regalo),
                Guion.Paso<frmPayments>(f => Pagar(f, "ctlGiftCard", 300m)),
                Guion.Paso<frmPayments>(f =>
                {
                    pagos = Pagos(f);
                    guion.Tecla(f, Keys.Escape);
                }));

            // The card is found by the holder's id, and the only message is the holder greeting,
            // with 1200 points shown as 1200 colones.
            Assert.Equal(new[] { "Cliente: ANA MORA Puntos: 1200 (1200 colones)" }, guion.Mensajes);
            // The points line comes first, then the gift-card line, each carrying its own card
            // number.
            Assert.Equal("16|500.00|" + tarjeta + ";14|300.00|" + regalo, pagos);
            // Reading the card by id still stores the card number on the order.
            Assert.Equal(tarjeta, Caja.Sql("SELECT TARJETA1 FROM WMS_DOCUMENTOS WHERE DOCUMENTO = " + documento));
        }

        [Fact]
        public void UnaTarjetaDesconocidaOPuntosYSaldoDeMasNoPagan()
        {
            Afiliado(100m);
            servicio.AgregarRegalo(regalo, true, 200m);
            string desconocida = "5" + tarjeta.Substring(1);
            string pagos = null;

            // First an unknown card, then points with no card read, then 300 from a gift card
            // holding only 200. Finally the real card with 100 points is read, 500 points are paid
            // and F12 is pressed.
            Cobrar(1130m,
                Guion.Paso<frmPayments>(f => guion.Tecla(f, Keys.Alt | Keys.O)),
                LeerTarjeta(desconocida),
                Guion.Paso<frmPayments>(f => Pagar(f, "ctlPoints", 500m)),
                Guion.Paso<frmPayments>(f => guion.Tecla(f, Keys.Alt | Keys.G)),
                LeerRegalo(regalo),
                Guion.Paso<frmPayments>(f => Pagar(f, "ctlGiftCard", 300m)),
                Guion.Paso<frmPayments>(f => guion.Tecla(f, Keys.Alt | Keys.O)),
                LeerTarjeta(tarjeta),
                Guion.Paso<frmPayments>(f => Pagar(f, "ctlPoints", 500m)),
                Guion.Paso<frmPayments>(f =>
                {
                    pagos = Pagos(f);
                    // Payments are captured before F12. The 500-point line is accepted when added,
                    // and the shortfall is reported only at invoicing.
                    guion.Tecla(f, Keys.F12);
                }),
                Guion.Paso<frmPayments>(f => guion.Tecla(f, Keys.Escape)));

            // Messages in order: two for the unknown card, one for points with no card, one for
            // the gift-card balance, the greeting, and the refusal at F12.
            Assert.Equal(new[]
            {
                "No existe tarjeta",
                "20 No existe el tarjetahabiente " + desconocida,
                "La tarjeta no tiene puntos disponibles",
                "El monto a abonar no puede ser mayor al saldo de la tarjeta de regalo 200.00",
                "Cliente: ANA MORA Puntos: 100 (100 colones)",
                "No tienes los puntos necesarios para pagar"
            }, guion.Mensajes);
            Assert.Equal("16|500.00|" + tarjeta, pagos);
            // The refused invoice redeems nothing, so the service still shows 100 available.
            Assert.Equal(100m, servicio.Tarjeta(tarjeta).Disponibles);
        }
    
        [Fact]
        public void AlFacturarLosPuntosPagadosSeRedimenYLaFacturaAcumulaLosSuyos()
        {
            Afiliado(1200m);
            // The card is also inserted into PTS_TARJETAS, and an active series with numbers 1 to
            // 1000 lets F12 issue an invoice.
            Caja.Sql("INSERT INTO PTS_TARJETAS (TARJETA, CATEGORIA, ESTADO) VALUES ('" + tarjeta + "', NULL, 'A')");
            Caja.Sql("INSERT INTO TDA_TALONARIOS (CAJA, SERIE, NUMERO_INICIAL, NUMERO_FINAL, ACTUAL, ACTIVO) VALUES (1, '" + id + "', 1, 1000, 0, 'S')");

            decimal pedido = Cobrar(2260m,
                Guion.Paso<frmPayments>(f => guion.Tecla(f, Keys.Alt | Keys.O)),
                LeerTarjeta(tarjeta),
                Guion.Paso<frmPayments>(f => Pagar(f, "ctlPoints", 500m)),
                Guion.Paso<frmPayments>(f => Pagar(f, "ctlCash", 1760m)),
                Guion.Paso<frmPayments>(f => guion.Tecla(f, Keys.F12)));

            // The invoice is the type 'F' document whose parent is the order.
            object factura = Caja.Sql("SELECT DOCUMENTO FROM WMS_DOCUMENTOS WHERE DOCUMENTO_PADRE = " + pedido + " AND TIPO_DOCUMENTO = 'F'");
            Assert.Equal(new[] { "Cliente: ANA MORA Puntos: 1200 (1200 colones)" }, guion.Mensajes);
            MisPuntosHost.Tarjetahabiente t = servicio.Tarjeta(tarjeta);
            // The invoice earns 22 points, so accumulated goes from 1200 to 1222. With 500
            // redeemed, 1222 − 500 leaves 722 available.
            Assert.Equal("1222.00|500.00|722.00", t.Acumulados.ToString("F2") + "|" + t.Redimidos.ToString("F2") + "|" + t.Disponibles.ToString("F2"));
            MisPuntosHost.Redencion redencion = servicio.Redenciones().Single(r => r.Tarjeta == tarjeta);
            // Exactly one redemption exists for the card: 500 points, tied to the invoice and
            // confirmed.
            Assert.Equal("500|" + factura + "|True", redencion.Puntos.ToString("0") + "|" + redencion.Factura + "|" + redencion.Confirmada);
            // The till stores the service's redemption id against the invoice.
            Assert.Equal(redencion.Id, Caja.Sql("SELECT ID_MAESTRO FROM PTS_REDENCIONES WHERE DOCUMENTO = " + factura));
            Assert.Equal(22m, Convert.ToDecimal(Caja.Sql("SELECT PUNTOS FROM WMS_DOCUMENTOS WHERE DOCUMENTO = " + factura)));
        }
    
        [Fact]
        public void UnaTarjetaDeRegaloVendidaSeActivaAlFacturarYOtraPagaConSuSaldo()
        {
            // The card to be sold is registered inactive with no balance. The other gift card is
            // active with 400.
            servicio.AgregarRegalo(tarjeta, false, 0m);
            servicio.AgregarRegalo(regalo, true, 400m);
            Caja.Sql("INSERT INTO TDA_TALONARIOS (CAJA, SERIE, NUMERO_INICIAL, NUMERO_FINAL, ACTUAL, ACTIVO) VALUES (1, '" + id + "', 1, 1000, 0, 'S')");

            // F9 on the order opens FrmOpciones, where option "T" adds a 10000 gift card with this
            // number before F12.
            decimal pedido = Cobrar(1130m, Keys.F9,
                Guion.Paso<FrmOpciones>(f =>
                {
                    Caja.Field<DevExpress.XtraEditors.RadioGroup>(f, "rgOpcion").EditValue = "T";
                    Caja.Field<DevExpress.XtraEditors.TextEdit>(f, "txtMonto").EditValue = 10000m;
                    Caja.Field<Control>(f, "txtTarjeta").Text = tarjeta;
                    guion.Despues(f, "btnAceptar_Click");
                }),
                Guion.Paso<frmPayments>(f => guion.Tecla(f, Keys.Alt | Keys.G)),
                LeerRegalo(regalo),
                Guion.Paso<frmPayments>(f => Pagar(f, "ctlGiftCard", 300m)),
                Guion.Paso<frmPayments>(f => Pagar(f, "ctlCash", 10830m)),
                Guion.Paso<frmPayments>(f => guion.Tecla(f, Keys.F12)));

            object factura = Caja.Sql("SELECT DOCUMENTO FROM WMS_DOCUMENTOS WHERE DOCUMENTO_PADRE = " + pedido + " AND TIPO_DOCUMENTO = 'F'");
            Assert.Empty(guion.Mensajes);
            // Invoicing activates the sold card with the 10000 amount as its balance.
            Assert.Equal("True|10000.00", servicio.Regalo(tarjeta).Activa + "|" + servicio.Regalo(tarjeta).Saldo.ToString("F2"));
            // The sold card is linked to both the order and its invoice.
            Assert.Equal(factura, Caja.Sql("SELECT FACTURA FROM TDA_GIFTCARDS_X_DOCUMENTO WHERE DOCUMENTO = " + pedido + " AND TARJETA = '" + tarjeta + "'"));
            // 400 − 300 leaves 100 on the card that paid.
            Assert.Equal(100m, servicio.Regalo(regalo).Saldo);
            MisPuntosHost.Redencion redencion = servicio.Redenciones().Single(r => r.Tarjeta == regalo);
            Assert.Equal("300|" + factura + "|True", redencion.Puntos.ToString("0") + "|" + redencion.Factura + "|" + redencion.Confirmada);
            // The gift-card payment line (type 14) on the receipt paid against the invoice carries
            // the service's redemption id as its authorization.
            Assert.Equal(redencion.Id, Caja.Sql("SELECT P.AUTORIZACION FROM WMS_PAGO_DOCUMENTOS P, DOC_ABONO_DOCUMENTOS A WHERE P.DOCUMENTO = A.RECIBO AND A.DOCUMENTO = " + factura + " AND P.TIPO_PAGO = 14"));
        }
    }
}
