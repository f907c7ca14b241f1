using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RallaTor.GUI.Dialogs.MessageBoxes;
using Tests.SolveRo;

namespace Tests.Tienda
{
    /// <summary>
    /// What the tests of the screens that the log-in opens besides billing share: a cashier of their own, the
    /// invoices they work on (made through the schema's tables, as billing leaves them) and the answers to the
    /// forms those screens show.
    /// </summary>
    public abstract class Pantallas : IDisposable
    {
        protected readonly string id = Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
        private readonly string log = Path.Combine(Path.GetTempPath(), "pantallas-" + Guid.NewGuid().ToString("N")) + "/";
        protected readonly List<string> vistos = new List<string>();

        protected Pantallas()
        {
            Caja.Preparar(log);
        }

        public void Dispose()
        {
            Directory.Delete(log, true);
        }

        /// <summary>
        /// A processed invoice of the cashier's shift on register 1: one line of a product of this price (tax
        /// included, 13%), paid in cash through its receipt; returns its document.
        /// </summary>
        protected long Factura(string cajero, long jornada, string subtipo, string serie, string numero, decimal precio)
        {
            string sku = Producto(precio).Substring(1);
            long documento = Convert.ToInt64(Caja.Sql("SELECT WMS_S_DOCUMENTO.NEXTVAL FROM DUAL"));
            decimal impuesto = Math.Round(precio - precio / 1.13m, 2);
            Caja.Sql(string.Format(CultureInfo.InvariantCulture,
                "INSERT INTO WMS_DOCUMENTOS (DOCUMENTO, SOCIO, TIPO_DOCUMENTO, SUBTIPO_DOCUMENTO, SERIE, NO_DOCUMENTO, FECHA_EMISION, TOTAL, SALDO, SITUACION, CREADO_POR, CAJA, JORNADA) " +
                "VALUES ({0}, 1, 'F', '{1}', '{2}', '{3}', SYSDATE, {4}, 0, 3, '{5}', 1, {6})",
                documento, subtipo, serie, numero, precio, cajero, jornada));
            Caja.Sql(string.Format(CultureInfo.InvariantCulture,
                "INSERT INTO WMS_SKUS_X_DOCUMENTO (DOCUMENTO, LINEA, SKU, PRECIO_UNITARIO, IMPUESTO, CANTIDAD, DESCUENTO, SITUACION_SKU, CREADO_POR) VALUES ({0}, 1, {1}, {2}, {3}, 1, 0, 1, '{4}')",
                documento, sku, precio - impuesto, impuesto, cajero));
            // Paid in cash (3) on a receipt of the shift that pays the invoice, as the payment screen posts it.
            long recibo = Convert.ToInt64(Caja.Sql("SELECT WMS_S_DOCUMENTO.NEXTVAL FROM DUAL"));
            Caja.Sql(string.Format(CultureInfo.InvariantCulture,
                "INSERT INTO WMS_DOCUMENTOS (DOCUMENTO, SOCIO, TIPO_DOCUMENTO, FECHA_EMISION, TOTAL, SALDO, CREADO_POR, CAJA, JORNADA, DOCUMENTO_PADRE) " +
                "VALUES ({0}, 1, 'R', SYSDATE, {1}, 0, '{2}', 1, {3}, {4})",
                recibo, precio, cajero, jornada, documento));
            Caja.Sql(string.Format(CultureInfo.InvariantCulture,
                "INSERT INTO WMS_PAGO_DOCUMENTOS (DOCUMENTO, TIPO_PAGO, LINEA, VALOR, PAGADO, TASA_CAMBIO, MONEDA, VALOR_MONEDA, FECHA) VALUES ({0}, 3, 1, {1}, {1}, 1, 1, {1}, SYSDATE)",
                recibo, precio));
            Caja.Sql(string.Format(CultureInfo.InvariantCulture,
                "INSERT INTO DOC_ABONO_DOCUMENTOS (RECIBO, DOCUMENTO, VALOR, TIPO_DOCUMENTO) VALUES ({0}, {1}, {2}, 'F')", recibo, documento, precio));
            return documento;
        }

        /// <summary>A product of this price (tax included, 13%); returns the code it is scanned by.</summary>
        protected static string Producto(decimal precio)
        {
            long sku = 700000000000L + Math.Abs(Guid.NewGuid().GetHashCode()) % 100000000000L;
            Caja.Sql(string.Format(CultureInfo.InvariantCulture,
                "INSERT INTO WMS_SKUS (SKU, SKU_ALTERNO, DESCRIPCION, PRECIO, PORC_IMPUESTO, DESCUENTO_MAXIMO, ESTADO) VALUES ({0}, 'P{0}', 'Producto {0}', {1}, 13, 0, 'A')",
                sku, precio));
            return "P" + sku;
        }

        /// <summary>A shift of the cashier open on register 1.</summary>
        protected static long Jornada(string cajero)
        {
            long jornada = Convert.ToInt64(Caja.Sql("SELECT TDA_S_JORNADA.NEXTVAL FROM DUAL"));
            Caja.Sql("INSERT INTO TDA_JORNADAS (JORNADA, CAJA, USUARIO, ESTADO, FECHA_APERTURA, MONTO_APERTURA) VALUES (" + jornada + ", 1, '" + cajero + "', 'A', SYSDATE, 0)");
            return jornada;
        }

        /// <summary>
        /// Whether the printer PDF printed, after the jobs `antes`, the text file of this name that imprimir.bat
        /// sent it (CUPS names the job after the file), and imprimir.bat removed the file; the job's PDF is removed.
        /// </summary>
        protected static bool ImpresoElTexto(string archivo, string[] antes)
        {
            string pdf = Tests.Impresion.PdfPrinter.DelTexto(archivo, antes);
            if (pdf == null)
                return false;
            File.Delete(pdf);
            for (int i = 0; i < 50 && File.Exists("/tmp/rallator/" + archivo); i++)
                System.Threading.Thread.Sleep(100);
            return !File.Exists("/tmp/rallator/" + archivo);
        }

        /// <summary>Answers a message box with Aceptar, noting its text.</summary>
        protected bool Mensaje(Form f)
        {
            dlgMessageBox box = f as dlgMessageBox;
            if (box == null) return false;
            vistos.Add(box.Message.Text);
            box.btnAceptar.PerformClick();
            return true;
        }

        /// <summary>The answers of a test: an answer that fails notes why and closes the form, so that the call returns.</summary>
        protected Action<Form> Respuestas(Action<Form> answer)
        {
            return f =>
            {
                try { answer(f); }
                catch (Exception ex)
                {
                    vistos.Add(f.GetType().Name + ": " + ex);
                    f.Close();
                }
            };
        }

        /// <summary>A message box is answered; any other form the test does not expect is noted and closed.</summary>
        protected void Otro(Form f)
        {
            if (Mensaje(f)) return;
            vistos.Add(f.GetType().Name + ": " + f.Text);
            f.Close();
        }

        protected static void Clic(Form f, string boton)
        {
            Ui.Find<DevExpress.XtraEditors.SimpleButton>(f, boton).PerformClick();
        }
    }
}
