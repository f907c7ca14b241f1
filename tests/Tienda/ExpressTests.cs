/*
 * Each test inserts its own origin and destination warehouses with two rates between them. It then
 * drives the parcel screen opened from billing through a queue of steps, and checks the rows of
 * EXP_ORDENES, the messages shown and the printed guide. EnExpress opens billing, presses Alt+J,
 * and hands each FrmExpress or FrmImprGuia that comes to the top to the next queued step. Message
 * boxes are recorded and accepted, a screen with no step left is closed, and a step that throws is
 * recorded and fails the test afterwards. The constructor points parameter BREE at the origin and
 * Dispose deletes it; the xUnit collection runs the tests of CApp one after another.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RallaTor.GUI;
using RallaTor.GUI.Dialogs.MessageBoxes;
using RallaTor.Tienda.MainForms;
using RallaTor.Tienda.MainForms.Forms.Express;
using Tests.Impresion;
using Tests.SolveRo;
using Xunit;

namespace Tests.Tienda
{
    /// <summary>
    /// EKONOEXPRESS parcels from the billing screen: Alt+J opens FrmExpress on the connection Oracle.EKONOAPP;
    /// a quote, its invoice, its guide printed by FrmImprGuia.
    /// </summary>
    [Collection("CApp")]
    public class ExpressTests : IDisposable
    {
        /// <summary>
        /// Eight upper-case hex characters; the cashier's user is "L" plus this id, as the queries
        /// on EXP_ORDENES and TDA_JORNADAS show.
        /// </summary>
        private readonly string id = Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
        /// <summary>
        /// A log folder per test, with a trailing slash, handed to Preparar and removed with its
        /// contents in Dispose.
        /// </summary>
        private readonly string log = Path.Combine(Path.GetTempPath(), "express-" + Guid.NewGuid().ToString("N")) + "/";
        /// <summary>
        /// A letter followed by the first six characters of id, e.g. "O1A2B3C", so each test has
        /// its own pair of warehouses.
        /// </summary>
        private readonly string origen, destino;
        private readonly List<string> mensajes = new List<string>();
        private readonly List<string> errores = new List<string>();

        public ExpressTests()
        {
            Caja.Preparar(log);
            Caja.Cajero(id);
            origen = "O" + id.Substring(0, 6);
            destino = "D" + id.Substring(0, 6);
            Caja.Sql("INSERT INTO EXP_BODEGAS (BODEGA, NOMBRE) VALUES ('" + origen + "', 'TIENDA " + origen + "')");
            Caja.Sql("INSERT INTO EXP_BODEGAS (BODEGA, NOMBRE) VALUES ('" + destino + "', 'TIENDA " + destino + "')");
            // Two rates on the same route: up to weight 5 costs 2500 in store and 4000 at home in
            // 2 days; up to 10 costs 4500 and 6000 in 3 days. A weight of 3 therefore quotes 2500
            // and 2 days, and a weight of 12 is above both.
            Caja.Sql("INSERT INTO EXP_TARIFAS (BODEGA_ORIGEN, BODEGA_DESTINO, PESO_MAX, MONTO_TIENDA, MONTO_DOMICILIO, DIAS) VALUES ('" + origen + "', '" + destino + "', 5, 2500, 4000, 2)");
            Caja.Sql("INSERT INTO EXP_TARIFAS (BODEGA_ORIGEN, BODEGA_DESTINO, PESO_MAX, MONTO_TIENDA, MONTO_DOMICILIO, DIAS) VALUES ('" + origen + "', '" + destino + "', 10, 4500, 6000, 3)");
            // the register's warehouse (BREE), where parcels leave from
            Caja.Sql("DELETE FROM CG_PARAMETERS WHERE PARAMETRO = 'BREE'");
            // Deleted first and inserted again, so BREE has exactly one row, the origin warehouse.
            Caja.Sql("INSERT INTO CG_PARAMETERS (PARAMETRO, VALOR, DESCRIPCION) VALUES ('BREE', '" + origen + "', 'Bodega de la tienda')");
        }

        public void Dispose()
        {
            // The BREE row is removed after each test.
            Caja.Sql("DELETE FROM CG_PARAMETERS WHERE PARAMETRO = 'BREE'");
            Directory.Delete(log, true);
        }

        private static T Campo<T>(object form, string name)
        {
            // Walks up the base types with DeclaredOnly, since GetField on a derived type does not
            // return private fields declared in a base class.
            for (Type t = form.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo field = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (field != null)
                    return (T)field.GetValue(form);
            }
            // Thrown only when no type in the chain declares the field, naming the form's type and
            // the field.
            throw new MissingFieldException(form.GetType().Name, name);
        }

        private static void Clic(Form f, string boton)
        {
            // The field must be a Button; a field of another type makes the cast in Campo throw.
            Campo<Button>(f, boton).PerformClick();
        }

        /// <summary>Billing of this test's cashier, Alt+J, then each step on the screen on top; messages are read and accepted.</summary>
        private void EnExpress(params Action<Form>[] pasos)
        {
            // The steps in order; each screen that comes to the top takes the next one.
            Queue<Action<Form>> cola = new Queue<Action<Form>>(pasos);
            Ui.Run(() =>
            {
                try
                {
                    frmMainPOS pos = Caja.Facturacion(id);
                    // Alt+J on the billing screen opens the parcel screen.
                    Caja.Tecla(pos, Keys.Alt | Keys.J);
                    return 0;
                }
                finally
                {
                    // Runs even when opening billing throws: the forms are closed and the
                    // cashier's shift is marked closed (C), so no open shift of the test stays
                    // behind.
                    Caja.Cerrar();
                    Caja.Sql("UPDATE TDA_JORNADAS SET ESTADO = 'C' WHERE USUARIO = 'L" + id + "'");
                }
            }, f =>
            {
                dlgMessageBox box = f as dlgMessageBox;
                if (box != null)
                {
                    // Every message is recorded before being accepted; the tests look for them in
                    // mensajes afterwards.
                    mensajes.Add(box.Message.Text);
                    box.btnAceptar.PerformClick();
                    return;
                }
                // only the screens the test opened are closed; billing (and its order) stay to the test
                if (!(f is FrmExpress || f is FrmImprGuia))
                    return;
                if (cola.Count == 0)
                {
                    // With no step left, the screen is closed.
                    f.Close();
                    return;
                }
                // A failing step is recorded and its screen is closed, so the run still ends and
                // the assert below reports the exception together with the messages seen.
                try { cola.Dequeue()(f); }
                catch (Exception ex) { errores.Add(ex.ToString()); f.Close(); }
            });
            Assert.True(errores.Count == 0, string.Join("\n", errores) + "\nMensajes: " + string.Join(" | ", mensajes));
        }

        /// <summary>The quote page: sender, receiver, the destination and the parcel's weight, then Calcular.</summary>
        private void Cotizar(Form f, string peso)
        {
            // The first step must see FrmExpress, with the default connection switched to the
            // parcel schema.
            Assert.IsType<FrmExpress>(f);
            Assert.Equal("Oracle.EKONOAPP", CApp.bll.DefaultConnName);
            Clic(f, "sbtnCotizar");
            // Sender fields end in "e" and receiver fields in "r": sender ANA MORA SOTO, receiver
            // LUIS ROJAS VEGA, as the guide and invoice checks expect.
            foreach (var campo in new[] { new[] { "txtnombree", "ANA" }, new[] { "txtapel1e", "MORA" }, new[] { "txtapel2e", "SOTO" }, new[] { "txtcede", "101110111" },
                new[] { "txttele", "22223333" }, new[] { "txtnombr", "LUIS" }, new[] { "txtapel1r", "ROJAS" }, new[] { "txtapel2r", "VEGA" },
                new[] { "txtcedr", "202220222" }, new[] { "txttelr", "88889999" } })
                Campo<TextBox>(f, campo[0]).Text = campo[1];
            ImageComboBoxEdit destinos = Campo<ImageComboBoxEdit>(f, "iCBoxDestino");
            // The destination is picked by the item value; Single throws when this test's
            // destination is not listed exactly once.
            destinos.SelectedIndex = Enumerable.Range(0, destinos.Properties.Items.Count)
                .Single(i => Convert.ToString(((DevExpress.XtraEditors.Controls.ComboBoxItem)destinos.Properties.Items[i]).Value) == destino);
            // The origin is already selected, taken from BREE.
            Assert.Equal(origen, Convert.ToString(((DevExpress.XtraEditors.Controls.ComboBoxItem)Campo<ImageComboBoxEdit>(f, "iCBoxOrigen").SelectedItem).Value));
            Campo<TextEdit>(f, "txtpeso").Text = peso;
            // Calcular looks up the rate for the weight; see the rates inserted in the
            // constructor.
            Clic(f, "btnCalcular");
        }

        [Fact]
        public void UnaCotizacionFacturadaGeneraSuGuiaImpresa()
        {
            string[] antes = PdfPrinter.Jobs();
            EnExpress(
                f =>
                {
                    Cotizar(f, "3");
                    // Commas are replaced by dots, so the check holds whatever decimal separator
                    // the culture uses: 2500 shows as "2500.0000".
                    Assert.Equal("2500.0000", Campo<TextBox>(f, "txtmonto").Text.Replace(",", "."));
                    Assert.Equal("2", Campo<TextBox>(f, "txtdias").Text);
                    // Stores the quote; the screen comes back to the top and the next step goes on
                    // with the payment.
                    Clic(f, "sbtnICotizar");
                },
                f =>
                {
                    Clic(f, "sbtnPago");
                    Assert.Equal("ANA MORA SOTO", Campo<TextBox>(f, "txtCliEnvC").Text);
                    Campo<TextBox>(f, "txtSerie").Text = "A01";
                    Campo<TextBox>(f, "txtnodoc").Text = "4521";
                    // Marks the quote as billed by invoice A01-4521, stored later as "A01-4521".
                    Clic(f, "sBtnFacturado");
                },
                f =>
                {
                    Clic(f, "sBtnGuia");
                    Assert.Equal("ANA MORA SOTO", Campo<TextBox>(f, "txtCliEnvF").Text);
                    // The guide's click is posted instead of made here, so it runs after this step
                    // returns; the FrmImprGuia it opens then takes the last step, which closes it.
                    f.BeginInvoke((Action)(() => Clic(f, "sBtnGGuia")));
                },
                f => { Assert.IsType<FrmImprGuia>(f); f.Close(); });

            // The latest order created by this test's cashier.
            object orden = Caja.Sql("SELECT MAX(IDORDEN) FROM EXP_ORDENES WHERE CREADO_POR = 'L" + id + "'");
            // The guide is "EXP" and the order id in eight digits, e.g. 123 gives EXP00000123.
            string guia = "EXP" + Convert.ToInt64(orden).ToString("00000000");
            // GG is the state the guide leaves the order in.
            Assert.Equal("GG", Caja.Sql("SELECT ESTADO FROM EXP_ORDENES WHERE IDORDEN = " + orden));
            Assert.Equal("A01-4521", Caja.Sql("SELECT FACTURA FROM EXP_ORDENES WHERE IDORDEN = " + orden));
            Assert.Equal(guia, Caja.Sql("SELECT GUIA FROM EXP_ORDENES WHERE IDORDEN = " + orden));
            Assert.Equal(2500m, Convert.ToDecimal(Caja.Sql("SELECT MONTO FROM EXP_ORDENES WHERE IDORDEN = " + orden)));
            Assert.Contains(mensajes, m => m.Contains("Cotización almacenada con éxito"));
            Assert.Contains(mensajes, m => m.Contains("El registro de la guía " + guia + " fue exitoso."));
            // The text of the print jobs added since the snapshot.
            string impreso = string.Join("\n", PdfPrinter.Impreso(antes));
            Assert.Contains(guia, impreso);
            Assert.Contains("LUIS ROJAS VEGA", impreso);
            // the store's connection is back once the screen closes
            Assert.Equal("Oracle.POS", CApp.bll.DefaultConnName);
        }

        [Fact]
        public void UnPaqueteSobreElPesoDeLasTarifasNoSeCotiza()
        {
            EnExpress(
                f =>
                {
                    // Weight 12 is above the highest rate limit (10), so no amount is quoted and
                    // storing stays disabled.
                    Cotizar(f, "12");
                    Assert.Equal("", Campo<TextBox>(f, "txtmonto").Text);
                    Assert.False(Campo<SimpleButton>(f, "sbtnICotizar").Enabled);
                });

            Assert.Contains("Peso Mayor al Permitido", mensajes);
            // No order of this cashier was stored.
            Assert.Equal(0L, Convert.ToInt64(Caja.Sql("SELECT COUNT(*) FROM EXP_ORDENES WHERE CREADO_POR = 'L" + id + "'")));
        }

        [Fact]
        public void UnPaqueteLlegadoSeEntregaAlClienteYSeReversaLaEntrega()
        {
            // a parcel guided at another store to this one (BREE)
            object orden = Caja.Sql("SELECT EXP_S_ORDENES.NEXTVAL FROM DUAL");
            string guia = "EXP" + Convert.ToInt64(orden).ToString("00000000");
            // Origin and destination are swapped, so the parcel comes from another store to this
            // register's warehouse (BREE), already guided (GG).
            Caja.Sql("INSERT INTO EXP_ORDENES (IDORDEN, GUIA, BODORIGEN, BODDESTINO, NOMBCLI_E, APEL1CLI_E, APEL2CLI_E, NOMBCLI_R, APEL1CLI_R, APEL2CLI_R, MONTO, PESO, TIPO, ESTADO, FACTURA, CREADO_POR, CREADO_EL) VALUES ("
                + orden + ", '" + guia + "', '" + destino + "', '" + origen + "', 'ANA', 'MORA', 'SOTO', 'LUIS', 'ROJAS', 'VEGA', 2500, 3, 'T', 'GG', 'A01-1', 'OTRA', SYSDATE)");
            string entregado = null;
            EnExpress(
                f =>
                {
                    Clic(f, "sBtnEntrega");
                    // The second search option of the delivery tab is chosen; the guide is typed
                    // and searched.
                    Campo<ToolStripComboBox>(f, "cbxOpcionesBusqueda").SelectedIndex = 1;
                    Campo<ToolStripTextBox>(f, "txtBusqueda").Text = guia;
                    Campo<ToolStripButton>(f, "btnBuscar").PerformClick();
                    // The order found shows its id, state GG and amount 2500.
                    Assert.Equal(Convert.ToString(orden), Campo<TextBox>(f, "txtidei").Text);
                    Assert.Equal("GG", Campo<TextBox>(f, "txtEstado").Text);
                    Assert.Equal(2500m, Convert.ToDecimal(Campo<TextBox>(f, "txtmontoei").Text));
                    Clic(f, "sBtnEntregar");
                },
                f =>
                {
                    // The state right after delivery, checked later as EC; the reversal follows in
                    // the same step.
                    entregado = Campo<TextBox>(f, "txtEstado").Text;
                    Campo<ToolStripButton>(f, "btnReversar").PerformClick();
                },
                f => Assert.Equal("EI", Campo<TextBox>(f, "txtEstado").Text));

            Assert.Equal("EC", entregado);
            Assert.Contains("Entregado al cliente almacenado con éxito", mensajes);
            Assert.Contains("Reversar Entregado al cliente realizado con éxito", mensajes);
            // State and modifying user in one string: back in the store (EI), changed by this
            // test's cashier.
            Assert.Equal("EI|L" + id, Caja.Sql("SELECT ESTADO || '|' || MODIFICADO_POR FROM EXP_ORDENES WHERE IDORDEN = " + orden));
        }
    }
}
