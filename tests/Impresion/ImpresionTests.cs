/*
 * Writes an invoice, its payment and a ticket format into the database under one numeric key, then
 * prints through Impresion to a named printer. For the PDF printer, the test compares the lines
 * read back from the new print job and checks that the document's print count was recorded. Each
 * test builds its rows with Factura first and then a configured Impresion from the Impresion
 * helper, in that order. A missing printer must raise an error and leave the count NULL, and a
 * description containing an ellipsis must wrap at a word without stalling the print.
 */
using System;
using System.Linq;
using System.Data.OracleClient;
using Impresion;
using RallaTor.BLL;
using Xunit;

namespace Tests.Impresion
{
    /// <summary>
    /// Printing a format of the database (PAR_FORMATO_IMPRESIONES, PAR_COLUMNAS_FORMATO) for a document, as
    /// the screens do (SetMensajeImpresion, ImprimirDocumento), on the CUPS printer PDF that tests/run.sh
    /// prepares (tests/Impresion/printer.sh); the printed lines are read back from the PDF it writes.
    /// </summary>
    [Collection("PDF printer")]
    public class ImpresionTests
    {
        /// <summary>
        /// Borrows the connection string of the Oracle.POS connection from a BLLServer, so these
        /// tests connect directly with OracleConnection.
        /// </summary>
        private readonly string conexion = new BLLServer { DefaultConnName = "Oracle.POS" }.ConnectionString;
        /// <summary>
        /// One key of at most twelve digits serves as partner, document, format and first SKU. The
        /// second SKU is n + 1.
        /// </summary>
        private readonly long n = DateTime.Now.Ticks % 1000000000000L;

        /// <summary>
        /// The values bind in order as :p0, :p1 and so on. A name used twice in the SQL, such as
        /// :p0 in the document insert, is bound once.
        /// </summary>
        private void Sql(string sql, params object[] valores)
        {
            using (OracleConnection cnn = new OracleConnection(conexion))
            {
                cnn.Open();
                OracleCommand cmd = new OracleCommand(sql, cnn);
                for (int i = 0; i < valores.Length; i++)
                    cmd.Parameters.AddWithValue("p" + i, valores[i]);
                cmd.ExecuteNonQuery();
            }
        }

