/*
 * Drives billing's customer and document keys on frmMainPOS from start to end. Each test inserts
 * its own rows, opens the billing screen through EnCaja, presses keys, and answers every modal
 * dialog from a queue of typed steps built by Respuestas. Steps that click or call a handler go
 * through Luego, which posts the action with BeginInvoke, so a dialog the action opens is answered
 * by the next step instead of blocking this one; ocupados stops a dialog from being answered again
 * while its posted action is pending. Message boxes that no step expects are recorded in mensajes
 * and accepted, and unmatched dialogs are recorded and closed, so the exact checks on mensajes
 * also catch stray dialogs. Row keys come from Nuevo, from a random block per instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RallaTor.GUI;
using RallaTor.GUI.Dialogs.MessageBoxes;
using RallaTor.Tienda.MainForms;
using RallaTor.Tienda.MainForms.Forms;
using Tests.SolveRo;
using Xunit;

namespace Tests.Tienda
{
    /// <summary>
    /// Billing's customer and document jobs from frmMainPOS's keys, on an order of products each test makes
    /// and scans: the customer and document data (F3), a customer registered (Alt+F9), the frequent-customer
    /// card (Alt+F), the gift certificate (F9) and gift receipt (Alt+F4), warranties applied (Alt+G) and
    /// looked up (Alt+B), company cash (Alt+F8, Alt+F12), donations (Alt+O), associations (Alt+A) and the
    /// PelroTra customer (Alt+W). The dialogs are answered as a cashier does, one step each.
    /// </summary>
    [Collection("CApp")]
    public class ClienteTests : IDisposable
    {
        /// <summary>
        /// Eight upper-case hex characters. The SQL checks expect the cashier's user as 'L'
        /// followed by this id.
        /// </summary>
        private readonly string id = Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
        /// <summary>
        /// A new temp folder, ending in a slash, that Dispose deletes with everything in it.
        /// </summary>
        private readonly string log = Path.Combine(Path.GetTempPath(), "cliente-" + Guid.NewGuid().ToString("N")) + "/";
        /// <summary>
        /// Holds message texts, plus the 'error:' entries of Luego and Respuestas and the 'sin
        /// respuesta:' entries of unmatched dialogs. Tests compare it in full and in order.
        /// </summary>
        private readonly List<string> mensajes = new List<string>();

        /// <summary>
        /// xUnit runs this once per test, so every test has its own id, folder and key block.
        /// </summary>
        public ClienteTests()
        {
            Caja.Preparar(log);
            Caja.Cajero(id);
        }

        public void Dispose()
        {
            Directory.Delete(log, true);
        }

        /// <summary>The billing screen of the test's cashier, closed after the call whatever it does.</summary>
        private T EnCaja<T>(Func<frmMainPOS, T> llamada)
        {
            frmMainPOS pos = Caja.Facturacion(id);
            try
            {
                return llamada(pos);
            }
            finally
            {
                // Runs even when the call or an assertion inside it throws, so an exception still
                // leaves through the same closing step.
                Caja.Cerrar();
            }
        }

        /// <summary>The keys of the rows a test makes: a block of a thousand of its own, drawn at random.</summary>
        private long ultimo = 1000000000L + (BitConverter.ToUInt32(Guid.NewGuid().ToByteArray(), 0) % 1000000) * 1000L;

        /// <summary>
        /// Pre-increments, so the first key is one above the block start. A GUID word of 123456
        /// gives a start of 1000000000 + 123456000 = 1123456000, and keys 1123456001, 1123456002
        /// and so on. Up to 999 keys stay inside the block.
        /// </summary>
        private long Nuevo()
        {
            return ++ultimo;
        }

        /// <summary>A product of its own code, at the price (tax included) and tax rate given.</summary>
        private string Producto(decimal precio, decimal impuesto)
        {
            long sku = Nuevo();
            // P, the id, then the key's last three digits without padding: key 1123456007 gives P
            // followed by the id and 7. Codes stay distinct only while a test draws fewer than a
            // thousand keys.
            string codigo = "P" + id + sku % 1000;
            Caja.Sql("INSERT INTO WMS_SKUS (SKU, SKU_ALTERNO, DESCRIPCION, PRECIO, PORC_IMPUESTO, ESTADO) VALUES (" + sku + ", '" + codigo + "', 'Producto " + id + "', " + precio + ", " + impuesto + ", 'A')");
            return codigo;
        }

        /// <summary>The code scanned into the order's SKU entry (Enter).</summary>
        private static void Escanear(frmMainPOS pos, string codigo)
        {
            pos.pos.ctlAddSkus1.txtSku.Text = codigo;
            // Sets the text, then calls the key-press handler directly with character 13, the
            // Enter that ends a scan.
            pos.pos.ctlAddSkus1.txtSku_KeyPress(null, new KeyPressEventArgs((char)13));
        }

        private static T Campo<T>(object form, string name)
        {
            return Caja.Field<T>(form, name);
        }

        /// <summary>The dialogs with a handler of theirs still to run or running: they are not answered again meanwhile.</summary>
        private readonly HashSet<Form> ocupados = new HashSet<Form>();

        /// <summary>
        /// Runs an action of the dialog later, on the UI loop, so that a dialog or message it opens gets its own answer;
        /// until it returns, the dialog is not answered again.
        /// </summary>
        private void Luego(Form form, Action accion)
        {
            // Added before posting and removed in the finally even when the action throws, so the
            // dialog is skipped only while its action is pending.
            ocupados.Add(form);
            // BeginInvoke returns at once, so the step ends and the UI loop can show and answer a
            // modal dialog that the action opens before the action itself returns.
            form.BeginInvoke((Action)(() =>
            {
                try { accion(); }
                catch (Exception ex) { mensajes.Add("error: " + ex); }
                finally { ocupados.Remove(form); }
            }));
        }

        /// <summary>Calls a handler of the dialog later (Luego).</summary>
        private void Despues(Form form, string handler, object sender, EventArgs e)
        {
            // The handler is looked up by name among public and non-public instance methods. If
            // the name is not found, m is null and the Invoke inside Luego throws, which is
            // recorded as an error.
            MethodInfo m = form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);
            Luego(form, () => m.Invoke(form, new object[] { sender, e }));
        }

        /// <summary>
        /// Answers each dialog on top with the step given for its type (once per step, in order); message boxes
        /// are noted and accepted; a dialog with no step left is noted and closed.
        /// </summary>
        private Action<Form> Respuestas(params (Type tipo, Action<Form> paso)[] pasos)
        {
            // Built once for each Respuestas call and shared by every call of the returned
            // handler, so steps are used up across all dialogs of one run.
            Queue<(Type tipo, Action<Form> paso)> cola = new Queue<(Type, Action<Form>)>(pasos);
            return f =>
            {
                // The billing screen and its order tab are open forms too: only a dialog shown modally is answered.
                if (!f.Modal || ocupados.Contains(f))
                    return;
                dlgMessageBox box = f as dlgMessageBox;
                // A message box is accepted automatically unless the next step is itself for a
                // message box, as Mensaje makes it; in that case it falls through to the queue.
                if (box != null && !(cola.Count > 0 && cola.Peek().tipo == typeof(dlgMessageBox)))
                {
                    mensajes.Add(box.Message.Text);
                    box.btnAceptar.PerformClick();
                    return;
                }
                // The match is on the exact type and only at the head of the queue. A dialog of
                // another type is never matched to a later step, and a base-type step never
                // matches a derived dialog.
                if (cola.Count > 0 && cola.Peek().tipo == f.GetType())
                {
                    // The step is dequeued before it runs, so a step that throws still counts as
                    // used.
                    try { cola.Dequeue().paso(f); }
                    catch (Exception ex) { mensajes.Add("error: " + ex); }
                    return;
                }
                // A modal dialog with no step left for it is named in mensajes and closed, which
                // makes exact checks on mensajes fail.
                mensajes.Add("sin respuesta: " + f.GetType().Name);
                f.Close();
            };
        }

        [Fact]
        public void UnClienteElegidoQuedaEnElPedidoConSuVendedorYSusDatosEnSuFicha()
        {
            string codigo = Producto(113m, 13m);
            long socio = Nuevo();
            // One key serves as the customer, the suffix of its NIT, its channel classification
            // and its region, so the final check expects the same number three times.
            Caja.Sql("INSERT INTO WMS_SOCIOS (SOCIO, NIT, NOMBRE, TELEFONOS, CLIENTE) VALUES (" + socio + ", 'N" + socio + "', 'CLIENTE " + id + "', '2222', 'S')");
            Caja.Sql("INSERT INTO WMS_CLASIFICACIONES (NIVEL, CLASIFICACION, DESCRIPCION) VALUES (1, " + socio + ", 'CANAL " + id + "')");
            Caja.Sql("INSERT INTO WMS_REGIONES_GEOGRAFICAS (REGION, DESCRIPCION) VALUES (" + socio + ", 'REGION " + id + "')");
            // A state code of its own, so lueEstado's list can be searched for it.
            Caja.Sql("INSERT INTO CG_REF_CODES (RV_DOMAIN, RV_LOW_VALUE, RV_MEANING) VALUES ('ESTADOS', 'E" + id + "', 'ESTADO " + id + "')");
            string listas = null;

            // Ui.Run returns what the callback returns, here the order number, which the SQL
            // checks use.
            decimal documento = Ui.Run(() => EnCaja(pos =>
            {
                Escanear(pos, codigo);
                Caja.Tecla(pos, Keys.F3);
                return pos.Order;
            }), Respuestas(
                // Enter on an empty identification opens the customer finder.
                (typeof(FrmDatosProducto), f => Despues(f, "nitButtonEdit_KeyDown", Campo<Control>(f, "nitButtonEdit"), new KeyEventArgs(Keys.Return))),
                (typeof(RallaTor.Tienda.MainForms.Finders.frmFindCustomer), f =>
                {
                    // Typed in lower case while the stored name is upper case, so the test relies
                    // on the finder matching regardless of case.
                    Campo<Control>(f, "txtBuscar").Text = "cliente " + id;
                    Clic(f, "btnBuscar");
                }),
                (typeof(RallaTor.Tienda.MainForms.Finders.frmFindCustomer), f => Clic(f, "btnAceptar")),
                (typeof(FrmDatosProducto), f => Despues(f, "repRegion_ButtonClick", null, null)),
                (typeof(RallaTor.Tienda.MainForms.Finders.frmRegionGeografica), f =>
                {
                    Campo<Control>(f, "txtBuscar").Text = "region " + id;
                    Clic(f, "btnBuscar");
                }),
                (typeof(RallaTor.Tienda.MainForms.Finders.frmRegionGeografica), f => Clic(f, "btnAceptar")),
                (typeof(FrmDatosProducto), f =>
                {
                    // Checked on the data dialog's third turn, after both finders have closed and
                    // filled in their fields.
                    Assert.Equal("REGION " + id, Campo<Control>(f, "descRegionTextEdit").Text);
                    DevExpress.XtraEditors.LookUpEdit vendedor = Campo<DevExpress.XtraEditors.LookUpEdit>(f, "vendedorLookUpEdit");
                    DevExpress.XtraEditors.LookUpEdit canal = Campo<DevExpress.XtraEditors.LookUpEdit>(f, "lueClas1");
                    // Builds vendor|channel|state from each look-up's data source. If a key is
                    // missing, Buscar gives null, which leaves that part empty.
                    listas = Buscar(vendedor, "USUARIO", "L" + id, "NOMBRE") + "|" + Buscar(canal, "CLASIFICACION", socio, "DESCRIPCION")
                        + "|" + Buscar(Campo<DevExpress.XtraEditors.LookUpEdit>(f, "lueEstado"), "ESTADO", "E" + id, "DESCRIPCION");
                    Assert.Equal("CLIENTE " + id, Campo<Control>(f, "clienteButtonEdit").Text);
                    vendedor.EditValue = "L" + id;
                    canal.EditValue = (decimal)socio;
                    Campo<Control>(f, "telefonoTextEdit").Text = "8888";
                    Clic(f, "btnAceptar");
                })));

            Assert.Empty(mensajes);
            // Cajero is the name that the cashier's user shows in the vendor list.
            Assert.Equal("Cajero|CANAL " + id + "|ESTADO " + id, listas);
            // The order keeps the chosen customer and, as USUARIO1, the cashier chosen as vendor.
            Assert.Equal(socio + "|L" + id, Caja.Sql("SELECT CONCAT(SOCIO, '|', USUARIO1) FROM WMS_DOCUMENTOS WHERE DOCUMENTO = " + documento));
            // The customer's record takes the new phone, and region and channel both equal the
            // shared key.
            Assert.Equal("8888|" + socio + "|" + socio, Caja.Sql("SELECT CONCAT(TELEFONOS, '|', CAST(REGION1 AS DECIMAL(18)), '|', CAST(CLAS1 AS DECIMAL(18))) FROM WMS_SOCIOS WHERE SOCIO = " + socio));
        }

        /// <summary>A message box's answer: the message is noted, and the button given clicked.</summary>
        private (Type, Action<Form>) Mensaje(bool aceptar)
        {
            // Because the step's type is dlgMessageBox, putting it at the head of the queue stops
            // Respuestas from accepting that box by itself.
            return (typeof(dlgMessageBox), f =>
            {
                dlgMessageBox box = (dlgMessageBox)f;
                mensajes.Add(box.Message.Text);
                (aceptar ? box.btnAceptar : box.btnCancelar).PerformClick();
            });
        }

        /// <summary>Clicks a button of the dialog later (Luego), as the cashier does.</summary>
        private void Clic(Form f, string boton)
        {
            // The button is read at once, on the step's pass; only the click is posted.
            DevExpress.XtraEditors.SimpleButton b = Campo<DevExpress.XtraEditors.SimpleButton>(f, boton);
            Luego(f, () => b.PerformClick());
        }

        [Fact]
        public void UnaIdentificacionDesconocidaPideCrearElClienteYSinEsoNoHayCliente()
        {
            string codigo = Producto(50m, 0m);
            string nit = "X" + Nuevo();

            decimal documento = Ui.Run(() => EnCaja(pos =>
            {
                Escanear(pos, codigo);
                Caja.Tecla(pos, Keys.F3);
                // Two rounds of the data dialog. The first answers No, accepts without a customer
                // and then cancels; the second answers Yes and creates the customer.
                Caja.Tecla(pos, Keys.F3);
                return pos.Order;
            }), Respuestas(
                // No: the data stays empty, and there is no customer to accept.
                (typeof(FrmDatosProducto), f =>
                {
                    // A new identification that matches no customer, so Enter asks whether to
                    // create one.
                    Campo<Control>(f, "nitButtonEdit").Text = nit;
                    Despues(f, "nitButtonEdit_KeyDown", Campo<Control>(f, "nitButtonEdit"), new KeyEventArgs(Keys.Return));
                }),
                Mensaje(false),
                (typeof(FrmDatosProducto), f => Clic(f, "btnAceptar")),
                Mensaje(true),
                (typeof(FrmDatosProducto), f => Clic(f, "btnCancelar")),
                // Yes: a new customer with that identification and the name typed.
                (typeof(FrmDatosProducto), f =>
                {
                    Campo<Control>(f, "nitButtonEdit").Text = nit;
                    Despues(f, "nitButtonEdit_KeyDown", Campo<Control>(f, "nitButtonEdit"), new KeyEventArgs(Keys.Return));
                }),
                Mensaje(true),
                (typeof(FrmDatosProducto), f =>
                {
                    Campo<Control>(f, "clienteButtonEdit").Focus();
                    // The customer field is focused before the on-screen keyboard opens; the name
                    // typed there is what the final query finds.
                    Clic(f, "btnTeclado");
                }),
                (typeof(RallaTor.Utils.FrmKeyboard), f =>
                {
                    ((RallaTor.Utils.FrmKeyboard)f).Texto.Text = "NUEVO " + id;
                    Clic(f, "btnAceptar");
                }),
                (typeof(FrmDatosProducto), f => Clic(f, "btnAceptar"))));

            // In order: the question of the first round, the refusal to accept without a customer,
            // and the question of the second round.
            Assert.Equal(new[] { "Cliente no existe. ¿Desea crearlo?", "Ingrese un cliente", "Cliente no existe. ¿Desea crearlo?" }, mensajes);
            Assert.Equal("NUEVO " + id, Caja.Sql("SELECT S.NOMBRE FROM WMS_DOCUMENTOS D, WMS_SOCIOS S WHERE S.SOCIO = D.SOCIO AND S.NIT = '" + nit + "' AND D.DOCUMENTO = " + documento));
        }

        [Fact]
        public void UnClienteDeCreditoSinClienteDeHaciendaLoCreaYQuedaEnElPedido()
        {
            string codigo = Producto(50m, 0m);
            long socio = Nuevo();
            // A legal entity: a 10-digit id, of type 02.
            string nit = (3000000000L + socio % 1000000000L).ToString();
            Caja.Sql("INSERT INTO WMS_SOCIOS (SOCIO, NIT, NOMBRE, LIMITE_CREDITO, CLIENTE) VALUES (" + socio + ", '" + nit + "', 'CREDITO " + id + "', 1000, 'S')");

            decimal documento = Ui.Run(() => EnCaja(pos =>
            {
                Escanear(pos, codigo);
                Caja.Tecla(pos, Keys.F3);
                return pos.Order;
            }), Respuestas(
                (typeof(FrmDatosProducto), f =>
                {
                    Campo<Control>(f, "nitButtonEdit").Text = nit;
                    Despues(f, "nitButtonEdit_KeyDown", Campo<Control>(f, "nitButtonEdit"), new KeyEventArgs(Keys.Return));
                }),
                (typeof(FrmDatosProducto), f => Clic(f, "btnAceptar")),
                (typeof(RallaTor.Tienda.MainForms.Forms.FacturaElect.FrmClienteFE), f =>
                {
                    Assert.Equal(nit, Campo<Control>(f, "txtIdentificacion").Text);
                    Campo<Control>(f, "txtNombre").Text = "Credito " + id;
                    Campo<Control>(f, "txtCorreo").Text = "sin correo";
                    Clic(f, "btnAceptar");
                }),
                (typeof(RallaTor.Tienda.MainForms.Forms.FacturaElect.FrmClienteFE), f =>
                {
                    Campo<Control>(f, "txtCorreo").Text = "credito@example.com";
                    Clic(f, "btnAceptar");
                })));

            Assert.Equal(new[] { "Por favor cree el cliente para Hacienda", "Digite un correo electrónico válido" }, mensajes);
            // DIRECCION2 on the order holds the identification typed.
            Assert.Equal(socio + "|" + nit, Caja.Sql("SELECT CONCAT(SOCIO, '|', DIRECCION2) FROM WMS_DOCUMENTOS WHERE DOCUMENTO = " + documento));
            // The name was typed as 'Credito' and is read back in upper case, with type 02 as the
            // existing comment above gives for this id.
            Assert.Equal("CREDITO " + id + "|" + socio + "|02", Caja.Sql("SELECT CONCAT(NOMBRE, '|', SOCIO, '|', TIPO_IDENTIFICACION) FROM FE_CLIENTES WHERE IDENTIFICACION = '" + nit + "'"));
        }

        [Fact]
        public void AltF9RegistraUnClienteYLoPideCompleto()
        {
            string nit = "R" + Nuevo();

            Ui.Run(() => EnCaja(pos =>
            {
                Caja.Tecla(pos, Keys.Alt | Keys.F9);
                return 0;
            }), Respuestas(
                (typeof(FrmRegCliente), f =>
                {
                    Campo<Control>(f, "txtIdentificacion").Text = nit;
                    // Saving with only the identification is refused with the first message, and
                    // the dialog stays for the next step.
                    Clic(f, "btnGuardar");
                }),
                (typeof(FrmRegCliente), f =>
                {
                    Campo<Control>(f, "txtNombre").Text = "REGISTRADO " + id;
                    Campo<Control>(f, "txtTelefono").Text = "7777";
                    Clic(f, "btnGuardar");
                })));

            // The new customer's key is read back from the database so the expected message can
            // include it.
            decimal socio = Convert.ToDecimal(Caja.Sql("SELECT SOCIO FROM WMS_SOCIOS WHERE NIT = '" + nit + "'"));
            Assert.Equal(new[] { "Ingrese la identificación y el nombre del cliente", "Cliente " + socio + " registrado" }, mensajes);
            // CREADO_POR is the cashier's user.
            Assert.Equal("REGISTRADO " + id + "|7777|L" + id, Caja.Sql("SELECT CONCAT(NOMBRE, '|', TELEFONOS, '|', CREADO_POR) FROM WMS_SOCIOS WHERE SOCIO = " + socio));
        }

        [Fact]
        public void AltFPoneLaTarjetaDeClienteFrecuenteEnElPedido()
        {
            string codigo = Producto(50m, 0m);
            string tarjeta = Nuevo().ToString();

            decimal documento = Ui.Run(() => EnCaja(pos =>
            {
                Escanear(pos, codigo);
                Caja.Tecla(pos, Keys.Alt | Keys.F);
                decimal d = pos.Order;
                // Checked on the screen's dataset before the order is read back from the database.
                Assert.Equal(tarjeta, pos.DsPedido.WMS_DOCUMENTOS[0].TARJETA1);
                return d;
            }), Respuestas(
                (typeof(RallaTor.Tienda.MainForms.Forms.MisPuntos.frmTarjCli), f =>
                {
                    // A card number that is not numeric is refused, and the dialog stays for the
                    // second step.
                    Campo<Control>(f, "txtTarjeta").Text = "abc";
                    Clic(f, "btnAceptar");
                }),
                (typeof(RallaTor.Tienda.MainForms.Forms.MisPuntos.frmTarjCli), f =>
                {
                    Campo<Control>(f, "txtTarjeta").Text = tarjeta;
                    Clic(f, "btnAceptar");
                })));

            Assert.Equal(new[] { "Ingrese el número de la tarjeta" }, mensajes);
            Assert.Equal(tarjeta, Caja.Sql("SELECT TARJETA1 FROM WMS_DOCUMENTOS WHERE DOCUMENTO = " + documento));
        }

        [Fact]
        public void F9EmiteUnaTarjetaDeRegaloComoLineaDelCertificadoPorSuMonto()
        {
            string codigo = Producto(50m, 0m);
            string tarjeta = "T" + Nuevo();

            var (lineas, regalo) = Ui.Run(() => EnCaja(pos =>
            {
                Escanear(pos, codigo);
                Caja.Tecla(pos, Keys.F9);
                // Each line as SKU|quantity|unit price plus tax, in line order.
                var l = pos.DsPedido.WMS_SKUS_X_DOCUMENTO.Rows.Cast<RallaTor.Model.PDV.DsPDV.WMS_SKUS_X_DOCUMENTORow>().OrderBy(r => r.LINEA).Select(r => r.SKU + "|" + r.CANTIDAD + "|" + (r.PRECIO_UNITARIO + r.IMPUESTO)).ToArray();
                // GiftCard is read from a field of the billing screen.
                string g = Campo<string>(pos, "GiftCard");
                return (l, g);
            }), Respuestas(
                (typeof(RallaTor.Tienda.MainForms.Forms.GiftCard.FrmOpciones), f =>
                {
                    // Aceptar keeps the dialog open until an option, an amount and a card are all
                    // given. The first try lacks an amount and the second a card, which gives the
                    // two messages checked.
                    Campo<DevExpress.XtraEditors.RadioGroup>(f, "rgOpcion").EditValue = "T";
                    Clic(f, "btnAceptar");
                }),
                (typeof(RallaTor.Tienda.MainForms.Forms.GiftCard.FrmOpciones), f =>
                {
                    Campo<DevExpress.XtraEditors.TextEdit>(f, "txtMonto").EditValue = 25000m;
                    Clic(f, "btnAceptar");
                }),
                (typeof(RallaTor.Tienda.MainForms.Forms.GiftCard.FrmOpciones), f =>
                {
                    Campo<Control>(f, "txtTarjeta").Text = tarjeta;
                    Clic(f, "btnAceptar");
                })));

            Assert.Equal(new[] { "El monto debe ser mayor a cero", "Ingrese el número de la tarjeta de regalo" }, mensajes);
            Assert.Equal(2, lineas.Length);
            // The decimals print with four places, so .0000 is removed; the second line carries
            // the 25000 certificate at quantity 1.
            Assert.Equal("900001|1|25000", lineas[1].Replace(".0000", ""));
            Assert.Equal(tarjeta, regalo);
        }

        [Fact]
        public void AltF4ImprimeLaConstanciaDeRegaloDeUnaFacturaSinPrecios()
        {
            long documento = Nuevo();
            // R followed by the id's first three characters, a series of its own for this invoice.
            string serie = "R" + id.Substring(0, 3);
            long sku = documento + 1;
            Caja.Sql("INSERT INTO WMS_SKUS (SKU, DESCRIPCION, PRECIO) VALUES (" + sku + ", 'Regalo " + id + "', 999)");
            Caja.Sql("INSERT INTO WMS_DOCUMENTOS (DOCUMENTO, SOCIO, TIPO_DOCUMENTO, SERIE, NO_DOCUMENTO, TOTAL, FECHA_EMISION) VALUES (" + documento + ", 1, 'F', '" + serie + "', '" + documento + "', 1998, SYSDATE)");
            // One line of two units at 999 with no tax, which makes the 1998 total above.
            Caja.Sql("INSERT INTO WMS_SKUS_X_DOCUMENTO (DOCUMENTO, LINEA, SKU, CANTIDAD, PRECIO_UNITARIO, IMPUESTO) VALUES (" + documento + ", 1, " + sku + ", 2, 999, 0)");
            // The print jobs taken now are passed to Impreso below, to compare with what this test
            // prints.
            string[] antes = Tests.Impresion.PdfPrinter.Jobs();
            int filas = -1;

            Ui.Run(() => EnCaja(pos =>
            {
                Caja.Tecla(pos, Keys.Alt | Keys.F4);
                return 0;
            }), Respuestas(
                (typeof(frmConstanciaRegalo), f =>
                {
                    Campo<Control>(f, "txtSerie").Text = serie;
                    // Invoice 0 of the series does not exist, so the first search gives the one
                    // message.
                    Campo<Control>(f, "txtFactura").Text = "0";
                    Clic(f, "btnBuscar");
                }),
                (typeof(frmConstanciaRegalo), f =>
                {
                    Campo<Control>(f, "txtFactura").Text = documento.ToString();
                    Clic(f, "btnBuscar");
                }),
                (typeof(frmConstanciaRegalo), f =>
                {
                    // One row in the grid, for the single line inserted.
                    filas = Campo<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gvLineas").RowCount;
                    Clic(f, "btnImprimir");
                }),
                (typeof(frmConstanciaRegalo), f => Clic(f, "btnCerrar"))));

            Assert.Equal(new[] { "La factura no existe" }, mensajes);
            Assert.Equal(1, filas);
            // The printed text carries quantity and description only, no prices, and today's date
            // as dd/MM/yyyy.
            Assert.Equal(new[] {
                "CONSTANCIA DE REGALO",
                "Factura: " + serie + "-" + documento,
                "Fecha: " + DateTime.Today.ToString("dd/MM/yyyy"),
                "Cant Descripcion",
                "2.00 Regalo " + id }, Tests.Impresion.PdfPrinter.Impreso(antes));
        }

        /// <summary>A product with its warranty (months) and a warranty of it issued on an invoice of a customer, due on the date given.</summary>
        private long Garantia(long sku, string serie, DateTime vence)
        {
            long garantia = Nuevo();
            // The due date is written as yyyy-MM-dd text.
            Caja.Sql("INSERT INTO WMS_GARANTIAS (GARANTIA, SKU, SERIE, VENCIMIENTO) VALUES (" + garantia + ", " + sku + ", '" + serie + "', '" + vence.ToString("yyyy-MM-dd") + "')");
            return garantia;
        }

        private long Sku(string codigo)
        {
            // Finds the key of a product made by Producto from its alternate code.
            return Convert.ToInt64(Caja.Sql("SELECT SKU FROM WMS_SKUS WHERE SKU_ALTERNO = '" + codigo + "'"));
        }

        [Fact]
        public void AltGAplicaALaLineaUnaGarantiaVigenteDeSuProducto()
        {
            string codigo = Producto(80m, 13m);
            string otro = Producto(90m, 13m);
            // A warranty of another product, one of this product due yesterday, and one due in six
            // months; each gives one of the detail texts checked.
            long otra = Garantia(Sku(otro), "S1" + id, DateTime.Today.AddMonths(6));
            long vencida = Garantia(Sku(codigo), "S2" + id, DateTime.Today.AddDays(-1));
            long vigente = Garantia(Sku(codigo), "S3" + id, DateTime.Today.AddMonths(6));
            System.Collections.Generic.List<string> detalles = new System.Collections.Generic.List<string>();

            decimal documento = Ui.Run(() => EnCaja(pos =>
            {
                Escanear(pos, codigo);
                Caja.Tecla(pos, Keys.Alt | Keys.G);
                return pos.Order;
            }), Respuestas(
                (typeof(frmAppGarantias), f =>
                {
                    // Nuevo adds a key with no warranty. The search is clicked directly, not
                    // through Clic, so its result can be read on this same pass.
                    foreach (long g in new[] { otra, vencida, Nuevo(), vigente })
                    {
                        Campo<Control>(f, "txtGarantia").Text = g.ToString();
                        Campo<DevExpress.XtraEditors.SimpleButton>(f, "btnBuscar").PerformClick();
                        string[] texto = Campo<Control>(f, "lblDetalle").Text.Split('\n');
                        // The last line of the detail text, marked when Aplicar is enabled; only
                        // the valid warranty should enable it.
                        detalles.Add(texto[texto.Length - 1] + (Campo<DevExpress.XtraEditors.SimpleButton>(f, "btnAplicar").Enabled ? " (aplicable)" : ""));
                    }
                    // After the loop the field still holds the valid warranty, which Aplicar puts
                    // on the order's first line.
                    Clic(f, "btnAplicar");
                })));

            Assert.Empty(mensajes);
            Assert.Equal(new[] { "La garantía no corresponde al producto de la línea", "La garantía está vencida", "La garantía no existe",
                "Vence: " + DateTime.Today.AddMonths(6).ToString("d") + " (aplicable)" }, detalles);
            Assert.Equal(vigente + "|" + DateTime.Today.AddMonths(6).ToString("yyyy-MM-dd"),
                Caja.Sql("SELECT CONCAT(SKU_GARANTIA, '|', DATE_FORMAT(VENCIMIENTO_GARANTIA, '%Y-%m-%d')) FROM WMS_SKUS_X_DOCUMENTO WHERE DOCUMENTO = " + documento + " AND LINEA = 1"));
        }

        [Fact]
        public void AltBBuscaLasGarantiasPorSerieYDiceCuandoNoHay()
        {
            string codigo = Producto(80m, 13m);
            long garantia = Garantia(Sku(codigo), "SB" + id, DateTime.Today.AddMonths(3));
            string[] vistas = null;

            Ui.Run(() => EnCaja(pos =>
            {
                Caja.Tecla(pos, Keys.Alt | Keys.B);
                return 0;
            }), Respuestas(
                (typeof(RallaTor.Tienda.MainForms.Finders.frmFindWarranty), f =>
                {
                    // The series is stored as SB plus the id but searched in lower case.
                    Campo<Control>(f, "txtBuscar").Text = "sb" + id.ToLower();
                    Clic(f, "btnBuscar");
                }),
                (typeof(RallaTor.Tienda.MainForms.Finders.frmFindWarranty), f =>
                {
                    DevExpress.XtraGrid.Views.Grid.GridView vista = Campo<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gvGarantias");
                    // Each grid row as warranty|product description.
                    vistas = Enumerable.Range(0, vista.RowCount).Select(i => vista.GetRowCellValue(i, "GARANTIA") + "|" + vista.GetRowCellValue(i, "DESCRIPCION")).ToArray();
                    // A series that has no warranty gives the one message checked.
                    Campo<Control>(f, "txtBuscar").Text = "NO" + id;
                    Clic(f, "btnBuscar");
                }),
                (typeof(RallaTor.Tienda.MainForms.Finders.frmFindWarranty), f => Clic(f, "btnCerrar"))));

            Assert.Equal(new[] { garantia + "|Producto " + id }, vistas);
            Assert.Equal(new[] { "No se encontraron garantías" }, mensajes);
        }

        [Fact]
        public void AltF8RecibeElEfectivoEmpresaDelPedidoYAltF12LoConsulta()
        {
            string codigo = Producto(80m, 13m);
            string consulta = null;

            decimal documento = Ui.Run(() => EnCaja(pos =>
            {
                // Alt+F8 on an empty order gives the first message, which Mensaje(true) answers.
                Caja.Tecla(pos, Keys.Alt | Keys.F8);
                Escanear(pos, codigo);
                // With a product on the order the dialog opens; -5 is refused with the second
                // message, and 1500 is taken.
                Caja.Tecla(pos, Keys.Alt | Keys.F8);
                Caja.Tecla(pos, Keys.Alt | Keys.F12);
                return pos.Order;
            }), Respuestas(
                Mensaje(true),
                (typeof(RallaTor.Tienda.Dialogs.Discounts.dlgEfectivoEmpresa), f =>
                {
                    Campo<DevExpress.XtraEditors.TextEdit>(f, "txtMonto").EditValue = -5m;
                    Clic(f, "btnAceptar");
                }),
                (typeof(RallaTor.Tienda.Dialogs.Discounts.dlgEfectivoEmpresa), f =>
                {
                    Campo<DevExpress.XtraEditors.TextEdit>(f, "txtMonto").EditValue = 1500m;
                    Clic(f, "btnAceptar");
                }),
                (typeof(RallaTor.Tienda.Dialogs.Discounts.dlgConsultaEfectivoEmpresa), f =>
                {
                    consulta = Campo<Control>(f, "lblCaption").Text + ": " + Campo<Control>(f, "lblEfectivo").Text;
                    Clic(f, "btnAceptar");
                })));

            Assert.Equal(new[] { "No se ha ingresado ningún producto al pedido", "Ingrese un monto válido" }, mensajes);
            Assert.Equal(1500m, Caja.Sql("SELECT EFECTIVO_EMPRESA FROM WMS_DOCUMENTOS WHERE DOCUMENTO = " + documento));
            // The query dialog shows the amount with four decimals.
            Assert.Equal("Consulta de Efectivo Empresa: Cantidad de Efectivo Empresa: 1500.0000", consulta);
        }

        [Fact]
        public void AltOAgregaLaDonacionComoLineaPorSuMonto()
        {
            string codigo = Producto(80m, 13m);

            string[] lineas = Ui.Run(() => EnCaja(pos =>
            {
                Escanear(pos, codigo);
                Caja.Tecla(pos, Keys.Alt | Keys.O);
                string[] l = pos.DsPedido.WMS_SKUS_X_DOCUMENTO.Rows.Cast<RallaTor.Model.PDV.DsPDV.WMS_SKUS_X_DOCUMENTORow>().OrderBy(r => r.LINEA)
                    .Select(r => r.SKU + "|" + r.CANTIDAD.ToString("0") + "|" + (r.PRECIO_UNITARIO + r.IMPUESTO).ToString("0.00")).ToArray();
                // 80 + 2920 = 3000, the order total after the donation.
                Assert.Equal("3000.00", Convert.ToDecimal(pos.pos.ctlAddSkus1.Total).ToString("0.00"));
                return l;
            }), Respuestas(
                (typeof(FrmDonacion), f =>
                {
                    // 2.5 is refused with the one message checked, and the dialog stays for 2920.
                    Campo<DevExpress.XtraEditors.TextEdit>(f, "txtMonto").EditValue = 2.5m;
                    Clic(f, "btnAceptar");
                }),
                (typeof(FrmDonacion), f =>
                {
                    Campo<DevExpress.XtraEditors.TextEdit>(f, "txtMonto").EditValue = 2920m;
                    Clic(f, "btnAceptar");
                })));

            Assert.Equal(new[] { "Ingrese el monto de la donación" }, mensajes);
            // The product line at 80 and the donation line at 2920, each with quantity 1.
            Assert.Equal(new[] { Sku(codigo) + "|1|80.00", "900002|1|2920.00" }, lineas);
        }

        /// <summary>A customer of its own identification, and the steps of F3 that make it the order's customer.</summary>
        private long Cliente(string nombre, out (Type, Action<Form>)[] elegir)
        {
            long socio = Nuevo();
            // The steps built below type this NIT, press Enter to look the customer up, and
            // accept.
            string nit = "A" + socio;
            Caja.Sql("INSERT INTO WMS_SOCIOS (SOCIO, NIT, NOMBRE, CLIENTE) VALUES (" + socio + ", '" + nit + "', '" + nombre + " " + id + "', 'S')");
            elegir = new (Type, Action<Form>)[] {
                (typeof(FrmDatosProducto), f =>
                {
                    Campo<Control>(f, "nitButtonEdit").Text = nit;
                    Despues(f, "nitButtonEdit_KeyDown", Campo<Control>(f, "nitButtonEdit"), new KeyEventArgs(Keys.Return));
                }),
                (typeof(FrmDatosProducto), f => Clic(f, "btnAceptar")) };
            return socio;
        }

        /// <summary>An association of the customers given with its discounts: payment group and percentage.</summary>
        private void Asociacion(long[] socios, params (string grupo, decimal porcentaje)[] descuentos)
        {
            // One association row, one row for each member, and one discount row for each payment
            // group given.
            long asociacion = Nuevo();
            Caja.Sql("INSERT INTO TDA_ASOCIACIONES (ASOCIACION, NOMBRE) VALUES (" + asociacion + ", 'ASOCIACION " + id + "')");
            foreach (long socio in socios)
                Caja.Sql("INSERT INTO TDA_SOCIOS_X_ASOCIACION (ASOCIACION, SOCIO) VALUES (" + asociacion + ", " + socio + ")");
            foreach (var d in descuentos)
                Caja.Sql("INSERT INTO TDA_DESCUENTOS_ASOCIACION (ASOCIACION, GRUPO_PAGO, PORCENTAJE) VALUES (" + asociacion + ", '" + d.grupo + "', " + d.porcentaje + ")");
        }

        private static string Total(frmMainPOS pos)
        {
            // Formatted with two decimals so the tests can compare strings.
            return Convert.ToDecimal(pos.pos.ctlAddSkus1.Total).ToString("0.00");
        }

        [Fact]
        public void UnSocioDeAsociacionTomaElDescuentoDeSuGrupoDePagoHastaQueSeQuita()
        {
            string codigo = Producto(200m, 13m);
            long socio = Cliente("ASOCIADO", out var elegir);
            // Comercial takes 10% and Credomatic 5%; the test picks Comercial.
            Asociacion(new[] { socio }, ("Comercial", 10m), ("Credomatic", 5m));
            string marcado = null;

            var (documento, totales) = Ui.Run(() => EnCaja(pos =>
            {
                Escanear(pos, codigo);
                Caja.Tecla(pos, Keys.F3);
                string antes = Total(pos);
                // With an association member as customer, Alt+A asks for the payment group, and
                // Comercial makes 200 × 0.90 = 180.
                Caja.Tecla(pos, Keys.Alt | Keys.A);
                string con = Total(pos);
                marcado = Convert.ToString(Caja.Sql("SELECT CONCAT(GRUPO_PAGO, '|', CAST(DESCUENTO_ASOCIACION AS DECIMAL(8,2)), '|', USUARIO_ASOCIACION) FROM WMS_DOCUMENTOS WHERE DOCUMENTO = " + pos.Order));
                // Alt+W is refused while the association discount is active, which gives the one
                // message.
                Caja.Tecla(pos, Keys.Alt | Keys.W);
                // A second Alt+A removes the discount, and the total is 200 again.
                Caja.Tecla(pos, Keys.Alt | Keys.A);
                string sin = Total(pos);
                decimal d = pos.Order;
                return (d, new[] { antes, con, sin });
            }), Respuestas(elegir.Concat(new (Type, Action<Form>)[] {
                (typeof(FrmOpcGrupoPago), f => Clic(f, "btnComercial")) }).ToArray()));

            Assert.Equal(new[] { "No puedes asociar el cliente si se tiene activa la opción de asociaciones" }, mensajes);
            Assert.Equal(new[] { "200.00", "180.00", "200.00" }, totales);
            Assert.Equal("Comercial|10.00|L" + id, marcado);
            // A null result is mapped to DBNull, so both count as a cleared payment group.
            Assert.Equal(DBNull.Value, Caja.Sql("SELECT GRUPO_PAGO FROM WMS_DOCUMENTOS WHERE DOCUMENTO = " + documento) ?? DBNull.Value);
        }

        [Fact]
        public void SinAsociacionSePreguntaYElSocioElegidoDaSuDescuentoDeContado()
        {
            string codigo = Producto(200m, 13m);
            long socio = Cliente("MIEMBRO", out var elegir);
            Asociacion(new[] { socio }, ("Contado", 15m));
            string[] totales = null;

            decimal documento = Ui.Run(() => EnCaja(pos =>
            {
                Escanear(pos, codigo);
                // With no customer, Alt+A asks a question. No leads to the message answered by
                // Mensaje(true) and leaves the total at 200.
                Caja.Tecla(pos, Keys.Alt | Keys.A);
                string antes = Total(pos);
                // The second time, Sí opens the association finder. The member found gives the
                // Contado 15%: 200 × 0.85 = 170.
                Caja.Tecla(pos, Keys.Alt | Keys.A);
                totales = new[] { antes, Total(pos) };
                return pos.Order;
            }), Respuestas(
                (typeof(frmConsultasSiNo), f => Clic(f, "btnNo")),
                Mensaje(true),
                (typeof(frmConsultasSiNo), f => Clic(f, "btnSi")),
                (typeof(RallaTor.Tienda.MainForms.Finders.frmFindCustomerFEAssociation), f =>
                {
                    Campo<Control>(f, "txtBuscar").Text = "miembro " + id;
                    Clic(f, "btnBuscar");
                }),
                (typeof(RallaTor.Tienda.MainForms.Finders.frmFindCustomerFEAssociation), f => Clic(f, "btnAceptar"))));

            Assert.Equal(new[] { "Al socio del pedido no se le pueden aplicar descuentos" }, mensajes);
            Assert.Equal(new[] { "200.00", "170.00" }, totales);
            Assert.Equal("Contado|15.00", Caja.Sql("SELECT CONCAT(GRUPO_PAGO, '|', CAST(DESCUENTO_ASOCIACION AS DECIMAL(8,2))) FROM WMS_DOCUMENTOS WHERE DOCUMENTO = " + documento));
        }

        [Fact]
        public void AltWPoneAPelroTraComoClienteDelPedidoYLoQuitaDevolviendoElCliente()
        {
            string codigo = Producto(50m, 0m);
            long socio = Cliente("DUENO", out var elegir);
            decimal[] clientes = null;

            Ui.Run(() => EnCaja(pos =>
            {
                // Pressed on an empty order, Alt+W is refused.
                Caja.Tecla(pos, Keys.Alt | Keys.W);
                Escanear(pos, codigo);
                Caja.Tecla(pos, Keys.F3);
                Func<decimal> enBase = () => Convert.ToDecimal(Caja.Sql("SELECT SOCIO FROM WMS_DOCUMENTOS WHERE DOCUMENTO = " + pos.Order));
                // With the chosen customer in place, Alt+W moves the order to a fixed customer
                // number, both in the database and on the screen.
                Caja.Tecla(pos, Keys.Alt | Keys.W);
                decimal pelrotra = enBase();
                decimal enPantalla = pos.DsPedido.WMS_DOCUMENTOS[0].SOCIO;
                // Pressed again, it puts the chosen customer back in both places.
                Caja.Tecla(pos, Keys.Alt | Keys.W);
                clientes = new[] { pelrotra, enPantalla, enBase(), pos.DsPedido.WMS_DOCUMENTOS[0].SOCIO };
                return 0;
            }), Respuestas(elegir));

            Assert.Equal(new[] { "No puedes asociar el cliente si no tienes productos", "No ha ingresado ningún producto al pedido" }, mensajes);
            Assert.Equal(new[] { 900003m, 900003m, socio, socio }, clientes);
        }

        /// <summary>The text shown for a value in a look-up's list (its DataSource), or null when the list lacks it.</summary>
        private static string Buscar(DevExpress.XtraEditors.LookUpEdit lookup, string valor, object clave, string texto)
        {
            System.Data.DataTable tabla = (System.Data.DataTable)lookup.Properties.DataSource;
            // Compares values as strings, so a decimal and a long with the same digits match; the
            // first matching row is used.
            System.Data.DataRow fila = tabla.Rows.Cast<System.Data.DataRow>().FirstOrDefault(r => r[valor].ToString() == clave.ToString());
            return fila == null ? null : fila[texto].ToString();
        }
    }
}
