/*
 * Each test writes rows under its own key and then drives one data-layer entry point: named
 * queries with parameters, paged and typed data sets, saving a typed data set, a rolled-back
 * transaction, a remote rule, and connection failure. Direct SQL goes through a freshly connected
 * General DAL module, which sets up rows and checks results outside the BLLServer under test. The
 * tests share no state besides the database.
 */
using System;
using System.Data;
using RallaTor.BLL;
using RallaTor.DAL;
using RallaTor.Model.General;
using RallaTor.Model.PDV;
using RallaTor.Utils;
using Xunit;

namespace Tests.DataLayer
{
    /// <summary>
    /// The data layer as the program calls it (CApp.bll): BLLServer, the DAL modules, the query catalogue,
    /// against the MariaDB that tests/run.sh prepares (db/setup.sh). Each test makes its own rows. They run
    /// one at a time with the printing tests, whose DAL modules write the same log file.
    /// </summary>
    [Collection("PDF printer")]
    public class DataLayerTests
    {
        private const string Conn = "Oracle.POS";
        private readonly BLLServer bll = new BLLServer { DefaultConnName = Conn };
        /// <summary>
        /// Ten uppercase hex characters from a new GUID. xUnit builds a new instance for each test,
        /// so every test gets its own key for parameter names, reference-code domains and control
        /// codes.
        /// </summary>
        private readonly string id = Guid.NewGuid().ToString("N").Substring(0, 10).ToUpper();
        /// <summary>
        /// Ticks modulo 10^12 keep the document number to at most twelve digits, and the number
        /// differs from run to run.
        /// </summary>
        private readonly long number = DateTime.Now.Ticks % 1000000000000L;

        /// <summary>
        /// Returns a new module that is already connected. Each call opens its own connection, so a
        /// module checked here cannot see uncommitted work from another.
        /// </summary>
        private static IDAL Module()
        {
            IDAL module = new RallaTor.DAL.Oracle.General.General();
            Assert.True(module.Connect(Conn));
            return module;
        }

        /// <summary>
        /// Reads the arguments as name, value pairs. For example, ("Param", id, "Value", "despues")
        /// gives two parameters. An odd count fails on nameValues[i + 1].
        /// </summary>
        private static QueryParams Params(params string[] nameValues)
        {
            QueryParams qp = new QueryParams();
            for (int i = 0; i < nameValues.Length; i += 2)
                qp.AddReplaceParam(nameValues[i], nameValues[i + 1]);
            return qp;
        }

        /// <summary>
        /// Every row goes under the domain id, so a query filtered by RV_DOMAIN = id sees only this
        /// test's rows. Each meaning is "Valor " plus the low value, which
        /// GetTypedDataSetFillsTheTypedTable checks.
        /// </summary>
        private void AddRefCodes(params string[] lowValues)
        {
            foreach (string v in lowValues)
                Module().ExecuteNonQuery("INSERT INTO CG_REF_CODES (RV_DOMAIN, RV_LOW_VALUE, RV_MEANING) VALUES ('" + id + "', '" + v + "', 'Valor " + v + "')");
        }

        [Fact]
        public void NamedQueriesTakeTheirValuesAndDoNotRunWithoutThem()
        {
            Module().ExecuteNonQuery("INSERT INTO CG_PARAMETERS (PARAMETRO, VALOR) VALUES ('" + id + "', 'antes')");

            // The 1 is the count of rows that SetParam changed.
            Assert.Equal(1, bll.ExecuteSql("SetParam", Params("Param", id, "Value", "despues"), "General"));
            Assert.Equal("despues", bll.GetSingleValue("GetParam", Params("Param", id), "General"));

            // A value the query asks for is missing: the query is not run.
            Assert.Equal(-1, bll.ExecuteSql("SetParam", Params("Param", id), "General"));
            // With no Param at all, GetSingleValue gives null instead of running the query.
            Assert.Null(bll.GetSingleValue("GetParam", new QueryParams(), "General"));
            // Reading again shows that the refused SetParam above left the value as it was.
            Assert.Equal("despues", bll.GetSingleValue("GetParam", Params("Param", id), "General"));
        }

        [Fact]
        public void GetDataSetPagesThroughTheRowNumTemplates()
        {
            AddRefCodes("A", "B", "C", "D", "E");

            // With five rows A to E, the arguments 2 and 3 give back the second and third rows, B
            // and C, so the page bounds count from 1 and include both ends.
            DataTable page = bll.getDataSet("General", "CgRefCodes.DOMAINS", 2, 3, Params("RV_DOMAIN", id)).Tables[0];

            Assert.Equal(2, page.Rows.Count);
            Assert.Equal("B", page.Rows[0]["RV_LOW_VALUE"]);
            Assert.Equal("C", page.Rows[1]["RV_LOW_VALUE"]);
        }

