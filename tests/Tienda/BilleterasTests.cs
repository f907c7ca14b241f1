using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RallaTor.GUI;
using RallaTor.GUI.Dialogs.MessageBoxes;
using RallaTor.Tienda.MainForms;
using RallaTor.Tienda.MainForms.Controls;
using RallaTor.Tienda.MainForms.Forms;
using Tests.SolveRo;
using Xunit;

namespace Tests.Tienda
{
    /// <summary>
    /// Third-party credit and wallets on the payment screen as frmMainPOS opens it (F12): CrediCuotas EK
    /// charged at the Genesis stand-in, Credix, Monedero Alo, Flexi, SINPE Móvil, Zunify and the association
    /// credit; each test makes its cashier, its product and the stand-in's accounts.
    /// </summary>
    [Collection("CApp")]
    public class BilleterasTests : IDisposable
    {
        private readonly string id = Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
        private readonly string log = Path.Combine(Path.GetTempPath(), "billeteras-" + Guid.NewGuid().ToString("N")) + "/";
        private readonly List<string> vistos = new List<string>();

        public BilleterasTests()
        {
            Caja.Preparar(log);
        }

        public void Dispose()
        {
            Directory.Delete(log, true);
        }

        /// <summary>A product of this price (tax included, 13%); returns its code.</summary>
        private static string Producto(decimal precio)
        {
            long sku = 600000000000L + Math.Abs(Guid.NewGuid().GetHashCode()) % 100000000000L;
            Caja.Sql(string.Format(CultureInfo.InvariantCulture,
                "INSERT INTO WMS_SKUS (SKU, SKU_ALTERNO, DESCRIPCION, PRECIO, PORC_IMPUESTO, ESTADO) VALUES ({0}, 'B{0}', 'Producto B{0}', {1}, 13, 'A')", sku, precio));
            return "B" + sku;
        }

        /// <summary>The store takes this payment type (its button shows on the payment screen).</summary>
        private static void TipoPago(string tipo, string descripcion)
        {
            Caja.Sql("INSERT IGNORE INTO WMS_TIPOS_PAGO (TIPO, DESCRIPCION) VALUES ('" + tipo + "', '" + descripcion + "')");
        }

        private static void Escanear(frmMainPOS pos, string codigo)
        {
            pos.pos.ctlAddSkus1.txtSku.Text = codigo;
            pos.pos.ctlAddSkus1.txtSku_KeyPress(null, new KeyPressEventArgs((char)Keys.Enter));
        }

