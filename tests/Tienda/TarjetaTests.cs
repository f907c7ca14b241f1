using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RallaTor.GUI;
using RallaTor.Model.PDV;
using RallaTor.Tienda.MainForms;
using RallaTor.Tienda.MainForms.Forms;
using Tests.SolveRo;
using Xunit;

namespace Tests.Tienda
{
    /// <summary>
    /// The card payment on the bank terminal: frmPayments F2 opens FrmEmisor2, whose F2 charges the card
    /// through the BN terminal's bridge (stubs/CallWirePos), logs it (TDA_LOG_TARJETAS) and puts the payment on the
    /// receipt; a charge the order can no longer use is voided at the terminal (stubs/BNCR). Register 1's terminal,
    /// TVAC and EMI come from the seed.
    /// </summary>
    [Collection("CApp")]
    public class TarjetaTests : IDisposable
    {
        private readonly string id = Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
        private readonly string log = Path.Combine(Path.GetTempPath(), "tarjeta-" + Guid.NewGuid().ToString("N")) + "/";
        private readonly Guion guion = new Guion();

        public TarjetaTests()
        {
            Caja.Preparar(log);
            Caja.Cajero(id);
        }

        public void Dispose()
        {
            Caja.Sql("DELETE FROM TDA_TALONARIOS WHERE SERIE = '" + id + "'");
            Directory.Delete(log, true);
        }

        /// <summary>A product of its own code at this price (tax included, 13%).</summary>
        private string Producto(decimal precio)
        {
            long sku = 2000000000L + Math.Abs(Guid.NewGuid().GetHashCode()) % 1000000000L;
            string codigo = "T" + sku;
            Caja.Sql("INSERT INTO WMS_SKUS (SKU, SKU_ALTERNO, DESCRIPCION, PRECIO, PORC_IMPUESTO, ESTADO) VALUES (" + sku + ", '" + codigo + "', 'Producto " + id + "', " + precio + ", 13, 'A')");
            return codigo;
        }

        /// <summary>The order of this product on the billing screen, F12, then the steps; returns the order.</summary>
        private decimal Cobrar(string codigo, params (Type, Action<Form>)[] pasos)
        {
            return Ui.Run(() =>
            {
                frmMainPOS pos = Caja.Facturacion(id);
                try
                {
                    pos.pos.ctlAddSkus1.txtSku.Text = codigo;
                    pos.pos.ctlAddSkus1.txtSku_KeyPress(null, new KeyPressEventArgs((char)13));
                    decimal documento = pos.Order;
                    Caja.Tecla(pos, Keys.F12);
                    return documento;
                }
                finally { Caja.Cerrar(); }
            }, guion.Respuestas(pasos));
        }

        /// <summary>
        /// The card log row of this kind (Venta, Anulación) in the cashier's shift: the columns given. (A void is
        /// logged under the supervisor who authorized it when there is one.)
        /// </summary>
        private string Log(string tipo, string columnas)
        {
            return Convert.ToString(Caja.Sql("SELECT CONCAT_WS('|', " + columnas + ") FROM TDA_LOG_TARJETAS WHERE JORNADA = (SELECT MAX(JORNADA) FROM TDA_JORNADAS WHERE USUARIO = 'L" + id + "') AND TIPO = '" + tipo + "'"));
        }

        [Fact]
        public void UnCobroAprobadoPagaLaFacturaConSuTarjetaYAutorizacion()
        {
            string codigo = Producto(15000m);
            Caja.Sql("INSERT INTO TDA_TALONARIOS (CAJA, SERIE, NUMERO_INICIAL, NUMERO_FINAL, ACTUAL, ACTIVO) VALUES (1, '" + id + "', 1, 1000, 0, 'S')");

            decimal pedido = Cobrar(codigo,
                Guion.Paso<frmPayments>(f => guion.Tecla(f, Keys.F2)),
                Guion.Paso<FrmEmisor2>(f => guion.Tecla(f, Keys.F2)),
                Guion.Paso<frmPayments>(f => guion.Tecla(f, Keys.F12)));

            object factura = Caja.Sql("SELECT DOCUMENTO FROM WMS_DOCUMENTOS WHERE DOCUMENTO_PADRE = " + pedido + " AND TIPO_DOCUMENTO = 'F'");
            Assert.Empty(guion.Mensajes);
            string autorizacion = Log("Venta", "AUTORIZACION");
            Assert.Equal(6, autorizacion.Length);
            Assert.Equal(pedido + "|15000.0000|Aprobada|411111******1111", Log("Venta", "DOCUMENTO, MONTO, ESTADO, TARJETA"));
            Assert.Equal("1|15000.00|2|411111******1111|" + autorizacion, Caja.Sql("SELECT CONCAT_WS('|', P.TIPO_PAGO, ROUND(P.VALOR, 2), P.EMISOR, P.TARJETA, P.AUTORIZACION) FROM WMS_PAGO_DOCUMENTOS P, DOC_ABONO_DOCUMENTOS A WHERE P.DOCUMENTO = A.RECIBO AND A.DOCUMENTO = " + factura));
        }