        private object Valor(string sql, long clave)
        {
            using (OracleConnection cnn = new OracleConnection(conexion))
            {
                cnn.Open();
                OracleCommand cmd = new OracleCommand(sql, cnn);
                cmd.Parameters.AddWithValue("p0", clave);
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>An invoice of two lines (one with a discount) and a cash payment, and its ticket format.</summary>
        private void Factura(string cafe = "Cafe molido")
        {
            Sql("INSERT INTO WMS_SOCIOS (SOCIO, NOMBRE) VALUES (:p0, 'Ana Gomez')", n);
            // NO_DOCUMENTO is n % 100000, which prints after the series as "A-" plus that number.
            Sql("INSERT INTO WMS_DOCUMENTOS (DOCUMENTO, SOCIO, TOTAL, SERIE, NO_DOCUMENTO, TIPO_DOCUMENTO) VALUES (:p0, :p0, 13.2, 'A', :p1, 'F')", n, n % 100000);
            Sql("INSERT INTO WMS_SKUS (SKU, DESCRIPCION) VALUES (:p0, :p2), (:p1, 'Azucar')", n, n + 1, cafe);
            Sql("INSERT INTO WMS_SKUS_X_DOCUMENTO (DOCUMENTO, LINEA, SKU, CANTIDAD, PRECIO_UNITARIO, IMPUESTO, DESCUENTO) VALUES (:p0, 1, :p0, 2, 5, 0.6, 1), (:p0, 2, :p1, 1, 3, 0, NULL)", n, n + 1);
            Sql("INSERT INTO WMS_PAGO_DOCUMENTOS (DOCUMENTO, LINEA, TIPO_PAGO, VALOR, PAGADO) VALUES (:p0, 1, 1, 13.2, 20)", n);
            // FORMATO, SECUENCIA, ALINEACION (Orientacion), VARIABLE, VALOR, LINEA_PADRE
            string linea = "INSERT INTO PAR_FORMATO_IMPRESIONES (FORMATO, SECUENCIA, ALINEACION, VARIABLE, VALOR, TIPO_LETRA, TAMAÑO, ATRIBUTOS, LINEA_PADRE) VALUES (:p0, :p1, :p2, :p3, :p4, 'DejaVu Sans', 8, :p5, :p6)";
            Sql(linea, n, 1, 0, 1, "TIENDA CENTRAL", "", DBNull.Value);
            Sql(linea, n, 2, 0, 813, "", "", DBNull.Value);
            Sql(linea, n, 3, 1, 804, "", "", DBNull.Value);
            Sql(linea, n, 4, 2, 810, "Detalle", "HCh", DBNull.Value);
            // LINEA_PADRE 4 ties this discount line to sequence 4, the detail. In the expected
            // output the discount appears right after the first item's line, before the second
            // item.
            Sql(linea, n, 5, 0, 817, "", "", 4);
            Sql(linea, n, 6, 1, 809, "", "", DBNull.Value);
            Sql(linea, n, 7, 1, 2, "", "", DBNull.Value);
            Sql(linea, n, 8, 0, 846, "", "", DBNull.Value);
            // FORMATO, SECUENCIA, COLUMNA, ENCABEZADO, ALINEACION, ANCHO (and the heading's: ALINEACIONE, ANCHOE).
            // Mono's System.Drawing places and measures text in the printer's points whatever PageUnit says,
            // so the widths are the millimetres of the format taken as points: wide enough for each word.
            string columna = "INSERT INTO PAR_COLUMNAS_FORMATO (FORMATO, SECUENCIA, COLUMNA, ENCABEZADO, ALINEACION, ANCHO, LINEAS, TIPO_LETRA, TAMAÑO, ALINEACIONE, ANCHOE, TIPO_LETRAE, TAMAÑOE) VALUES (:p0, :p1, :p2, :p3, :p4, :p5, 0, 'DejaVu Sans', 8, :p4, :p5, 'DejaVu Sans', 8)";
            Sql(columna, n, 1, 1, "", 1, 200);
            Sql(columna, n, 2, 1, "Factura: ", 0, 200);
            Sql(columna, n, 3, 1, "Cliente:", 0, 90);
            Sql(columna, n, 4, 1, "Cant", 0, 30);
            Sql(columna, n, 4, 2, "Descripcion", 0, 90);
            Sql(columna, n, 4, 3, "Precio", 2, 45);
            Sql(columna, n, 4, 4, "Total", 2, 45);
            Sql(columna, n, 5, 1, "Descuento: ", 0, 200);
            Sql(columna, n, 6, 1, "Total:", 0, 90);
            Sql(columna, n, 7, 1, "Vuelto:", 0, 90);
            Sql(columna, n, 8, 1, "", 0, 200);
        }

        /// <summary>
        /// Sets up printing of document n with format n, as a single ticket copy on the given
        /// printer. The message must be set before ImprimirDocumento is called.
        /// </summary>
        private global::Impresion.Impresion Impresion(string impresora)
        {
            global::Impresion.Impresion impresion = new global::Impresion.Impresion();
            impresion.Conexion = conexion;
            MensajeImpresion msg = new MensajeImpresion();
            msg.Impresora = impresora;
            msg.TipoFormato = TipoFormato.Ticket;
            msg.Llave1 = n;
            msg.Copias = 1;
            msg.Formato = n;
            impresion.SetMensajeImpresion(msg);
            return impresion;
        }

        [Fact]
        public void ImprimeLaFacturaConElFormatoDeLaBaseDeDatos()
        {
            Factura();
            // The jobs that already exist are noted before printing, so Impreso reads only the
            // lines of the job this print adds.
            string[] antes = PdfPrinter.Jobs();

            Impresion("pdf").ImprimirDocumento();

            Assert.Equal(new[] {
                "TIENDA CENTRAL",
                "Factura: A-" + (n % 100000),
                "Cliente: Ana Gomez",
                "Detalle",
                "Cant Descripcion Precio Total",
                "2.00 Cafe molido 5.60 10.20",
                "Descuento: 1.00",
                "1.00 Azucar 3.00 3.00",
                "Total: 13.20",
                "Vuelto: 6.80",
                "TRECE CON 20/100" }, PdfPrinter.Impreso(antes));
            // A successful print sets the document's IMPRESIONES count to 1.
            Assert.Equal(1m, Valor("SELECT IMPRESIONES FROM WMS_DOCUMENTOS WHERE DOCUMENTO = :p0", n));
        }

        [Fact]
        public void UnaDescripcionConPuntosSuspensivosSePartePorPalabrasYNoDetieneLaImpresion()
        {
            Factura("Cafe... molido de altura");
            string[] antes = PdfPrinter.Jobs();

            // The print runs on a task with a 60-second limit, so a print that never ends fails
            // the test instead of blocking the run.
            Assert.True(System.Threading.Tasks.Task.Run(() => Impresion("pdf").ImprimirDocumento()).Wait(TimeSpan.FromSeconds(60)));

            // Skipping the five heading lines reaches the first item. Its description is too wide
            // for its column of 90, so it breaks after "molido", and "de altura" follows on a line
            // of its own.
            Assert.Equal(new[] { "2.00 Cafe... molido 5.60 10.20", "de altura" }, PdfPrinter.Impreso(antes).Skip(5).Take(2));
        }

        [Fact]
        public void UnaImpresoraQueNoExisteDetieneElDocumentoSinMarcarloImpreso()
        {
            Factura();

            Exception ex = Assert.Throws<Exception>(() => Impresion("NOEXISTE").ImprimirDocumento());

            Assert.Equal("No se encontro la impresora NOEXISTE", ex.Message);
            // The failed print leaves IMPRESIONES NULL, which shows the document was not marked as
            // printed.
            Assert.Equal(DBNull.Value, Valor("SELECT IMPRESIONES FROM WMS_DOCUMENTOS WHERE DOCUMENTO = :p0", n));
        }
    }
}