        [Fact]
        public void GetTypedDataSetFillsTheTypedTable()
        {
            AddRefCodes("X", "Y");
            CgRefCodes ds = new CgRefCodes();

            // Only the table name and the typed data set's type go to the BLL. The result is
            // merged into ds so the typed accessors can read it.
            Helpers.Merge(bll.getTypedDataSet(ds.GetType(), ds.DOMAINS.TableName, Params("RV_DOMAIN", id)), ds);

            Assert.Equal(2, ds.DOMAINS.Count);
            Assert.Equal("Valor Y", ds.DOMAINS[1].RV_MEANING);
        }

        [Fact]
        public void UpdateDataSetSavesInsertedAndChangedRows()
        {
            DsPDV ds = new DsPDV();
            DsPDV.WMS_DOCUMENTOSRow row = ds.WMS_DOCUMENTOS.NewWMS_DOCUMENTOSRow();
            row.DOCUMENTO = number;
            row.OBSERVACIONES = "nuevo";
            row.FECHA_EMISION = new DateTime(2024, 3, 5);
            ds.WMS_DOCUMENTOS.AddWMS_DOCUMENTOSRow(row);
            // The first save names the table and inserts the new row.
            bll.updateDataSet(ds, ds.WMS_DOCUMENTOS.TableName);

            row.OBSERVACIONES = "cambiado";
            // The same row object is now modified, so this save without a table name has to write
            // an update for it.
            bll.updateDataSet(ds);

            DsPDV read = new DsPDV();
            // A separate data set reads the row back by DOCUMENTO, so the check does not depend on
            // ds.
            Helpers.Merge(bll.getTypedDataSet(typeof(DsPDV), read.WMS_DOCUMENTOS.TableName, Params("DOCUMENTO", number.ToString())), read);
            Assert.Equal("cambiado", read.WMS_DOCUMENTOS[0].OBSERVACIONES);
            Assert.Equal(new DateTime(2024, 3, 5), read.WMS_DOCUMENTOS[0].FECHA_EMISION);
        }

        [Fact]
        public void AnOuterRollbackUndoesAnInnerCommit()
        {
            IDAL module = Module();
            module.BeginTransaction();
            module.ExecuteNonQuery("INSERT INTO CG_PARAMETERS (PARAMETRO, VALOR) VALUES ('" + id + "', 'x')");
            module.Rollback();

            // A second connection counts the key's rows after the rollback, and there must be
            // none.
            Assert.Equal(0L, Convert.ToInt64(Module().ExecuteScalar("SELECT COUNT(1) FROM CG_PARAMETERS WHERE PARAMETRO = '" + id + "'")));
        }

        [Fact]
        public void RemoteExecuteRunsTheRuleOfTheModule()
        {
            Module().ExecuteNonQuery("INSERT INTO CG_CONTROL_INTERNO (CODIGO, VALOR) VALUES ('" + id + "', 7)");
            DataSet ds = new DataSet();
            ds.Tables.Add().Columns.Add("CODIGO");
            ds.Tables[0].Rows.Add(id);

            // The rule receives the data set holding the CODIGO row. The checks below show what it
            // does: it appends a row with the current value, 7, and stores the next value, 8.
            bll.RemoteExecute("General", "GetNextCodeControlValue", ds);

            Assert.Equal("7", ds.Tables[0].Rows[1][0]);
            Assert.Equal(8L, Convert.ToInt64(Module().ExecuteScalar("SELECT VALOR FROM CG_CONTROL_INTERNO WHERE CODIGO = '" + id + "'")));
        }

        [Fact]
        public void AnUnknownQueryNameFails()
        {
            // "fecha" is a query the catalogue knows, which shows that only the unknown name
            // throws.
            Assert.NotNull(bll.GetSingleValue("fecha", "General"));
            Assert.ThrowsAny<Exception>(() => bll.GetSingleValue("NoExisteEsteQuery", "General"));
        }

        [Fact]
        public void ASchemaThatEsquemasLacksDoesNotConnect()
        {
            // Only this test's own BLLServer is changed, because each test gets a new instance.
            bll.DefaultConnName = "Oracle.NOEXISTE";

            Exception e = Assert.Throws<Exception>(() => bll.GetSingleValue("fecha", "General"));
            // The message names the connection that could not be made.
            Assert.Contains("No se ha podido conectar con Oracle.NOEXISTE", e.Message);
        }
    }
}
