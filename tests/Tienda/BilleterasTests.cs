/*
 * Drives the point-of-sale payment screen end to end on the Ui thread. Each test inserts its own
 * cashier, product, payment types and customer through Caja.Sql, starts any local host the payment
 * calls, then runs Cobrando. Cobrando scans the product and presses F12, and its answer callback
 * handles each top form: message boxes and unknown forms go into vistos, frmPayments gets cobro
 * the first time and despues later, and other forms go to the Paso steps. Tests then compare
 * vistos exactly and check database rows and host records. Parametros and Cliente swap CApp.bll,
 * which Dispose restores.
 */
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
        /// <summary>
        /// Eight uppercase hex characters from a new Guid. They are appended to identifications,
        /// authorizations and names so that each test finds only its own rows, and they are stored
        /// in frmPayments.Tag to mark a screen that has already been handled.
        /// </summary>
        private readonly string id = Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
        /// <summary>
        /// A fresh folder for each test instance, handed to Caja.Preparar and deleted with all its
        /// contents in Dispose.
        /// </summary>
        private readonly string log = Path.Combine(Path.GetTempPath(), "billeteras-" + Guid.NewGuid().ToString("N")) + "/";
        /// <summary>
        /// Message-box texts, exception texts and the names of unexpected forms, in the order they
        /// were seen; tests compare the whole list.
        /// </summary>
        private readonly List<string> vistos = new List<string>();
        /// <summary>How many times Cobrando presses F12 on the order.</summary>
        private int cobros = 1;

        /// <summary>
        /// The private static field that holds ConfigurationManager's configuration system; where
        /// the runtime has no such field it is null, and Configuracion then does nothing.
        /// </summary>
        private static readonly System.Reflection.FieldInfo SistemaConfiguracion = typeof(System.Configuration.ConfigurationManager)
            .GetField("configSystem", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
        private static readonly Type SistemaCliente = typeof(System.Configuration.ConfigurationManager).Assembly.GetType("System.Configuration.ClientConfigurationSystem");

        /// <summary>
        /// CApp.bll as the test found it; Cliente and several tests replace it with a Parametros,
        /// and Dispose puts this one back.
        /// </summary>
        private readonly RallaTor.BLL.BLLServer bll;

        public BilleterasTests()
        {
            // Prepares the register with this test's log folder before anything else uses CApp.
            Caja.Preparar(log);
            bll = CApp.bll;
        }

        /// <summary>A business layer whose parameters named here read the value given (the rest as stored).</summary>
        private class Parametros : RallaTor.BLL.BLLServer
        {
            /// <summary>
            /// Arguments come in name, value pairs, and each pair becomes one WHEN branch.
            /// </summary>
            public Parametros(params string[] paresNombreValor)
            {
                DefaultConnName = "Oracle.POS";
                // Loads the General module on the Oracle.POS connection so that its IDAL's query
                // map can be rewritten.
                LoadModules("General", DefaultConnName);
                RallaTor.DAL.IDAL general = (RallaTor.DAL.IDAL)((ModuleDef)loadModules["General" + DefaultConnName]).module;
                string casos = "";
                for (int i = 0; i < paresNombreValor.Length; i += 2)
                    casos += " WHEN '" + paresNombreValor[i] + "' THEN '" + paresNombreValor[i + 1] + "'";
                // Parametros("PLAP", "30") yields SELECT CASE '&Param&' WHEN 'PLAP' THEN '30' ELSE
                // (lookup) END FROM DUAL, so that parameter reads 30 and every other name falls
                // through to its stored CG_PARAMETERS value.
                general.QueryMap["GetParam"] = "SELECT CASE '&Param&'" + casos + " ELSE (SELECT VALOR FROM CG_PARAMETERS WHERE PARAMETRO = '&Param&') END FROM DUAL";
            }
        }

        /// <summary>A customer with this credit limit and payment term, the one new orders take (NSCF); returns it.</summary>
        private long Cliente(decimal limite, int plazo)
        {
            // A random number from 710000000 up, so that tests do not share a customer.
            long socio = 710000000L + Math.Abs(Guid.NewGuid().GetHashCode()) % 100000000L;
            Caja.Sql(string.Format(CultureInfo.InvariantCulture, "INSERT INTO WMS_SOCIOS (SOCIO, NIT, NOMBRE, LIMITE_CREDITO, PLAZO_PAGO, CREDITO, CLIENTE) VALUES ({0}, 'N{0}', 'ASOCIADO {1}', {2}, {3}, 'S', 'S')", socio, id, limite, plazo));
            // NSCF names the customer that new orders take; the swap lasts until Dispose.
            CApp.bll = new Parametros("NSCF", socio.ToString());
            return socio;
        }

        public void Dispose()
        {
            // Restored first, so the next test in the collection starts with the original business
            // layer.
            CApp.bll = bll;
            Configuracion();
            Directory.Delete(log, true);
        }

        /// <summary>
        /// Mono's web-service client puts the web configuration in place of the test's own on its first call, and
        /// with it goes the test's DalPath (where OracleDAL finds Esquemas.xml): the test's is put back.
        /// </summary>
        private static void Configuracion()
        {
            // Replaces the configuration system only when the current one is no longer a
            // ClientConfigurationSystem; true lets Activator use its non-public constructor.
            if (SistemaConfiguracion != null && SistemaCliente != null && !SistemaCliente.IsInstanceOfType(SistemaConfiguracion.GetValue(null)))
                SistemaConfiguracion.SetValue(null, Activator.CreateInstance(SistemaCliente, true));
        }

        /// <summary>The Genesis stand-in on the port of C_PGEN's address (seed GENW), with the user and password of GENU/GENC.</summary>
        private Genesis.GenesisHost Genesis()
        {
            Genesis.GenesisHost genesis = new Genesis.GenesisHost(8212, "genesis", "genesis");
            // Each request the host receives first restores the test's configuration, since the
            // register's web-service call has just replaced it.
            genesis.Solicitud += m => Configuracion();
            genesis.Start();
            return genesis;
        }

        /// <summary>A product of this price (tax included, 13%); returns its code.</summary>
        private static string Producto(decimal precio)
        {
            // SKUs from 600000000000 up; scanning uses the alternate code "B" + SKU that this
            // method returns.
            long sku = 600000000000L + Math.Abs(Guid.NewGuid().GetHashCode()) % 100000000000L;
            // The assertions expect the order to total exactly this price, with the 13% already
            // inside it.
            Caja.Sql(string.Format(CultureInfo.InvariantCulture,
                "INSERT INTO WMS_SKUS (SKU, SKU_ALTERNO, DESCRIPCION, PRECIO, PORC_IMPUESTO, ESTADO) VALUES ({0}, 'B{0}', 'Producto B{0}', {1}, 13, 'A')", sku, precio));
            return "B" + sku;
        }

        /// <summary>The store takes this payment type (its button shows on the payment screen).</summary>
        private static void TipoPago(string tipo, string descripcion)
        {
            // INSERT IGNORE lets several tests add the same type without a duplicate-key error.
            Caja.Sql("INSERT IGNORE INTO WMS_TIPOS_PAGO (TIPO, DESCRIPCION) VALUES ('" + tipo + "', '" + descripcion + "')");
        }

        private static void Escanear(frmMainPOS pos, string codigo)
        {
            pos.pos.ctlAddSkus1.txtSku.Text = codigo;
            // Calls the box's key handler directly, as if the cashier had typed the code and
            // pressed Enter.
            pos.pos.ctlAddSkus1.txtSku_KeyPress(null, new KeyPressEventArgs((char)Keys.Enter));
        }

        private static decimal Numero(object valor)
        {
            // Uses the invariant culture, so values read from the database convert the same way
            // whatever the machine's locale.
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
            // The first function runs on the UI thread and returns the order; the second is called
            // with the top visible form each time the Ui timer finds one.
            return Ui.Run(() =>
            {
                try
                {
                    // Opens the billing screen for this test's cashier.
                    frmMainPOS pos = Caja.Facturacion(id);
                    Escanear(pos, producto);
                    // Read right after the scan, before F12 opens the payment screen.
                    decimal pedido = pos.Order;
                    // cobros stays 1 except where a test needs the payment screen opened a second
                    // time.
                    for (int i = 0; i < cobros; i++)
                        Caja.Tecla(pos, Keys.F12);
                    return pedido;
                }
                finally { Caja.Cerrar(); }
            }, top =>
            {
                // A visible CApp.messageBoxForm is answered before whatever form
                // Application.OpenForms lists last.
                Form f = CApp.messageBoxForm != null && CApp.messageBoxForm.Visible ? CApp.messageBoxForm : top;
                // These forms are not answered here; the call running on the UI thread drives
                // them.
                if (f is frmMainPOS || f is frmLogin || f is frmOrderDetail)
                    return;
                dlgMessageBox box = f as dlgMessageBox;
                if (box != null)
                {
                    // The exit-and-void question is accepted but not recorded, so tests that
                    // compare vistos exactly need not list it.
                    if (box.Message.Text != "¿Desea salir y anular el pedido?")
                        vistos.Add(box.Message.Text);
                    // Retry questions are refused so that a failing payment does not repeat; every
                    // other box is accepted.
                    if (box.Message.Text.EndsWith("¿desea intentar de nuevo?"))
                        box.btnCancelar.PerformClick();
                    else
                        box.btnAceptar.PerformClick();
                    return;
                }
                frmPayments pagos = f as frmPayments;
                if (pagos != null)
                {
                    // A Tag other than id means this screen has not been handled yet, so cobro
                    // runs once; any exception it throws is recorded in vistos, where the test's
                    // exact comparison reports it.
                    if (pagos.Tag as string != id)
                    {
                        pagos.Tag = id;
                        try { cobro(pagos); } catch (Exception ex) { vistos.Add(ex.ToString()); }
                        return;
                    }
                    // When the screen comes back to the top, despues runs and the screen is then
                    // left with Cancelar.
                    if (despues != null)
                        despues(pagos);
                    pagos.btnCancelar.PerformClick();
                    return;
                }
                // The steps are tried in order; the first one whose form type matches handles the
                // form, which is then neither recorded nor closed here.
                foreach (Func<Form, bool> paso in otras)
                    if (paso(f))
                        return;
                // Any other form is recorded by its message (for Mono's MessageBoxForm) or by its
                // type name, then closed.
                vistos.Add(f.GetType().Name == "MessageBoxForm" ? Ui.Text(f) : f.GetType().Name);
                f.Close();
            });
        }

        private static Func<Form, bool> Paso<T>(Action<T> accion) where T : Form
        {
            // Returns false for any form that is not of type T, so Cobrando moves on to the next
            // step.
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

        #region CrediCuotas EK (Genesis)

        /// <summary>Alt+E, the customer's identification for the whole balance, F11, then F12 invoices.</summary>
        private static void CobrarConCrediCuotas(frmPayments f, string cedula)
        {
            Caja.Tecla(f, Keys.Alt | Keys.E);
            Control<ctlCredicuotsEk>(f, "cCredCuotsEk").rowCedula.Properties.Value = cedula;
            Caja.Tecla(f, Keys.F11);
            Caja.Tecla(f, Keys.F12);
        }

        /// <summary>The invoice made from the order (0 when none) and its payments of this type.</summary>
        private static decimal PagadoEnFactura(decimal pedido, int tipo)
        {
            // Follows the order to its invoice (DOCUMENTO_PADRE, type F), the invoice to its
            // receipt through DOC_ABONO_DOCUMENTOS, and the receipt to its payments of this type;
            // NVL turns no rows into 0.
            return Numero(Caja.Sql("SELECT NVL(SUM(P.VALOR), 0) FROM WMS_DOCUMENTOS F, DOC_ABONO_DOCUMENTOS A, WMS_PAGO_DOCUMENTOS P WHERE F.DOCUMENTO_PADRE = " + pedido +
                " AND F.TIPO_DOCUMENTO = 'F' AND A.DOCUMENTO = F.DOCUMENTO AND P.DOCUMENTO = A.RECIBO AND P.TIPO_PAGO = " + tipo));
        }

        [Fact]
        public void UnaCompraCrediCuotasAprobadaBajaElDisponibleYQuedaEnLosPagos()
        {
            Caja.Cajero(id);
            TipoPago("34", "CrediCuotas EK");
            string producto = Producto(11300m);
            Genesis.GenesisHost genesis = Genesis();
            // An account with 50000 available, enough for the 11300 product.
            genesis.AgregarCuenta("1" + id, "ANA MORA", 50000m);
            // The voucher goes to the printer through imprimir.bat, which the program starts beside itself
            // (Application.StartupPath): under the test runner, beside the runner, where the test puts the build's.
            string bat = Path.Combine(Application.StartupPath, "imprimir.bat");
            // True only when no imprimir.bat was beside the runner, so the finally block removes
            // only a link that this test made.
            bool puesto = !File.Exists(bat);
            if (puesto)
                System.Diagnostics.Process.Start("ln", "-s \"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "imprimir.bat") + "\" \"" + bat + "\"").WaitForExit();
            // Taken before paying, so the voucher can be told apart from earlier PDFs.
            string[] antes = Tests.Impresion.PdfPrinter.Jobs();
            try
            {
                // despues is null: once the screen returns, there is nothing to do but leave it.
                decimal pedido = Cobrando(producto, f => CobrarConCrediCuotas(f, "1" + id), null);

                Assert.Empty(vistos);
                Genesis.GenesisHost.Compra compra = genesis.ObtenerCompras().Single(c => c.Cedula == "1" + id);
                Assert.Equal(11300m, compra.Monto);
                // 50000 - 11300 = 38700 left.
                Assert.Equal(38700m, genesis.ObtenerCuenta("1" + id).Disponible);
                // Status C and the host's purchase id are stored with the customer's name.
                Assert.Equal("C " + compra.Id + " ANA MORA", Caja.Sql("SELECT CONCAT(ESTADO, ' ', ID_TRANS_PROV, ' ', NOMBRE) FROM TDA_CREDITOEK_PAGOS WHERE ID_CLIENTE = '1" + id + "'"));
                Assert.Equal(11300m, PagadoEnFactura(pedido, 34));
                // The voucher, named after the purchase's line (its text file printed and removed by imprimir.bat).
                object linea = Caja.Sql("SELECT ID_PAGO FROM TDA_CREDITOEK_PAGOS WHERE ID_CLIENTE = '1" + id + "'");
                // DelTexto polls for up to 30 s for a PDF named after the text file.
                string pdf = Tests.Impresion.PdfPrinter.DelTexto(linea + ".txt", antes);
                Assert.NotNull(pdf);
                // DelTexto returns as soon as the file is listed, without the print-queue check
                // that Impreso makes.
                System.Threading.Thread.Sleep(500);
                System.Diagnostics.ProcessStartInfo texto = new System.Diagnostics.ProcessStartInfo("pdftotext", "-layout \"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true };
                string[] voucher;
                using (System.Diagnostics.Process p = System.Diagnostics.Process.Start(texto))
                    voucher = p.StandardOutput.ReadToEnd().Split('\n').Select(l => System.Text.RegularExpressions.Regex.Replace(l, @"\s+", " ").Trim()).Where(l => l != "").ToArray();
                File.Delete(pdf);
                // Only the first five lines are compared.
                Assert.Equal(new[] { "TIENDA", "COMPROBANTE CREDICUOTAS", "Cliente: 1" + id + " ANA MORA", "Transaccion: " + compra.Id, "Monto: 11300.00" }, voucher.Take(5));
            }
            finally
            {
                // Stopped in finally so that the fixed port 8212 is free for the next test.
                genesis.Stop();
                if (puesto)
                    File.Delete(bat);
            }
        }

        [Fact]
        public void CrediCuotasRechazaElSaldoInsuficienteYLaCuentaDesconocidaYNoSeFactura()
        {
            Caja.Cajero(id);
            TipoPago("34", "CrediCuotas EK");
            string producto = Producto(11300m);
            Genesis.GenesisHost genesis = Genesis();
            // 5000 available, less than the 11300 product.
            genesis.AgregarCuenta("1" + id, "ANA MORA", 5000m);
            try
            {
                // Two orders: first the known account that is short of funds, then an
                // identification the host does not know.
                decimal corta = Cobrando(producto, f => CobrarConCrediCuotas(f, "1" + id), null);
                decimal desconocida = Cobrando(producto, f => CobrarConCrediCuotas(f, "2" + id), null);

                Assert.Equal(new[] { "Saldo insuficiente: disponible 5000.00", "Cliente no registrado en CrediCuotas" }, vistos);
                Assert.Empty(genesis.ObtenerCompras());
                // The refused purchases leave the 5000 untouched.
                Assert.Equal(5000m, genesis.ObtenerCuenta("1" + id).Disponible);
                // Each refusal leaves a row in state E with its code: 3 for the short balance, 2
                // for the unknown customer.
                Assert.Equal(new[] { "E 3", "E 2" }, new[] { "1", "2" }.Select(c => (string)Caja.Sql("SELECT CONCAT(ESTADO, ' ', COD_COMPRA) FROM TDA_CREDITOEK_PAGOS WHERE ID_CLIENTE = '" + c + id + "'")));
                // Neither order was invoiced.
                Assert.Equal(0m, Numero(Caja.Sql("SELECT COUNT(1) FROM WMS_DOCUMENTOS WHERE DOCUMENTO_PADRE IN (" + corta + ", " + desconocida + ") AND TIPO_DOCUMENTO = 'F'")));
            }
            finally { genesis.Stop(); }
        }

        #endregion

        #region Credix, Monedero Alo, Flexi

        /// <summary>The payment lines of the receipt: type, value, card (or identification, telephone) and authorization.</summary>
        private static string[] Lineas(frmPayments f)
        {
            // An empty TARJETA leaves two spaces before the authorization, as in the Flexi line
            // expected below.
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
                // 1000 by Credix and 1500 by wallet leave 500 of the 3000 order.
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
                // The Flexi amount comes pre-filled with that remaining 500.
                Assert.Equal(500m, Convert.ToDecimal(flexi.rowMONTO.Properties.Value));
                flexi.rowVoucher.Properties.Value = "FX" + id;
                Caja.Tecla(f, Keys.F11);
                lineas = Lineas(f);
                // Read inside cobro, while the payment screen still holds the lines.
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
                // F11 with no authorization raises the first message and adds nothing.
                Caja.Tecla(f, Keys.F11);
                credix.rowAUTORIZACION.Properties.Value = "CX" + id;
                // 3500 exceeds the 3000 balance, which raises the second message.
                credix.rowMONTO.Properties.Value = 3500m;
                Caja.Tecla(f, Keys.F11);
                lineas = Lineas(f);
            }, null);

            // The balance in the message is formatted with a thousands separator.
            Assert.Equal(new[] { "Ingrese el número de autorización", "El monto a abonar no puede ser mayor al saldo 3,000.00" }, vistos);
            Assert.Empty(lineas);
        }

        #endregion

        #region SINPE Móvil

        /// <summary>Alt+I, the payer's identification for the whole balance, F11, then F12 invoices.</summary>
        private static void CobrarConSinpe(frmPayments f, string cedula)
        {
            Caja.Tecla(f, Keys.Alt | Keys.I);
            Control<ctlSinpeMovil>(f, "cSinpeMovil").rowCedula.Properties.Value = cedula;
            Caja.Tecla(f, Keys.F11);
            Caja.Tecla(f, Keys.F12);
        }

        [Fact]
        public void UnPagoSinpeMovilSeVinculaASuTransferenciaAlFacturar()
        {
            Caja.Cajero(id);
            TipoPago("37", "SINPE Móvil");
            string producto = Producto(5650m);
            SinpeMovil.SinpeMovilHost sinpe = new SinpeMovil.SinpeMovilHost("http://127.0.0.1:8092/sinpe/", "sinpe", "sinpe");
            // Two transfers from the same payer; only the one matching the order's 5650 may be
            // linked.
            string otra = sinpe.Recibir("1" + id, 3000m);
            string transferencia = sinpe.Recibir("1" + id, 5650m);
            sinpe.Start();
            try
            {
                decimal pedido = Cobrando(producto, f => CobrarConSinpe(f, "1" + id), null);

                Assert.Empty(vistos);
                // The matched transfer now carries the order number, while the 3000 one stays
                // unlinked.
                Assert.Equal(pedido.ToString(), sinpe.Documento(transferencia));
                Assert.Null(sinpe.Documento(otra));
                // State V with the full amount.
                Assert.Equal("V 5650.00", Caja.Sql("SELECT CONCAT(ESTADO, ' ', ROUND(MONTO, 2)) FROM SINPE_PAGOS WHERE CEDULA = '1" + id + "'"));
                Assert.Equal(5650m, PagadoEnFactura(pedido, 37));
            }
            finally { sinpe.Stop(); }
        }

        [Fact]
        public void SinTransferenciaSinpeDelClienteNoSeFacturaYElPedidoSePagaConLaDeOtro()
        {
            Caja.Cajero(id);
            TipoPago("37", "SINPE Móvil");
            string producto = Producto(5650m);
            SinpeMovil.SinpeMovilHost sinpe = new SinpeMovil.SinpeMovilHost("http://127.0.0.1:8092/sinpe/", "sinpe", "sinpe");
            // The first payer sent only 5000, so none of their transfers matches 5650; the second
            // sent exactly that amount.
            sinpe.Recibir("1" + id, 5000m);
            string transferencia = sinpe.Recibir("2" + id, 5650m);
            sinpe.Start();
            try
            {
                // Refused, the payment is left with Esc; F12 again, and the payer who did transfer pays the same order.
                cobros = 2;
                decimal pedido = Cobrando(producto, f =>
                {
                    CobrarConSinpe(f, "1" + id);
                    // Inside cobro, after the refusal: the order shown on the screen has no
                    // invoice yet.
                    Assert.Equal(0m, Numero(Caja.Sql("SELECT COUNT(1) FROM WMS_DOCUMENTOS WHERE DOCUMENTO_PADRE = " + f.DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO + " AND TIPO_DOCUMENTO = 'F'")));
                    // Esc leaves the payment screen so that the second F12 can open it again.
                    Caja.Tecla(f, Keys.Escape);
                }, f => CobrarConSinpe(f, "2" + id));

                Assert.Equal(new[] { "No hay una transferencia SINPE Móvil de 1" + id + " por 5,650.00 sin vincular" }, vistos);
                // The refused attempt stays in state P.
                Assert.Equal("P", Caja.Sql("SELECT ESTADO FROM SINPE_PAGOS WHERE CEDULA = '1" + id + "'"));
                Assert.Equal(pedido.ToString(), sinpe.Documento(transferencia));
                Assert.Equal(5650m, PagadoEnFactura(pedido, 37));
            }
            finally { sinpe.Stop(); }
        }

        #endregion

        #region Association (Alt+A)

        [Fact]
        public void ElCreditoDeLaAsociacionPagaLaFacturaConSuBoletaYLaLigaAlCliente()
        {
            Caja.Cajero(id);
            TipoPago("31", "Asociaciones");
            string producto = Producto(5650m);
            // Limit 10000 and term 15 days; the 5650 invoice fits within the limit.
            long socio = Cliente(10000m, 15);

            decimal pedido = Cobrando(producto, f =>
            {
                Caja.Tecla(f, Keys.Alt | Keys.A);
                Control<ctlAsociaciones>(f, "cAsociaciones").rowBoleta.Properties.Value = "BO" + id;
                Caja.Tecla(f, Keys.F11);
                Caja.Tecla(f, Keys.F12);
            }, null);

            Assert.Empty(vistos);
            Assert.Equal(5650m, PagadoEnFactura(pedido, 31));
            // The boleta becomes the payment's authorization, and the due date is today plus the
            // 15-day term.
            Assert.Equal("BO" + id + " " + DateTime.Today.AddDays(15).ToString("yyyy-MM-dd"), Caja.Sql("SELECT CONCAT(P.AUTORIZACION, ' ', DATE_FORMAT(F.FECHA_VENCIMIENTO, '%Y-%m-%d')) FROM WMS_DOCUMENTOS F, DOC_ABONO_DOCUMENTOS A, WMS_PAGO_DOCUMENTOS P WHERE F.DOCUMENTO_PADRE = " + pedido +
                " AND F.TIPO_DOCUMENTO = 'F' AND A.DOCUMENTO = F.DOCUMENTO AND P.DOCUMENTO = A.RECIBO AND P.TIPO_PAGO = 31"));
            // The order is tied to the customer in POS_DOCUMENTOS_X_CLIENTE as type FE.
            Assert.Equal(socio, Numero(Caja.Sql("SELECT SOCIO FROM POS_DOCUMENTOS_X_CLIENTE WHERE DOCUMENTO = " + pedido + " AND TIPO = 'FE'")));
        }

        [Fact]
        public void UnaFacturaMayorQueElCreditoDeLaAsociacionAbreElPagoConLaAutorizacion()
        {
            // The cashier holds the authorization of invoices over the limit (AutFacSLimite).
            Caja.Cajero(id);
            TipoPago("31", "Asociaciones");
            // 15000 is over the customer's 10000 limit.
            string producto = Producto(15000m);
            Cliente(10000m, 15);
            bool abierto = false;

            Cobrando(producto, f =>
            {
                Caja.Tecla(f, Keys.Alt | Keys.A);
                // True when the association control is found after the over-limit message, meaning
                // the payment still opens.
                abierto = Control<ctlAsociaciones>(f, "cAsociaciones") != null;
            }, null);

            Assert.Equal(new[] { "El total de la factura excede al crédito disponible para el cliente" }, vistos);
            Assert.True(abierto);
        }

        #endregion

        #region Layaway (Alt+P)

        [Fact]
        public void UnApartadoConElDescuentoDelClienteFacturaConSaldoYVencimiento()
        {
            Caja.Cajero(id);
            TipoPago("30", "Apartado");
            // 10% off for type C; REPLACE INTO keeps a single row however many tests set it.
            Caja.Sql("REPLACE INTO TDA_DESCUENTOS_APARTADO (TIPO, PORCENTAJE) VALUES ('C', 10)");
            string producto = Producto(5650m);
            // PLAP reads 30, and the due date expected below is 30 days out.
            CApp.bll = new Parametros("PLAP", "30");

            // Alt+P brings up the confirmation box, which Cobrando records and accepts, and then
            // frmDesc_Apartados, which the step answers with F2.
            decimal pedido = Cobrando(producto, f => Caja.Tecla(f, Keys.Alt | Keys.P), null,
                Paso<frmDesc_Apartados>(d => Caja.Tecla(d, Keys.F2)));

            Assert.Equal(new[] { "Esta seguro que desea Generar un Apartado?" }, vistos);
            // 5650 less the 10% discount of 565 leaves 5085 owed.
            Assert.Equal("S 5085.00 " + DateTime.Today.AddDays(30).ToString("yyyy-MM-dd"), Caja.Sql("SELECT CONCAT(APARTADO, ' ', ROUND(SALDO, 2), ' ', DATE_FORMAT(FECHA_VENCIMIENTO, '%Y-%m-%d')) FROM WMS_DOCUMENTOS WHERE DOCUMENTO_PADRE = " + pedido + " AND TIPO_DOCUMENTO = 'F'"));
            Assert.Equal(565m, Numero(Caja.Sql("SELECT SUM(DESCUENTO) FROM WMS_SKUS_X_DOCUMENTO WHERE DOCUMENTO = " + pedido)));
        }

        [Fact]
        public void NoHayApartadoConUnPagoYaIngresado()
        {
            Caja.Cajero(id);
            TipoPago("30", "Apartado");
            TipoPago("32", "Credix");
            string producto = Producto(5650m);

            decimal pedido = Cobrando(producto, f =>
            {
                Caja.Tecla(f, Keys.Alt | Keys.C);
                ctlCredix credix = Control<ctlCredix>(f, "cCredix");
                credix.rowCedula.Properties.Value = "1" + id;
                credix.rowAUTORIZACION.Properties.Value = "CX" + id;
                credix.rowMONTO.Properties.Value = 1000m;
                Caja.Tecla(f, Keys.F11);
                // Alt+P after a payment has already been added is refused.
                Caja.Tecla(f, Keys.Alt | Keys.P);
            }, null);

            Assert.Equal(new[] { "Error, no puede realizar un apartado si ya tiene asociada al menos una forma de pago la factura, elimine todas las formas de pago!!" }, vistos);
            // No invoice was made.
            Assert.Equal(0m, Numero(Caja.Sql("SELECT COUNT(1) FROM WMS_DOCUMENTOS WHERE DOCUMENTO_PADRE = " + pedido + " AND TIPO_DOCUMENTO = 'F'")));
        }

        #endregion

        #region Donation of the change (Alt+V)

        [Fact]
        public void ElVueltoDonadoQuedaEnElPagoConSuBeneficiario()
        {
            Caja.Cajero(id);
            string producto = Producto(1130m);
            // Beneficiaries from 720000000 up.
            long beneficiario = 720000000L + Math.Abs(Guid.NewGuid().GetHashCode()) % 100000000L;
            Caja.Sql("INSERT INTO TDA_BENEFICIARIOS_DONACION (BENEFICIARIO, NOMBRE, ACTIVO) VALUES (" + beneficiario + ", 'Hogar " + id + "', 'S')");
            CApp.bll = new Parametros("MODV", "X");

            decimal pedido = Cobrando(producto, f =>
            {
                Caja.Tecla(f, Keys.F3);
                // The cash control sits inside the payment screen's panelControl3.
                ctlCash efectivo = Caja.Field<DevExpress.XtraEditors.PanelControl>(f, "panelControl3").Controls.OfType<ctlCash>().Single();
                // Invokes the private KeyDown handler with a TextEdit holding 2000 and the Return
                // key, as if 2000 in cash had been typed and confirmed.
                typeof(ctlCash).GetMethod("txtMonto_KeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(efectivo, new object[] { new DevExpress.XtraEditors.TextEdit { EditValue = 2000m }, new KeyEventArgs(Keys.Return) });
                // Alt+V donates the change; the donation dialog that opens is answered by the Paso
                // step.
                Caja.Tecla(f, Keys.Alt | Keys.V);
                Caja.Tecla(f, Keys.F12);
            }, null, Paso<dlgDonaciones>(d =>
            {
                // Chooses this test's beneficiary by its number.
                Caja.Field<DevExpress.XtraEditors.LookUpEdit>(d, "lueBeneficiario").EditValue = (decimal)beneficiario;
                Caja.Tecla(d, Keys.F12);
            }));

            Assert.Empty(vistos);
            // 2000 paid in cash against 1130 gives 870 of change, recorded on the cash payment
            // (type 3) together with its beneficiary.
            Assert.Equal(beneficiario + " 870.00", Caja.Sql("SELECT CONCAT(ROUND(P.BENEFICIARIO_DONACION), ' ', ROUND(P.DONADO, 2)) FROM WMS_DOCUMENTOS F, DOC_ABONO_DOCUMENTOS A, WMS_PAGO_DOCUMENTOS P WHERE F.DOCUMENTO_PADRE = " + pedido +
                " AND F.TIPO_DOCUMENTO = 'F' AND A.DOCUMENTO = F.DOCUMENTO AND P.DOCUMENTO = A.RECIBO AND P.TIPO_PAGO = 3"));
        }

        #endregion

        #region The points card's category (FrmCambCatTarj)

        [Fact]
        public void UnaFacturaQueLlevaLaTarjetaALaCategoriaSiguientePideLaTarjetaNueva()
        {
            Caja.Cajero(id);
            string producto = Producto(5650m);
            string plata = "P" + id, oro = "O" + id, tarjeta = "T" + id;
            Caja.Sql("INSERT INTO PTS_CATEGORIAS (CATEGORIA, DESCRIPCION) VALUES ('" + plata + "', 'Plata " + id + "'), ('" + oro + "', 'Oro " + id + "')");
            // Silver starts at 0 and gold at 10000, ordered 1 then 2.
            Caja.Sql("INSERT INTO PTS_CATEGORIAS_MONTO (CATEGORIA, ORDEN, MONTO_MINIMO) VALUES ('" + plata + "', 1, 0), ('" + oro + "', 2, 10000)");
            Caja.Sql("INSERT INTO PTS_TARJETAS (TARJETA, CATEGORIA, ESTADO) VALUES ('" + tarjeta + "', '" + plata + "', 'A')");
            long anterior = 730000000L + Math.Abs(Guid.NewGuid().GetHashCode()) % 100000000L;
            // An earlier 6000 invoice on the card: with this 5650 sale the card reaches 11650,
            // past gold's 10000.
            Caja.Sql("INSERT INTO WMS_DOCUMENTOS (DOCUMENTO, TIPO_DOCUMENTO, SITUACION, TOTAL, TARJETA1, FECHA_EMISION) VALUES (" + anterior + ", 'F', 3, 6000, '" + tarjeta + "', SYSDATE)");
            string mensaje = null;
            // The points host on port 8090 knows the card's holder.
            MisPuntos.MisPuntosHost puntos = new MisPuntos.MisPuntosHost(8090);
            puntos.Agregar(new MisPuntos.MisPuntosHost.Tarjetahabiente { Tarjeta = tarjeta, Cedula = "1" + id, Nombre = "ANA", Apellido1 = "MORA", Email = "ana@correo.com", Acumulados = 0 });
            puntos.Start();
            try
            {
                Cobrando(producto, f =>
                {
                    // The card is put on the order before paying.
                    f.DsPedido.WMS_DOCUMENTOS[0].TARJETA1 = tarjeta;
                    Caja.Tecla(f, Keys.F3);
                    ctlCash efectivo = Caja.Field<DevExpress.XtraEditors.PanelControl>(f, "panelControl3").Controls.OfType<ctlCash>().Single();
                    typeof(ctlCash).GetMethod("txtMonto_KeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(efectivo, new object[] { new DevExpress.XtraEditors.TextEdit { EditValue = 5650m }, new KeyEventArgs(Keys.Return) });
                    Caja.Tecla(f, Keys.F12);
                }, null, Paso<RallaTor.Tienda.MainForms.Forms.MisPuntos.FrmCambCatTarj>(c =>
                {
                    // The category-change form is read, then answered with a new card number.
                    mensaje = Caja.Field<Label>(c, "lblMensaje").Text;
                    Caja.Field<DevExpress.XtraEditors.TextEdit>(c, "txtTarjetaNueva").EditValue = "N" + id;
                    Caja.Tecla(c, Keys.F12);
                }));

                Assert.Equal(new string[0], vistos);
                Assert.Equal("El cliente pasó a la categoría Oro " + id + ". Entréguele la tarjeta de su nueva categoría.", mensaje);
                // The old card moves to gold, is marked R and names the new card as its
                // replacement.
                Assert.Equal(oro + " R N" + id, Caja.Sql("SELECT CONCAT(CATEGORIA, ' ', ESTADO, ' ', REEMPLAZADA_POR) FROM PTS_TARJETAS WHERE TARJETA = '" + tarjeta + "'"));
            }
            finally
            {
                puntos.Stop();
                // Only the thresholds are removed; the categories and the card remain.
                Caja.Sql("DELETE FROM PTS_CATEGORIAS_MONTO WHERE CATEGORIA IN ('" + plata + "', '" + oro + "')");
            }
        }

        #endregion

        #region Raffle coupons

        [Fact]
        public void UnaFacturaGanadoraDeLaRifaRecibeSuVale()
        {
            Caja.Cajero(id);
            string producto = Producto(950000m);
            long rifa = 740000000L + Math.Abs(Guid.NewGuid().GetHashCode()) % 100000000L;
            // Active from yesterday to tomorrow, with a 900000 minimum and a 2500 voucher; the
            // 950000 product clears the minimum.
            Caja.Sql("INSERT INTO TDA_RIFAS (RIFA, DESCRIPCION, FECHA_INICIO, FECHA_FIN, MONTO_MINIMO, CADA, MONTO_VALE, ESTADO) VALUES (" + rifa + ", 'Rifa " + id + "', ADDDATE(CURDATE(), -1), ADDDATE(CURDATE(), 1), 900000, 1, 2500, 'A')");
            try
            {
                decimal pedido = Cobrando(producto, f =>
                {
                    Caja.Tecla(f, Keys.F3);
                    ctlCash efectivo = Caja.Field<DevExpress.XtraEditors.PanelControl>(f, "panelControl3").Controls.OfType<ctlCash>().Single();
                    typeof(ctlCash).GetMethod("txtMonto_KeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(efectivo, new object[] { new DevExpress.XtraEditors.TextEdit { EditValue = 950000m }, new KeyEventArgs(Keys.Return) });
                    Caja.Tecla(f, Keys.F12);
                }, null);

                Assert.Equal(new[] { "FELICIDADES ESTA COMPRA ES GANADORA" }, vistos);
                object factura = Caja.Sql("SELECT DOCUMENTO FROM WMS_DOCUMENTOS WHERE DOCUMENTO_PADRE = " + pedido + " AND TIPO_DOCUMENTO = 'F'");
                // Both the winner row and the voucher are in state E.
                Assert.Equal(rifa + " E", Caja.Sql("SELECT CONCAT(RIFA, ' ', ESTADO) FROM TDA_RIFAS_GANADORES WHERE DOCUMENTO = " + factura));
                Assert.Equal("2500.00 E", Caja.Sql("SELECT CONCAT(ROUND(V.MONTO, 2), ' ', V.ESTADO) FROM DOC_VALES V, TDA_RIFAS_GANADORES G WHERE G.DOCUMENTO = " + factura + " AND V.VALE = G.VALE"));
            }
            finally
            {
                // Deactivated even on failure, so this raffle cannot make later invoices win.
                Caja.Sql("UPDATE TDA_RIFAS SET ESTADO = 'I' WHERE RIFA = " + rifa);
            }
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
            // Balance 20000; the 5650 charge leaves 14350.
            Zunify.ZunifyHost zunify = new Zunify.ZunifyHost("http://127.0.0.1:8093/zunify/", "comercio", "llave", 20000m);
            zunify.Start();
            object[] pago = null;
            try
            {
                // despues captures the single payment row once frmZunify has closed; the frmZunify
                // step does nothing, which keeps Cobrando from closing or recording that form.
                decimal pedido = Cobrando(producto, f => CobrarConZunify(f, 5650m),
                    f => pago = f.DsRecibo.WMS_PAGO_DOCUMENTOS.Cast<DataRow>().Select(r => new object[] { r["TIPO_PAGO"], r["VALOR"], r["AUTORIZACION"] }).SingleOrDefault(),
                    Paso<RallaTor.Tienda.MainForms.Forms.Zunify.frmZunify>(z => { }));

                // Exactly one charge reached the host.
                Zunify.ZunifyHost.Cobro cobro = zunify.ObtenerCobros().Single();
                Assert.Equal(new string[0], vistos);
                // The charge names the order as its document.
                Assert.Equal(new object[] { "APROBADO", 5650m, pedido.ToString() }, new object[] { cobro.Estado, cobro.Monto, cobro.Documento });
                Assert.Equal(14350m, zunify.Saldo);
                // Numeric columns come back as decimal, hence 40m.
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
            // Balance 3000, short of the 5650 price.
            Zunify.ZunifyHost zunify = new Zunify.ZunifyHost("http://127.0.0.1:8093/zunify/", "comercio", "llave", 3000m);
            zunify.Start();
            int pagos = -1;
            try
            {
                // despues counts the payment rows left after the refusal.
                Cobrando(producto, f => CobrarConZunify(f, 5650m), f => pagos = f.DsRecibo.WMS_PAGO_DOCUMENTOS.Count,
                    Paso<RallaTor.Tienda.MainForms.Forms.Zunify.frmZunify>(z => { }));

                Assert.Equal(new[] { "El cliente no tiene saldo suficiente en Zunify" }, vistos);
                Assert.Equal("RECHAZADO", zunify.ObtenerCobros().Single().Estado);
                // A rejected charge leaves the balance as it was.
                Assert.Equal(3000m, zunify.Saldo);
                Assert.Equal(0, pagos);
            }
            finally { zunify.Stop(); }
        }

        #endregion
    }
}