        private static decimal Numero(object valor)
        {
            return Convert.ToDecimal(valor, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Scans the product, presses F12 and, on the payment screen, runs cobro; when the payment screen is on
        /// top again (a dialog it opened has closed) runs despues, then leaves it with Cancelar. Message boxes
        /// are noted and accepted, other forms noted and closed, or answered by the steps given for them.
        /// Returns the order.
        /// </summary>
        private decimal Cobrando(string producto, Action<frmPayments> cobro, Action<frmPayments> despues, params Func<Form, bool>[] otras)
        {
            return Ui.Run(() =>
            {
                try
                {
                    frmMainPOS pos = Caja.Facturacion(id);
                    Escanear(pos, producto);
                    decimal pedido = pos.Order;
                    Caja.Tecla(pos, Keys.F12);
                    return pedido;
                }
                finally { Caja.Cerrar(); }
            }, top =>
            {
                Form f = CApp.messageBoxForm != null && CApp.messageBoxForm.Visible ? CApp.messageBoxForm : top;
                if (f is frmMainPOS || f is frmLogin || f is frmOrderDetail)
                    return;
                dlgMessageBox box = f as dlgMessageBox;
                if (box != null)
                {
                    if (box.Message.Text != "¿Desea salir y anular el pedido?")
                        vistos.Add(box.Message.Text);
                    box.btnAceptar.PerformClick();
                    return;
                }
                frmPayments pagos = f as frmPayments;
                if (pagos != null)
                {
                    if (pagos.Tag as string != id)
                    {
                        pagos.Tag = id;
                        try { cobro(pagos); } catch (Exception ex) { vistos.Add(ex.ToString()); }
                        return;
                    }
                    if (despues != null)
                        despues(pagos);
                    pagos.btnCancelar.PerformClick();
                    return;
                }
                foreach (Func<Form, bool> paso in otras)
                    if (paso(f))
                        return;
                vistos.Add(f.GetType().Name == "MessageBoxForm" ? Ui.Text(f) : f.GetType().Name);
                f.Close();
            });
        }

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

        private static T Control<T>(frmPayments f, string campo)
        {
            return Caja.Field<T>(f, campo);
        }

        #region Credix, Monedero Alo, Flexi

        /// <summary>The payment lines of the receipt: type, value, card (or identification, telephone) and authorization.</summary>
        private static string[] Lineas(frmPayments f)
        {
            return f.DsRecibo.WMS_PAGO_DOCUMENTOS.Cast<DataRow>().Select(r => string.Format(CultureInfo.InvariantCulture, "{0:0} {1:0.00} {2} {3}",
                r["TIPO_PAGO"], r["VALOR"], r["TARJETA"], r["AUTORIZACION"])).ToArray();
        }

        [Fact]
        public void CredixMonederoAloYFlexiQuedanEnLosPagosConSuAutorizacion()
        {
            Caja.Cajero(id);
            TipoPago("32", "Credix");
            TipoPago("33", "Monedero Alo");
            TipoPago("35", "Flexi");
            string producto = Producto(3000m);
            string[] lineas = null;
            object abonado = null;

            Cobrando(producto, f =>
            {
                Caja.Tecla(f, Keys.Alt | Keys.C);
                ctlCredix credix = Control<ctlCredix>(f, "cCredix");
                credix.rowCedula.Properties.Value = "1" + id;
                credix.rowAUTORIZACION.Properties.Value = "CX" + id;
                credix.rowMONTO.Properties.Value = 1000m;
                Caja.Tecla(f, Keys.F11);

                Caja.Tecla(f, Keys.Alt | Keys.M);
                ctlMonederoAlo monedero = Control<ctlMonederoAlo>(f, "cMonederoAlo");
                monedero.rowTelefono.Properties.Value = "88887777";
                monedero.rowAUTORIZACION.Properties.Value = "AL" + id;
                monedero.rowMONTO.Properties.Value = 1500m;
                Caja.Tecla(f, Keys.F11);

                Caja.Tecla(f, Keys.Alt | Keys.F);
                ctlFlexi flexi = Control<ctlFlexi>(f, "cFlexi");
                Assert.Equal(500m, Convert.ToDecimal(flexi.rowMONTO.Properties.Value));
                flexi.rowVoucher.Properties.Value = "FX" + id;
                Caja.Tecla(f, Keys.F11);
                lineas = Lineas(f);
                abonado = f.rowAbonado.Properties.Value;
            }, null);

            Assert.Equal(new string[0], vistos);
            Assert.Equal(new[] { "32 1000.00 1" + id + " CX" + id, "33 1500.00 88887777 AL" + id, "35 500.00  FX" + id }, lineas);
            Assert.Equal(3000m, Numero(abonado));
        }

        [Fact]
        public void UnPagoSinAutorizacionOMayorQueElSaldoNoSeAgrega()
        {
            Caja.Cajero(id);
            TipoPago("32", "Credix");
            string producto = Producto(3000m);
            string[] lineas = null;

            Cobrando(producto, f =>
            {
                Caja.Tecla(f, Keys.Alt | Keys.C);
                ctlCredix credix = Control<ctlCredix>(f, "cCredix");
                credix.rowCedula.Properties.Value = "1" + id;
                Caja.Tecla(f, Keys.F11);
                credix.rowAUTORIZACION.Properties.Value = "CX" + id;
                credix.rowMONTO.Properties.Value = 3500m;
                Caja.Tecla(f, Keys.F11);
                lineas = Lineas(f);
            }, null);

            Assert.Equal(new[] { "Ingrese el número de autorización", "El monto a abonar no puede ser mayor al saldo 3,000.00" }, vistos);
            Assert.Empty(lineas);
        }

        #endregion

        #region Zunify

        /// <summary>F11 on the Zunify control opens frmZunify, which charges the amount at the stand-in.</summary>
        private static void CobrarConZunify(frmPayments f, decimal monto)
        {
            Caja.Tecla(f, Keys.Alt | Keys.Z);
            Control<ctlZunify>(f, "cZunify").rowMONTO.Properties.Value = monto;
            Caja.Tecla(f, Keys.F11);
        }

        [Fact]
        public void UnCobroZunifyAprobadoPorElClienteQuedaEnLosPagosConSuReferencia()
        {
            Caja.Cajero(id);
            TipoPago("40", "Zunify");
            string producto = Producto(5650m);
            Zunify.ZunifyHost zunify = new Zunify.ZunifyHost("http://127.0.0.1:8093/zunify/", "comercio", "llave", 20000m);
            zunify.Start();
            object[] pago = null;
            try
            {
                decimal pedido = Cobrando(producto, f => CobrarConZunify(f, 5650m),
                    f => pago = f.DsRecibo.WMS_PAGO_DOCUMENTOS.Cast<DataRow>().Select(r => new object[] { r["TIPO_PAGO"], r["VALOR"], r["AUTORIZACION"] }).SingleOrDefault(),
                    Paso<RallaTor.Tienda.MainForms.Forms.Zunify.frmZunify>(z => { }));

                Zunify.ZunifyHost.Cobro cobro = zunify.ObtenerCobros().Single();
                Assert.Equal(new string[0], vistos);
                Assert.Equal(new object[] { "APROBADO", 5650m, pedido.ToString() }, new object[] { cobro.Estado, cobro.Monto, cobro.Documento });
                Assert.Equal(14350m, zunify.Saldo);
                Assert.Equal(new object[] { 40m, 5650m, cobro.Referencia }, pago);
            }
            finally { zunify.Stop(); }
        }

        [Fact]
        public void ZunifyRechazaUnCobroMayorQueElSaldoDelClienteYNoQuedaPago()
        {
            Caja.Cajero(id);
            TipoPago("40", "Zunify");
            string producto = Producto(5650m);
            Zunify.ZunifyHost zunify = new Zunify.ZunifyHost("http://127.0.0.1:8093/zunify/", "comercio", "llave", 3000m);
            zunify.Start();
            int pagos = -1;
            try
            {
                Cobrando(producto, f => CobrarConZunify(f, 5650m), f => pagos = f.DsRecibo.WMS_PAGO_DOCUMENTOS.Count,
                    Paso<RallaTor.Tienda.MainForms.Forms.Zunify.frmZunify>(z => { }));

                Assert.Equal(new[] { "El cliente no tiene saldo suficiente en Zunify" }, vistos);
                Assert.Equal("RECHAZADO", zunify.ObtenerCobros().Single().Estado);
                Assert.Equal(3000m, zunify.Saldo);
                Assert.Equal(0, pagos);
            }
            finally { zunify.Stop(); }
        }

        #endregion
    }
}