        [Fact]
        public void UnCobroAprobadoNoSeDejaConEscYSeAnulaEnLaTerminalSiElPedidoYaNoSeFactura()
        {
            string codigo = Producto(15000m);
            string[] pago = null;
            bool abierto = false;

            decimal documento = Cobrar(codigo,
                Guion.Paso<frmPayments>(f => guion.Tecla(f, Keys.F2)),
                Guion.Paso<FrmEmisor2>(f => guion.Tecla(f, Keys.F2)),
                Guion.Paso<frmPayments>(f =>
                {
                    DsPDV.WMS_PAGO_DOCUMENTOSDataTable lineas = Caja.Field<DsPDV>(f, "DsRecibo").WMS_PAGO_DOCUMENTOS;
                    Assert.Equal(1, lineas.Count);
                    DsPDV.WMS_PAGO_DOCUMENTOSRow linea = lineas[0];
                    pago = new[] { linea.TIPO_PAGO.ToString(), linea.VALOR.ToString("F2"), linea.TARJETA, linea.AUTORIZACION };
                    // The charge stays on the receipt: Esc does not drop the sale.
                    Caja.Tecla(f, Keys.Escape);
                    abierto = f.Visible;
                    // The order is annulled meanwhile (another till): billing it voids the charge.
                    Caja.Sql("UPDATE WMS_DOCUMENTOS SET SITUACION = 11 WHERE DOCUMENTO = " + Pos().DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO);
                    guion.Tecla(f, Keys.F12);
                }));

            Assert.True(abierto);
            Assert.Equal(new[]
            {
                "El pedido no puede ser facturado porque está anulado",
                "Este pedido realizó transacciones con el Banco Nacional (pagos con tarjeta de crédito/débito) \r\nque ya fueron cobradas. Proceda a anular las transacciones o tendrá un faltante de caja"
            }, guion.Mensajes);
            Assert.Equal(new[] { "1", "15000.00", "411111******1111" }, pago.Take(3));
            Assert.Equal(6, pago[3].Length);
            Assert.Equal(documento + "|15000.0000|Aprobada|411111******1111|" + pago[3], Log("Venta", "DOCUMENTO, MONTO, ESTADO, TARJETA, AUTORIZACION"));
            // The void names the sale's card and is approved by the terminal with its own approval.
            Assert.Equal("15000.0000|Aprobada|411111******1111", Log("Anulación", "MONTO, ESTADO, TARJETA"));
            Assert.NotEqual(pago[3], Log("Anulación", "AUTORIZACION"));
        }

        private static frmMainPOS Pos()
        {
            return Application.OpenForms.OfType<frmMainPOS>().Single();
        }

        [Fact]
        public void UnCobroDenegadoOMayorAlSaldoNoEntraAlRecibo()
        {
            string codigo = Producto(1500000m);
            int pagos = -1;

            Cobrar(codigo,
                Guion.Paso<frmPayments>(f => guion.Tecla(f, Keys.F2)),
                Guion.Paso<FrmEmisor2>(f =>
                {
                    Caja.Field<Control>(f, "txtMonto").Text = "1500000.01";
                    guion.Tecla(f, Keys.F2);
                }),
                Guion.Paso<FrmEmisor2>(f =>
                {
                    Caja.Field<Control>(f, "txtMonto").Text = "1500000";
                    guion.Tecla(f, Keys.F2);
                }),
                Guion.Paso<frmPayments>(f =>
                {
                    pagos = Caja.Field<DsPDV>(f, "DsRecibo").WMS_PAGO_DOCUMENTOS.Count;
                    guion.Tecla(f, Keys.Escape);
                }));

            Assert.Equal(new[] { "El monto ingresado es mayor al saldo de la factura", "Transacción denegada" }, guion.Mensajes);
            Assert.Equal(0, pagos);
            Assert.Equal(1m, Convert.ToDecimal(Caja.Sql("SELECT COUNT(1) FROM TDA_LOG_TARJETAS WHERE USUARIO = 'L" + id + "' AND ESTADO = 'Denegada' AND ERRORES = 'Transacción denegada/cancelada' AND TRAMA LIKE '51¶%'")));
        }
    }
}
