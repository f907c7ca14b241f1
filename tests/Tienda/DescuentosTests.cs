/*
 * Drives the store's billing screen, frmMainPOS, from code to check how its keys change the
 * amounts of an order. Each test inserts its own product rows with SQL, opens the screen through
 * Caja.Facturacion, scans codes by calling the SKU box's Enter handler, then presses keys with
 * Caja.Tecla inside Ui.Run. The forms the screen opens go to a handler built by Respuestas, which
 * fills in the dialog the test expects and passes everything else to Otro. Message texts and
 * unexpected forms collect in vistos. After the run, each test compares vistos with what it
 * expects and checks the totals read from the order's dataset or from the database.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RallaTor.BLL;
using RallaTor.DAL;
using RallaTor.GUI;
using RallaTor.GUI.Dialogs.MessageBoxes;
using RallaTor.Tienda.MainForms;
using Tests.SolveRo;
using Xunit;

namespace Tests.Tienda
{
    /// <summary>
    /// What the billing screen does to the amounts of an order from its keys: discounts (F5, Alt+F5),
    /// vouchers (F8), the quotation (Alt+C), returns (F7) and the tax exemption (Alt+E), on an order of
    /// products that each test makes and scans.
    /// </summary>
    [Collection("CApp")]
    public class DescuentosTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a fresh instance per test, so every test gets its own eight uppercase hex
        /// characters. The id names the cashier and tags the exemption number, and with an L in
        /// front it is the seller and creator the queries look for.
        /// </summary>
        private readonly string id = Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
        /// <summary>
        /// A unique folder under the temp path, ending in a slash, handed to Caja.Preparar; Dispose
        /// deletes it with everything inside.
        /// </summary>
        private readonly string log = Path.Combine(Path.GetTempPath(), "descuentos-" + Guid.NewGuid().ToString("N")) + "/";
        /// <summary>
        /// Texts of message boxes and names of unexpected forms, in the order they appeared. Most
        /// tests require it to be empty, so a surprise dialog fails the test even when the totals
        /// match.
        /// </summary>
        private readonly List<string> vistos = new List<string>();

        /// <summary>
        /// The class sits in the CApp collection, so its tests never run in parallel with others
        /// that swap the static CApp.bll, as LaExoneracionQuitaElImpuestoYAlQuitarlaVuelve does.
        /// </summary>
        public DescuentosTests()
        {
            Caja.Preparar(log);
            Caja.Cajero(id);
        }

        public void Dispose()
        {
            Directory.Delete(log, true);
        }

        /// <summary>A product of this price (tax included), tax percentage and highest discount; returns its code.</summary>
        private string Producto(decimal precio, decimal impuesto, decimal descuentoMaximo)
        {
            // Picks a twelve-digit SKU from 600000000000 to 699999999999. A remainder of 12345
            // gives 600000012345 and the code D600000012345; the random part keeps repeated runs
            // apart from earlier rows.
            long sku = 600000000000L + Math.Abs(Guid.NewGuid().GetHashCode()) % 100000000000L;
            string codigo = "D" + sku;
            // InvariantCulture writes decimals with a point whatever the machine's culture, so
            // 13.5m goes into the SQL as 13.5, never 13,5.
            Caja.Sql(string.Format(System.Globalization.CultureInfo.InvariantCulture,
                "INSERT INTO WMS_SKUS (SKU, SKU_ALTERNO, DESCRIPCION, PRECIO, PORC_IMPUESTO, DESCUENTO_MAXIMO, ESTADO) VALUES ({0}, '{1}', 'Producto {1}', {2}, {3}, {4}, 'A')",
                sku, codigo, precio, impuesto, descuentoMaximo));
            return codigo;
        }

        /// <summary>Scans a code into the order, as the cashier does (the code, then Enter).</summary>
        private static void Escanear(frmMainPOS pos, string codigo)
        {
            pos.pos.ctlAddSkus1.txtSku.Text = codigo;
            // Character 13 is carriage return, the Enter key; the handler is called directly, with
            // a null sender.
            pos.pos.ctlAddSkus1.txtSku_KeyPress(null, new KeyPressEventArgs((char)13));
        }

        /// <summary>The option the billing screen is in (Program.opcion): P a sale, D a return.</summary>
        private static string Opcion()
        {
            // opcion is a static field, so GetValue takes null for the instance. The type is found
            // by name in the screen's assembly, so a rename fails here at run time.
            return (string)typeof(frmMainPOS).Assembly.GetType("RallaTor.Tienda.Program").GetField("opcion").GetValue(null);
        }

        private static decimal Total(frmMainPOS pos)
        {
            // Row 0 of WMS_DOCUMENTOS is the order's header; the tests read it after each key to
            // see what the screen computed.
            return pos.DsPedido.WMS_DOCUMENTOS[0].TOTAL;
        }

        /// <summary>Answers a message box with Aceptar, noting its text; any other form the test does not expect is noted and closed.</summary>
        private bool Mensaje(Form f)
        {
            dlgMessageBox box = f as dlgMessageBox;
            // Not a message box: returning false lets Otro go on to its other cases.
            if (box == null) return false;
            vistos.Add(box.Message.Text);
            box.btnAceptar.PerformClick();
            return true;
        }

        /// <summary>
        /// The answers of a test to the forms shown: an answer that fails notes why and closes the form, so
        /// that the screen call returns.
        /// </summary>
        private Action<Form> Respuestas(Action<Form> answer)
        {
            return f =>
            {
                // An exception in the answer is recorded instead of escaping, because a modal form
                // left open would keep the screen call from returning.
                try { answer(f); }
                catch (Exception ex)
                {
                    vistos.Add(f.GetType().Name + ": " + ex);
                    // The billing screen is never closed here, since the test still drives it
                    // after the handler returns.
                    if (!(f is frmMainPOS)) f.Close();
                }
            };
        }

        private void Otro(Form f)
        {
            // Message boxes are answered, and the billing screen and the order detail form are
            // left alone. Anything else is recorded and closed, so Assert.Empty catches it.
            if (Mensaje(f) || f is frmMainPOS || f is RallaTor.Tienda.MainForms.Forms.frmOrderDetail) return;
            vistos.Add(f.GetType().Name + ": " + f.Text);
            f.Close();
        }

        private static void Clic(Form f, string boton)
        {
            // Looks the button up by its control name, so the dialog must hold a SimpleButton with
            // that name.
            Ui.Find<DevExpress.XtraEditors.SimpleButton>(f, boton).PerformClick();
        }

        [Fact]
        public void UnDescuentoDeLineaBajaElTotal()
        {
            // The product allows up to 20%, so the 10% entered on its line is accepted.
            string codigo = Producto(113m, 13m, 20m);
            decimal[] totales = Ui.Run(() =>
            {
                frmMainPOS pos = Caja.Facturacion(id);
                Escanear(pos, codigo);
                // Read before Alt+F5, so the test also checks that the scan alone gives the full
                // 113.
                decimal antes = Total(pos);
                Caja.Tecla(pos, Keys.Alt | Keys.F5);
                decimal despues = Total(pos);
                Caja.Cerrar();
                return new[] { antes, despues };
            }, Respuestas(f =>
            {
                if (f is RallaTor.Tienda.Dialogs.Discounts.dlgLineDiscount)
                {
                    Ui.Find<Control>(f, "txtPorcentaje").Text = "10";
                    Clic(f, "btnAceptar");
                }
                else Otro(f);
            }));

            Assert.Empty(vistos);
            Assert.Equal(113m, totales[0]);
            // 101.70, in whole colones as the order's total is kept
            Assert.Equal(102m, totales[1]);
        }

        [Fact]
        public void UnDescuentoDelPedidoVaATodasSusLineasHastaElMenorPermitido()
        {
            // Coffee allows 20% and bread 15%. The order dialog shows the smaller maximum, 15, and
            // the 10% goes to both lines: 101.70 plus 45 is 146.70, kept as 147.
            string cafe = Producto(113m, 13m, 20m);
            string pan = Producto(50m, 0m, 15m);
            string maximo = null;
            decimal total = Ui.Run(() =>
            {
                frmMainPOS pos = Caja.Facturacion(id);
                Escanear(pos, cafe);
                Escanear(pos, pan);
                Caja.Tecla(pos, Keys.F5);
                decimal t = Total(pos);
                Caja.Cerrar();
                return t;
            }, Respuestas(f =>
            {
                if (f is RallaTor.Tienda.Dialogs.Discounts.dlgDocumentDiscount)
                {
                    maximo = Ui.Find<Control>(f, "lblMaximo").Text;
                    Ui.Find<Control>(f, "txtPorcentaje").Text = "10";
                    Clic(f, "btnAceptar");
                }
                else Otro(f);
            }));

            Assert.Empty(vistos);
            Assert.Contains("15", maximo);
            Assert.Equal(147m, total);
        }

        [Fact]
        public void UnDescuentoMayorAlPermitidoSeRechaza()
        {
            string codigo = Producto(113m, 13m, 20m);
            // Counts showings of the line dialog. The first showing enters 25, over the product's
            // 20%, and any later showing is cancelled, so the total stays at 113.
            int veces = 0;
            decimal total = Ui.Run(() =>
            {
                frmMainPOS pos = Caja.Facturacion(id);
                Escanear(pos, codigo);
                Caja.Tecla(pos, Keys.Alt | Keys.F5);
                decimal t = Total(pos);
                Caja.Cerrar();
                return t;
            }, Respuestas(f =>
            {
                if (f is RallaTor.Tienda.Dialogs.Discounts.dlgLineDiscount)
                {
                    // The cashier tries 25%, reads the refusal and leaves the dialog.
                    if (veces++ == 0)
                    {
                        Ui.Find<Control>(f, "txtPorcentaje").Text = "25";
                        Clic(f, "btnAceptar");
                    }
                    else Clic(f, "btnCancelar");
                }
                else Otro(f);
            }));

            // Exactly one message is expected, the refusal naming the product's 20.00% maximum,
            // and no other form.
            Assert.Equal(new[] { "El descuento debe estar entre 0 y 20.00%" }, vistos);
            Assert.Equal(113m, total);
        }

        [Fact]
        public void LasOfertasPonenSuPrecioYAlQuitarlasVuelveElDelProducto()
        {
            string codigo = Producto(113m, 13m, 0m);
            // The SKU number without its D prefix, used both as the offer's number and as its
            // product.
            string sku = codigo.Substring(1);
            // The offer runs from yesterday to tomorrow, so today falls inside it; its 90.40
            // includes the 13% tax.
            Caja.Sql("INSERT INTO WMS_OFERTAS (OFERTA, SKU, DESCRIPCION, PRECIO, FECHA_INICIO, FECHA_FIN) VALUES (" + sku + ", " + sku + ", 'Oferta " + id + "', 90.40, ADDDATE(CURDATE(), -1), ADDDATE(CURDATE(), 1))");
            object[] visto = Ui.Run(() =>
            {
                frmMainPOS pos = Caja.Facturacion(id);
                Escanear(pos, codigo);
                Caja.Tecla(pos, Keys.F6);
                // The third slot is a placeholder, filled after Alt+F6 removes the offer.
                object[] v = { Total(pos), pos.DsPedido.TDA_DETALLE_PEDIDO[0].IMPUESTO, 0m };
                Caja.Tecla(pos, Keys.Alt | Keys.F6);
                v[2] = Total(pos);
                Caja.Cerrar();
                return v;
            }, Respuestas(Otro));

            Assert.Empty(vistos);
            // 90.40 over 1.13 is 80, leaving 10.40 of tax on the line. The total is kept in whole
            // colones, so it reads 90, and without the offer the product's 113 returns.
            Assert.Equal(new object[] { 90m, 10.40m, 113m }, visto);
        }

        [Fact]
        public void UnValeCanjeadoBajaElTotal()
        {
            string codigo = Producto(113m, 13m, 0m);
            // A twelve-digit voucher number from 700000000000 up. The voucher is active, of type
            // D, worth 50 and due thirty days from now.
            long vale = 700000000000L + Math.Abs(Guid.NewGuid().GetHashCode()) % 100000000000L;
            Caja.Sql("INSERT INTO DOC_VALES (VALE, VENCE_EL, TIPO, MONTO, ESTADO) VALUES (" + vale + ", ADDDATE(SYSDATE, 30), 'D', 50, 'A')");
            object[] visto = Ui.Run(() =>
            {
                frmMainPOS pos = Caja.Facturacion(id);
                Escanear(pos, codigo);
                Caja.Tecla(pos, Keys.F8);
                // The voucher's state is null when the screen loaded no voucher.
                object[] v = { Total(pos), pos.DsPedido.TDA_DETALLE_PEDIDO.Count, pos.DsVale.DOC_VALES.Count > 0 ? pos.DsVale.DOC_VALES[0].ESTADO : null };
                Caja.Cerrar();
                return v;
            }, Respuestas(f =>
            {
                if (f is RallaTor.Tienda.Dialogs.Refunds.dlgCoupon)
                {
                    Ui.Find<Control>(f, "txtVale").Text = vale.ToString();
                    Clic(f, "btnAceptar");
                }
                else Otro(f);
            }));

            Assert.Empty(vistos);
            // 113 less the voucher's 50 is 63. Two detail rows are expected, and the voucher's
            // state reads C.
            Assert.Equal(new object[] { 63m, 2, "C" }, visto);
        }

        [Fact]
        public void UnaCotizacionSeMuestraConSusLineas()
        {
            string codigo = Producto(113m, 13m, 0m);
            int paginas = 0;
            decimal documento = 0;
            // The printer's jobs before the run, handed to Impreso afterwards to get the text this
            // quotation printed.
            string[] antes = Tests.Impresion.PdfPrinter.Jobs();
            string tipo = Ui.Run(() =>
            {
                frmMainPOS pos = Caja.Facturacion(id);
                Escanear(pos, codigo);
                // The same code is scanned twice, which gives the two lines of 1.00 each in the
                // report, 226.00 in all.
                Escanear(pos, codigo);
                // The order number is kept so the report's first line can be checked against it
                // and the seller set on its row.
                documento = pos.Order;
                // The order's seller (the cashier's F3 data): the quotation passes him to the report.
                Caja.Sql("UPDATE WMS_DOCUMENTOS SET USUARIO1 = 'L" + id + "' WHERE DOCUMENTO = " + documento);
                Caja.Tecla(pos, Keys.Alt | Keys.C);
                string t = pos.DsPedido.WMS_DOCUMENTOS[0].TIPO_DOCUMENTO;
                Caja.Cerrar();
                return t;
            }, Respuestas(f =>
            {
                // The preview shows the pages; the cashier prints them (the print dialog's OK, printer PDF)
                // and closes it.
                if (f is DevExpress.XtraPrinting.PrintPreviewFormEx)
                {
                    if (paginas == 0)
                    {
                        // The preview's pages are the controls in its FlowLayoutPanel, counted on
                        // the first showing. A later showing is closed so Ui.Run can return.
                        paginas = f.Controls.OfType<FlowLayoutPanel>().Single().Controls.Count;
                        f.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().Single(i => i.Text == "Imprimir").PerformClick();
                    }
                    else f.Close();
                }
                else if (f.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm")
                    Todos(f).OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                else Otro(f);
            }));

            Assert.Empty(vistos);
            Assert.Equal("C", tipo);
            Assert.Equal(1, paginas);
            Assert.Equal(new[] {
                "Documento: " + documento,
                "Fecha: " + DateTime.Today.ToString("dd/MM/yyyy"),
                "Cliente: CONSUMIDOR FINAL",
                "NIT: CF",
                "Cantidad Descripción Precio Total",
                "1.00 Producto " + codigo + " 113.00 113.00",
                "1.00 Producto " + codigo + " 113.00 113.00",
                "Total: 226.00" }, Tests.Impresion.PdfPrinter.Impreso(antes));
        }

        /// <summary>
        /// Walks every control under c depth first, each parent before its children; c itself is
        /// not yielded.
        /// </summary>
        private static IEnumerable<Control> Todos(Control c)
        {
            foreach (Control h in c.Controls)
            {
                yield return h;
                foreach (Control n in Todos(h)) yield return n;
            }
        }

        [Fact]
        public void EnDevolucionLaLineaEntraConCantidadNegativa()
        {
            string codigo = Producto(113m, 13m, 0m);
            object[] visto = Ui.Run(() =>
            {
                frmMainPOS pos = Caja.Facturacion(id);
                // F7 puts the screen in return mode before the scan, so the line enters as -1, the
                // total as -113 and the option as D.
                Caja.Tecla(pos, Keys.F7);
                Escanear(pos, codigo);
                object[] v = { pos.DsPedido.TDA_DETALLE_PEDIDO[0].CANTIDAD, Total(pos), Opcion() };
                // F7 again leaves return mode, since Program.opcion is static and would otherwise
                // still read D in later tests.
                Caja.Tecla(pos, Keys.F7);
                Caja.Cerrar();
                return v;
            }, Otro);

            Assert.Empty(vistos);
            Assert.Equal(new object[] { -1m, -113m, "D" }, visto);
        }

        [Fact]
        public void LaExencionQuitaElImpuestoDelPedido()
        {
            string codigo = Producto(113m, 13m, 0m);
            decimal total = Ui.Run(() =>
            {
                frmMainPOS pos = Caja.Facturacion(id);
                Escanear(pos, codigo);
                // With the exemption number given, the 13% tax leaves the order: 113 over 1.13 is
                // 100.
                Caja.Tecla(pos, Keys.Alt | Keys.E);
                decimal t = Total(pos);
                Caja.Cerrar();
                return t;
            }, Respuestas(f =>
            {
                if (f is RallaTor.Tienda.MainForms.Forms.DlgExentoImpuesto)
                {
                    ((RallaTor.Tienda.MainForms.Forms.DlgExentoImpuesto)f).TxtConstancia.Text = "EX-" + id;
                    Clic(f, "btnAceptar");
                }
                else Otro(f);
            }));

            Assert.Empty(vistos);
            Assert.Equal(100m, total);
            // MAX picks one exemption number from the orders created by L plus this test's id.
            Assert.Equal("EX-" + id, Caja.Sql("SELECT MAX(CONSTANCIA_EXENCION) FROM WMS_DOCUMENTOS WHERE CREADO_POR = 'L" + id + "'"));
        }

        /// <summary>
        /// The business layer of the program with some parameters of its own (GetParam of module General), so
        /// that a test sees the billing screen as a store that has them set does, without changing them for
        /// the other users of the database.
        /// </summary>
        private class ConParametros : BLLServer
        {
            /// <summary>
            /// Points at the Oracle.POS connection and loads its General module. The module is
            /// stored in loadModules under the module name plus the connection name, here
            /// GeneralOracle.POS.
            /// </summary>
            public ConParametros(string parametro, string valor)
            {
                DefaultConnName = "Oracle.POS";
                LoadModules("General", DefaultConnName);
                IDAL general = (IDAL)((ModuleDef)loadModules["General" + DefaultConnName]).module;
                // The replaced GetParam answers valor when &Param& equals parametro and reads
                // CG_PARAMETERS for any other name. With FEEH and S, asking for FEEH yields S,
                // while every other parameter keeps its stored value.
                general.QueryMap["GetParam"] = "SELECT CASE WHEN '&Param&' = '" + parametro + "' THEN '" + valor + "' ELSE (SELECT VALOR FROM CG_PARAMETERS WHERE PARAMETRO = '&Param&') END FROM DUAL";
            }
        }

        [Fact]
        public void LaExoneracionQuitaElImpuestoYAlQuitarlaVuelve()
        {
            string codigo = Producto(113m, 13m, 0m);
            // CApp.bll is static. The old value is kept and put back in the finally block, even
            // when Ui.Run throws.
            BLLServer bll = CApp.bll;
            CApp.bll = new ConParametros("FEEH", "S");
            object[] visto;
            try
            {
                visto = Ui.Run(() =>
                {
                    frmMainPOS pos = Caja.Facturacion(id);
                    Escanear(pos, codigo);
                    Caja.Tecla(pos, Keys.Alt | Keys.X);
                    // MAX gives the state of this order's exoneration row, or null when it has
                    // none; the state is read after each press of Alt+X.
                    object[] v = { Total(pos), Caja.Sql("SELECT MAX(ESTADO) FROM FE_EXONERACIONES WHERE DOCUMENTO = " + pos.Order), 0m, null };
                    Caja.Tecla(pos, Keys.Alt | Keys.X);
                    v[2] = Total(pos);
                    v[3] = Caja.Sql("SELECT MAX(ESTADO) FROM FE_EXONERACIONES WHERE DOCUMENTO = " + pos.Order);
                    Caja.Cerrar();
                    return v;
                }, Respuestas(f =>
                {
                    if (f is RallaTor.Tienda.MainForms.Forms.FacturaElect.FrmExoneracion)
                    {
                        DevExpress.XtraEditors.ComboBoxEdit tipo = Ui.Find<DevExpress.XtraEditors.ComboBoxEdit>(f, "cbTipo");
                        // Picks the single type whose text starts with 99 and a space. Single
                        // throws if there is none or more than one, and Respuestas then records
                        // the failure.
                        tipo.Text = tipo.Properties.Items.Cast<object>().Select(i => i.ToString()).Single(i => i.StartsWith("99 "));
                        Ui.Find<Control>(f, "txtNumero").Text = "AL-" + id;
                        Ui.Find<Control>(f, "txtInstitucion").Text = "Ministerio de Hacienda";
                        Ui.Find<Control>(f, "txtPorcentaje").Text = "100";
                        Clic(f, "btnAceptar");
                    }
                    else Otro(f);
                }));
            }
            finally
            {
                CApp.bll = bll;
            }

            Assert.Empty(vistos);
            // A 100% exoneration leaves 100 of the 113 with its row in state V. The second Alt+X
            // brings back 113 and leaves the row in state A.
            Assert.Equal(new object[] { 100m, "V", 113m, "A" }, visto);
        }
    }
}
