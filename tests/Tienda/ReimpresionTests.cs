/*
 * Drives the reprint console through the log-in. Each test first seeds its invoices and related
 * documents in the database under a series of its own. It then finds a document by series and
 * number and presses the console's keys, while the callback given to Ui.Run fills the number
 * dialog where a test renumbers and hands every other form except the console to Otro. Results are
 * checked in three places: the lines the PDF printer produced after the job list taken beforehand,
 * the document's number read back from WMS_DOCUMENTOS, and the rows of the reprint log
 * TDA_BITACORA_REIMPRESION.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RallaTor.GUI.Dialogs;
using RallaTor.Tienda.MainForms;
using RallaTor.Tienda.MainForms.Forms;
using Tests.SolveRo;
using Xunit;

namespace Tests.Tienda
{
    /// <summary>
    /// The reprint console as the log-in opens it (ReImpresiones, Alt+F2): an invoice found by its series and
    /// number and reprinted in the format of its reference code; on the pre-printed form (subtype C, report CFP
    /// on the PDF printer) the cashier may give it the number of the form in the printer.
    /// </summary>
    [Collection("CApp")]
    public class ReimpresionTests : Pantallas
    {
        /// <summary>
        /// R plus the first four hex digits of a new GUID, upper-cased, for example R3FA0. xUnit
        /// makes a fresh instance for each test, so each test gets its own series and its numbers,
        /// such as 1001, do not meet the invoices other tests leave behind.
        /// </summary>
        private readonly string serie = "R" + Guid.NewGuid().ToString("N").Substring(0, 4).ToUpper();

        /// <summary>Finds the invoice of the console's series and this number, as Enter in the number does.</summary>
        private void Buscar(frmRePrinting consola, string numero)
        {
            // The series goes into the first property of the search row before the number is
            // typed, so the search run by typing the number reads this test's series.
            Caja.Field<DevExpress.XtraVerticalGrid.Rows.MultiEditorRow>(consola, "mrowFactura").PropertiesCollection[0].Value = serie;
            Caja.Teclear(consola, Caja.Field<DevExpress.XtraEditors.Repository.RepositoryItem>(consola, "txtFactura"), numero);
        }

        /// <summary>The console of the cashier with this password: the log-in with ReImpresiones chosen.</summary>
        private static frmRePrinting Consola(string clave)
        {
            // Any session still open is closed first, so each call starts from a fresh log-in;
            // Single then fails the test unless exactly one console is open.
            Caja.Cerrar();
            Caja.Entrar(Caja.Login("ReImpresiones"), clave);
            return Application.OpenForms.OfType<frmRePrinting>().Single();
        }

        /// <summary>The console itself may come to the top between the steps of a test: it is left open.</summary>
        private void Otra(Form f)
        {
            // A console passed to Otro would be handled as a stray form; filtering it out here
            // keeps it open for the steps that follow.
            if (!(f is frmRePrinting)) Otro(f);
        }

        private static string Numero(long documento)
        {
            // Returns the stored number as text, so a renumbered invoice reads back as 2002 and an
            // untouched one as its first number; Convert.ToString turns a null result into an
            // empty string.
            return Convert.ToString(Caja.Sql("SELECT NO_DOCUMENTO FROM WMS_DOCUMENTOS WHERE DOCUMENTO = " + documento));
        }

        [Fact]
        public void UnaFacturaSeReimprimeEnElPreimpresoConElNumeroNuevo()
        {
            string cajero = Caja.Cajero(id);
            // Subtype C puts the invoice on the pre-printed form, which is why F3 brings up the
            // number dialog answered below.
            long documento = Factura(cajero, Jornada(cajero), "C", serie, "1001", 113m);
            // The printer's jobs before the run; Impreso(antes) is then compared against this list
            // to keep only what the run printed.
            string[] antes = Tests.Impresion.PdfPrinter.Jobs();
            Ui.Run(() =>
            {
                frmRePrinting consola = Consola("clave" + id);
                Buscar(consola, "1001");
                // F3 reprints the invoice found; on the pre-printed form dlgDatosFactura comes
                // first and the callback gives it 2002.
                Caja.Tecla(consola, Keys.F3);
                Caja.Cerrar();
                return 0;
            }, Respuestas(f =>
            {
                if (f is dlgDatosFactura)
                {
                    Ui.Find<DevExpress.XtraEditors.TextEdit>(f, "txtFactura").EditValue = "2002";
                    Clic(f, "btnAceptar");
                }
                else Otra(f);
            }));

            Assert.Empty(vistos);
            // The number given in the dialog is written to the invoice row itself, not only
            // printed: 1001 becomes 2002.
            Assert.Equal("2002", Numero(documento));
            string[] impreso = Tests.Impresion.PdfPrinter.Impreso(antes);
            Assert.Equal("Documento: 2002", impreso[0]);
            Assert.Contains("Total: 113.00", impreso);
            // Exactly one log row, filed under the cashier who reprinted.
            Assert.Equal(1m, Convert.ToDecimal(Caja.Sql("SELECT COUNT(1) FROM TDA_BITACORA_REIMPRESION WHERE DOCUMENTO = " + documento + " AND USUARIO = '" + cajero + "'")));
        }

        [Fact]
        public void UnaFacturaSeReimprimeEnSuTiquete()
        {
            string cajero = Caja.Cajero(id);
            long documento = Factura(cajero, Jornada(cajero), "", serie, "1501", 113m);
            // The invoice's style as the seed gives it: 0, the ticket.
            Caja.Sql("UPDATE CG_REF_CODES SET RV_MPNC03 = 0 WHERE RV_DOMAIN = 'DOCUMENTOS TIENDA' AND RV_LOW_VALUE = 'FAC'");
            // The single line's SKU, which the ticket prints on a line of its own under the
            // product.
            object sku = Caja.Sql("SELECT SKU FROM WMS_SKUS_X_DOCUMENTO WHERE DOCUMENTO = " + documento);
            string[] antes = Tests.Impresion.PdfPrinter.Jobs();
            Ui.Run(() =>
            {
                frmRePrinting consola = Consola("clave" + id);
                Buscar(consola, "1501");
                Caja.Tecla(consola, Keys.F3);
                Caja.Cerrar();
                return 0;
            }, Respuestas(Otra));

            Assert.Empty(vistos);
            // The whole ticket, line by line: quantity 1 at 113 gives Precio and Total 113.00,
            // paid in cash with 0.00 change, and the amount closes the ticket in words.
            Assert.Equal(new[]
            {
                "TIENDA", "Factura: " + serie + "-1501", "Cliente: CONSUMIDOR FINAL", "Detalle", "Cant Descripcion Precio Total",
                "1.00 Producto 113.00 113.00", sku.ToString(), "Total: 113.00", "Efectivo 113.00", "Vuelto: 0.00", "CIENTO TRECE CON 00/100"
            }, Tests.Impresion.PdfPrinter.Impreso(antes));
            Assert.Equal(1m, Convert.ToDecimal(Caja.Sql("SELECT COUNT(1) FROM TDA_BITACORA_REIMPRESION WHERE DOCUMENTO = " + documento)));
        }

        [Fact]
        public void UnaFacturaDeExportacionSeReimprimeComoDocumentoDeTexto()
        {
            string cajero = Caja.Cajero(id);
            // Subtype E, the export invoice, is reprinted as a text document rather than as PDF
            // lines.
            long documento = Factura(cajero, Jornada(cajero), "E", serie, "1701", 113m);
            bool impreso = false;
            string[] antes = Tests.Impresion.PdfPrinter.Jobs();
            // The run and the check of the text file named after the document id plus .txt both
            // happen inside ConImprimirBat.
            Caja.ConImprimirBat(() =>
            {
                Ui.Run(() =>
                {
                    frmRePrinting consola = Consola("clave" + id);
                    Buscar(consola, "1701");
                    Caja.Tecla(consola, Keys.F3);
                    Caja.Cerrar();
                    return 0;
                }, Respuestas(Otra));
                impreso = ImpresoElTexto(documento + ".txt", antes);
            });

            Assert.Empty(vistos);
            Assert.True(impreso);
            Assert.Equal(1m, Convert.ToDecimal(Caja.Sql("SELECT COUNT(1) FROM TDA_BITACORA_REIMPRESION WHERE DOCUMENTO = " + documento)));
        }

        [Fact]
        public void LasNotasDeCreditoDeUnaFacturaYSuReciboSeReimprimen()
        {
            string cajero = Caja.Cajero(id);
            long factura = Factura(cajero, Jornada(cajero), "", serie, "1601", 113m);
            // A credit note made directly in the tables: a fresh id from the document sequence,
            // type N, series NC, number 77, total 113, and DOCUMENTO_PADRE set to the invoice,
            // which links it to the invoice the console finds.
            long nota = Convert.ToInt64(Caja.Sql("SELECT WMS_S_DOCUMENTO.NEXTVAL FROM DUAL"));
            Caja.Sql("INSERT INTO WMS_DOCUMENTOS (DOCUMENTO, SOCIO, TIPO_DOCUMENTO, SERIE, NO_DOCUMENTO, FECHA_EMISION, TOTAL, SITUACION, CREADO_POR, DOCUMENTO_PADRE) VALUES (" +
                     nota + ", 1, 'N', 'NC', '77', SYSDATE, 113, 3, '" + cajero + "', " + factura + ")");
            // Its lines are copied from the invoice's lines, so the note prints the same product
            // and the total 113.00.
            Caja.Sql("INSERT INTO WMS_SKUS_X_DOCUMENTO (DOCUMENTO, LINEA, SKU, PRECIO_UNITARIO, IMPUESTO, CANTIDAD, DESCUENTO, SITUACION_SKU) SELECT " + nota +
                     ", LINEA, SKU, PRECIO_UNITARIO, IMPUESTO, CANTIDAD, DESCUENTO, SITUACION_SKU FROM WMS_SKUS_X_DOCUMENTO WHERE DOCUMENTO = " + factura);
            string[] antes = Tests.Impresion.PdfPrinter.Jobs();
            Ui.Run(() =>
            {
                frmRePrinting consola = Consola("clave" + id);
                Buscar(consola, "1601");
                // F6 reprints the credit notes of the invoice found, not the invoice itself.
                Caja.Tecla(consola, Keys.F6);
                Caja.Cerrar();
                return 0;
            }, Respuestas(Otra));

            Assert.Empty(vistos);
            string[] impreso = Tests.Impresion.PdfPrinter.Impreso(antes);
            Assert.Equal(new[] { "NOTA DE CREDITO", "Nota de credito: NC-77", "Cliente: CONSUMIDOR FINAL" }, impreso.Take(3));
            Assert.Contains("Total: 113.00", impreso);
            // The log row is filed against the note's id, not the invoice's.
            Assert.Equal(1m, Convert.ToDecimal(Caja.Sql("SELECT COUNT(1) FROM TDA_BITACORA_REIMPRESION WHERE DOCUMENTO = " + nota)));

            // A receipt, found on its own tab (F10) and reprinted with F12.
            Caja.Sql("UPDATE WMS_DOCUMENTOS SET SERIE = '" + serie + "', NO_DOCUMENTO = '1602' WHERE TIPO_DOCUMENTO = 'R' AND DOCUMENTO_PADRE = " + factura);
            // The job list is taken again, so the receipt check sees only what the second run
            // printed.
            antes = Tests.Impresion.PdfPrinter.Jobs();
            Ui.Run(() =>
            {
                frmRePrinting consola = Consola("clave" + id);
                // F10 switches to the receipt tab, which has its own row for the series and its
                // own editor for the number.
                Caja.Tecla(consola, Keys.F10);
                Caja.Field<DevExpress.XtraVerticalGrid.Rows.MultiEditorRow>(consola, "rowRecibo").PropertiesCollection[0].Value = serie;
                Caja.Teclear(consola, Caja.Field<DevExpress.XtraEditors.Repository.RepositoryItem>(consola, "repRecibo"), "1602");
                Caja.Tecla(consola, Keys.F12);
                Caja.Cerrar();
                return 0;
            }, Respuestas(Otra));

            Assert.Empty(vistos);
            Assert.Equal(new[] { "RECIBO", "Recibo: " + serie + "-1602", "Cliente: CONSUMIDOR FINAL", "Monto: 113.00" }, Tests.Impresion.PdfPrinter.Impreso(antes));
        }

        [Fact]
        public void SinAccesoOConElNumeroDeOtraFacturaNoSeCambiaNiSeImprime()
        {
            // A cashier who holds the reprint console but not the change of number.
            string cajero = "L" + id;
            // The cashier's password is stored as the SHA2 256 hash of clave plus id, the same
            // text that Consola types.
            Caja.Sql("INSERT INTO CG_USUARIOS (USUARIO, NOMBRE, PASSWORD) VALUES ('" + cajero + "', 'Cajero', SHA2('clave" + id + "', 256))");
            // INSERT IGNORE leaves the module row as it is when it already exists.
            Caja.Sql("INSERT IGNORE INTO CG_MODULOS (MODULO, PADRE, DESCRIPCION) VALUES ('TDA_ReImpresiones', 'RALLATOR_TIENDA', 'ReImpresiones')");
            // Only the reprint module is granted, so changing the number needs another user's
            // password.
            Caja.Sql("INSERT INTO CG_USUARIOS_X_MODULO (USUARIO, MODULO) VALUES ('" + cajero + "', 'TDA_ReImpresiones')");
            long jornada = Jornada(cajero);
            long documento = Factura(cajero, jornada, "C", serie, "3001", 50m);
            // This invoice exists only so that giving its number, 3002, to invoice 3001 is
            // refused.
            Factura(cajero, jornada, "C", serie, "3002", 60m);
            // A second cashier, whose password clave plus id plus S the callback types into
            // frmPassword on the second attempt.
            Caja.Cajero(id + "S");
            // Read by the callback: while false the password prompt is cancelled, once true it is
            // answered.
            bool pidio = false;

            Ui.Run(() =>
            {
                frmRePrinting consola = Consola("clave" + id);
                // Unknown number.
                Buscar(consola, "3999");
                // Without the access, the supervisor's password is asked for; the cashier cancels.
                Buscar(consola, "3001");
                Caja.Tecla(consola, Keys.F3);
                // With a supervisor's password, the number of another invoice is refused.
                pidio = true;
                Buscar(consola, "3001");
                Caja.Tecla(consola, Keys.F3);
                Caja.Cerrar();
                return 0;
            }, Respuestas(f =>
            {
                if (f is dlgDatosFactura)
                {
                    Ui.Find<DevExpress.XtraEditors.TextEdit>(f, "txtFactura").EditValue = "3002";
                    Clic(f, "btnAceptar");
                }
                else if (f is frmPassword)
                {
                    // Each prompt is noted as clave, which places both prompts between the two
                    // messages in the expected list.
                    vistos.Add("clave");
                    frmPassword clave = (frmPassword)f;
                    if (pidio)
                    {
                        clave.textEdit1.Text = "clave" + id + "S";
                        clave.btnAceptar.PerformClick();
                    }
                    else clave.btnCancelar.PerformClick();
                }
                else Otra(f);
            }));

            // The unknown number gives the first message and each F3 on 3001 gives a prompt; after
            // the answered prompt, the number dialog's 3002 is refused with the last message.
            Assert.Equal(new[] { "Factura no encontrada", "clave", "clave", "El número de factura ya pertenece a otro documento" }, vistos);
            // Nothing changed and nothing was logged: 3001 keeps its number and has no log row,
            // even after the password was accepted.
            Assert.Equal("3001", Numero(documento));
            Assert.Equal(0m, Convert.ToDecimal(Caja.Sql("SELECT COUNT(1) FROM TDA_BITACORA_REIMPRESION WHERE DOCUMENTO = " + documento)));
        }

        [Fact]
        public void UnaFacturaACuotasReimprimeSuPagareYLaGarantiaDeSuProducto()
        {
            string cajero = Caja.Cajero(id);
            long documento = Factura(cajero, Jornada(cajero), "", serie, "4001", 113m);
            // Six instalments give this invoice a pagaré to reprint, and the 12 months of warranty
            // on its product give it a warranty certificate.
            Caja.Sql("UPDATE WMS_DOCUMENTOS SET CUOTAS = 6 WHERE DOCUMENTO = " + documento);
            object sku = Caja.Sql("SELECT SKU FROM WMS_SKUS_X_DOCUMENTO WHERE DOCUMENTO = " + documento);
            Caja.Sql("UPDATE WMS_SKUS SET MESES_GARANTIA = 12 WHERE SKU = " + sku);
            string[] antes = Tests.Impresion.PdfPrinter.Jobs();
            string[] pagare = null;
            Ui.Run(() =>
            {
                frmRePrinting consola = Consola("clave" + id);
                Buscar(consola, "4001");
                Caja.Tecla(consola, Keys.F4);
                // The pagaré's lines are taken and the job list is reset between the two keys, so
                // each printout is checked on its own.
                pagare = Tests.Impresion.PdfPrinter.Impreso(antes);
                antes = Tests.Impresion.PdfPrinter.Jobs();
                Caja.Tecla(consola, Keys.F5);
                Caja.Cerrar();
                return 0;
            }, Respuestas(Otra));

            Assert.Empty(vistos);
            Assert.Equal(new[] { "PAGARÉ", "Factura: 4001", "Fecha: " + DateTime.Today.ToString("dd/MM/yyyy"), "Deudor: CONSUMIDOR FINAL",
                                 "NIT: CF", "Debo y pagaré la suma de: 113.00", "En cuotas: 6" }, pagare);
            string[] garantia = Tests.Impresion.PdfPrinter.Impreso(antes);
            // The invoice's warranty row, whose number the certificate prints.
            object numero = Caja.Sql("SELECT GARANTIA FROM WMS_GARANTIAS WHERE DOCUMENTO = " + documento);
            // The pagaré shows the bare number while the certificate shows series-number. Vence is
            // today plus MESES_GARANTIA, that is 12 months.
            Assert.Equal(new[] { "CERTIFICADO DE GARANTÍA", "Garantía: " + numero, "Factura: " + serie + "-4001", "Cliente: CONSUMIDOR FINAL",
                                 "Producto: Producto " + sku, "Vence: " + DateTime.Today.AddMonths(12).ToString("dd/MM/yyyy") }, garantia);
            // Two rows, one for each reprint.
            Assert.Equal(2m, Convert.ToDecimal(Caja.Sql("SELECT COUNT(1) FROM TDA_BITACORA_REIMPRESION WHERE DOCUMENTO = " + documento)));
        }

        [Fact]
        public void LasGarantiasDeUnaFacturaSeListanConF11YLaElegidaSeReimprime()
        {
            string cajero = Caja.Cajero(id);
            long documento = Factura(cajero, Jornada(cajero), "", serie, "6001", 113m);
            object sku = Caja.Sql("SELECT SKU FROM WMS_SKUS_X_DOCUMENTO WHERE DOCUMENTO = " + documento);
            Caja.Sql("UPDATE WMS_SKUS SET MESES_GARANTIA = 12 WHERE SKU = " + sku);
            // The invoice's warranty as invoicing makes it, with the serial that the warranty dialog saves.
            RallaTor.Utils.QueryParams qp = new RallaTor.Utils.QueryParams();
            qp.AddReplaceParam("DOCUMENTO", documento.ToString());
            // The PDV module's GenerarGarantiasdeProducto makes the warranty row for the invoice
            // whose id is passed as DOCUMENTO.
            RallaTor.GUI.CApp.bll.ExecuteSql("GenerarGarantiasdeProducto", qp, "PDV");
            object garantia = Caja.Sql("SELECT GARANTIA FROM WMS_GARANTIAS WHERE DOCUMENTO = " + documento);
            qp = new RallaTor.Utils.QueryParams();
            // ActualizarGarantia stores the serial SN plus the series, with an empty PLACA, on
            // that warranty; the printout shows it as Serie.
            qp.AddReplaceParam("GARANTIA", garantia.ToString());
            qp.AddReplaceParam("SERIE", "SN" + serie);
            qp.AddReplaceParam("PLACA", "");
            RallaTor.GUI.CApp.bll.ExecuteSql("ActualizarGarantia", qp, "PDV");
            string[] antes = Tests.Impresion.PdfPrinter.Jobs();
            int listadas = 0;
            Ui.Run(() =>
            {
                frmRePrinting consola = Consola("clave" + id);
                Caja.Tecla(consola, Keys.F11);
                Caja.Field<DevExpress.XtraVerticalGrid.Rows.MultiEditorRow>(consola, "merFactura").PropertiesCollection[0].Value = serie;
                Caja.Teclear(consola, Caja.Field<DevExpress.XtraEditors.Repository.RepositoryItem>(consola, "txtFactGar"), "6001");
                // Read right after the number is typed, from the dataset the warranty tab fills:
                // one warranty for the invoice's one line with warranty months.
                listadas = Caja.Field<RallaTor.Model.PDV.DsGarantias>(consola, "dsGarantias1").TDA_V_GARANTIAS_X_FACTURA.Count;
                // Prints the warranty chosen in that list, which is the only row here.
                Clic(consola, "btnPrintWarranty");
                Caja.Cerrar();
                return 0;
            }, Respuestas(Otra));

            Assert.Empty(vistos);
            Assert.Equal(1, listadas);
            Assert.Equal(new[] { "GARANTIA", "Garantia: " + garantia, "Producto: " + sku + " Producto " + sku, "Serie: SN" + serie },
                Tests.Impresion.PdfPrinter.Impreso(antes));
        }

        [Fact]
        public void UnaFacturaConsolidadaSeReimprimeConSuNumeroNuevoYLasLineasDeSusFacturas()
        {
            string cajero = Caja.Cajero(id);
            long jornada = Jornada(cajero);
            // A consolidated invoice of type FC with total 163, the sum of the two invoices linked
            // to it below: 113 plus 50.
            long consolidada = Convert.ToInt64(Caja.Sql("SELECT WMS_S_DOCUMENTO.NEXTVAL FROM DUAL"));
            Caja.Sql("INSERT INTO WMS_DOCUMENTOS (DOCUMENTO, SOCIO, TIPO_DOCUMENTO, SERIE, NO_DOCUMENTO, FECHA_EMISION, TOTAL, SITUACION, CREADO_POR) VALUES (" +
                     consolidada + ", 1, 'FC', '" + serie + "', '5001', SYSDATE, 163, 3, '" + cajero + "')");
            // Each invoice points to the consolidated one through FACTURA_CONSOLIDADA, which puts
            // their lines in its printout.
            foreach (long factura in new[] { Factura(cajero, jornada, "", serie, "5101", 113m), Factura(cajero, jornada, "", serie, "5102", 50m) })
                Caja.Sql("UPDATE WMS_DOCUMENTOS SET FACTURA_CONSOLIDADA = " + consolidada + " WHERE DOCUMENTO = " + factura);
            string[] antes = Tests.Impresion.PdfPrinter.Jobs();
            Ui.Run(() =>
            {
                frmRePrinting consola = Consola("clave" + id);
                // F9 opens the tab for consolidated invoices, with its own search row and number
                // editor; F12 there reprints, after dlgDatosFactura has supplied 6001.
                Caja.Tecla(consola, Keys.F9);
                Caja.Field<DevExpress.XtraVerticalGrid.Rows.MultiEditorRow>(consola, "multiEditorRow2").PropertiesCollection[0].Value = serie;
                Caja.Teclear(consola, Caja.Field<DevExpress.XtraEditors.Repository.RepositoryItem>(consola, "txtFacturaFC"), "5001");
                Caja.Tecla(consola, Keys.F12);
                Caja.Cerrar();
                return 0;
            }, Respuestas(f =>
            {
                if (f is dlgDatosFactura)
                {
                    Ui.Find<DevExpress.XtraEditors.TextEdit>(f, "txtFactura").EditValue = "6001";
                    Clic(f, "btnAceptar");
                }
                else Otra(f);
            }));

            Assert.Empty(vistos);
            Assert.Equal("6001", Numero(consolidada));
            string[] impreso = Tests.Impresion.PdfPrinter.Impreso(antes);
            Assert.Equal("Documento: 6001", impreso[0]);
            // One product line per linked invoice: two lines that start with 1.00 Producto.
            Assert.Equal(2, impreso.Count(l => l.StartsWith("1.00 Producto ")));
            Assert.Contains("Total: 163.00", impreso);
        }
    }
}
