/*
 * Prints one document the way the screens do and checks the printed lines. It inserts a client, a
 * document with two detail lines, two SKUs and a WMS_POSDOCTOS format row, all keyed by n so runs
 * do not collide. It then resolves the format through SetInfo, runs ExecuteReport in Print mode
 * with both report tables filtered by the document, and reads back only the job that reached the
 * PDF printer. The "PDF printer" collection keeps these tests from printing alongside one another.
 */
using System;
using System.Collections;
using System.IO;
using RallaTor.DAL;
using RallaTor.GUI;
using RallaTor.Reports.BaseReports;
using RallaTor.Utils;
using Tests.Impresion;
using Xunit;

namespace Tests.Reports
{
    /// <summary>
    /// A document printed through XRBase as the screens do (SetInfo by the format's code, then
    /// ExecuteReport with the tables' parameters): the base report that WMS_V_POSDOCTOS names is filled
    /// through the business layer and goes to the CUPS printer PDF, whose lines are read back.
    /// </summary>
    [Collection("PDF printer")]
    public class XRBaseTests
    {
        /// <summary>
        /// The tick count modulo 10^12 keys every inserted row. n % 100000 is the visible document
        /// number; for example, n = 123456789012 gives 89012.
        /// </summary>
        private readonly long n = DateTime.Now.Ticks % 1000000000000L;

        public XRBaseTests()
        {
            // Every report and business-layer call in this class uses the same connection name
            // that Sql connects with.
            CApp.bll.DefaultConnName = "Oracle.POS";
        }

        /// <summary>
        /// Each statement opens its own module and fails the test at once if the connection is
        /// refused.
        /// </summary>
        private static void Sql(string sql)
        {
            IDAL module = new RallaTor.DAL.Oracle.Reports.Reports();
            Assert.True(module.Connect("Oracle.POS"));
            module.ExecuteNonQuery(sql);
        }

        [Fact]
        public void UnDocumentoSeImprimeConElReporteBaseDeSuFormato()
        {
            Sql("INSERT INTO WMS_SOCIOS (SOCIO, NOMBRE, NIT) VALUES (" + n + ", 'Ana Gomez', '123-4')");
            Sql("INSERT INTO WMS_DOCUMENTOS (DOCUMENTO, SOCIO, TOTAL, SERIE, NO_DOCUMENTO, TIPO_DOCUMENTO, FECHA_EMISION) VALUES (" + n + ", " + n + ", 13.2, 'C', " + n % 100000 + ", 'C', DATE '2026-12-01')");
            Sql("INSERT INTO WMS_SKUS (SKU, DESCRIPCION) VALUES (" + n + ", 'Cafe molido'), (" + (n + 1) + ", 'Azucar')");
            Sql("INSERT INTO WMS_SKUS_X_DOCUMENTO (DOCUMENTO, LINEA, SKU, CANTIDAD, PRECIO_UNITARIO, IMPUESTO, DESCUENTO) VALUES (" + n + ", 1, " + n + ", 2, 5, 0.6, 1), (" + n + ", 2, " + (n + 1) + ", 1, 3, 0, NULL)");
            // The format code is "T" + n, which SetInfo looks up below. It names XRDocumento as
            // the base report, one copy, and the PDF printer.
            Sql("INSERT INTO WMS_POSDOCTOS (CODIGO, FORMATO, BASE_FORMATO, CODIGO_FORMATO, NO_COPIAS, IMPRESORA) VALUES ('T" + n + "', 1, 'XRDocumento', 'COTI', 1, 'PDF')");
            QueryParams param = new QueryParams();
            param.AddReplaceParam("DOCUMENTO", n.ToString());
            Hashtable tablas = new Hashtable();
            // Both the header view and the detail view are filtered by the same DOCUMENTO
            // parameter.
            tablas.Add("TDA_V_REP_DOCUMENTOS", param);
            tablas.Add("TDA_V_REP_DET_DOCUMENTOS", param);
            // The job list is taken before printing so that Impreso returns only the lines of the
            // new job.
            string[] antes = PdfPrinter.Jobs();

            XRInfo info = XRBase.SetInfo("T" + n);
            XRBase report = new XRBase(info.BaseReport, info.CodeReport);
            report.Parametros = info;
            report.BllInstance = CApp.bll;
            report.ExePath = Path.GetTempPath();
            report.Usuario = "ADMIN";
            report.ExecuteReport(XRExecution.Print, false, tablas);

            // The date is expected day first. The user "ADMIN" is expected to print as
            // "Administrador".
            Assert.Equal(new[] {
                "Documento: " + n % 100000,
                "Fecha: 01/12/2026",
                "Cliente: Ana Gomez",
                "NIT: 123-4",
                "Cantidad Descripción Precio Total",
                "2.00 Cafe molido 5.60 10.20",
                "1.00 Azucar 3.00 3.00",
                "Total: 13.20",
                "Atendido por: Administrador" }, PdfPrinter.Impreso(antes));
        }
    }
}
