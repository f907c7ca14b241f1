/*
 * Checks that the billing screen warns when the cash a cashier's shift holds goes over the till
 * limit. xUnit makes a new instance for each test, so each test gets its own eight-character
 * cashier id and its own temporary log folder. The constructor hands the folder to Caja and then
 * registers the cashier, and Dispose deletes the folder afterwards. The limit is set by swapping
 * CApp.bll for a ConLimite layer whose GetParam query returns a fixed MMEC value. The original
 * layer is put back in a finally, so later tests in the CApp collection, which xUnit runs one at a
 * time, see it again.
 */
using System;
using System.Collections.Generic;
using System.IO;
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
    /// The till limit (parameter MMEC): after a cashier's work at the billing screen, the cash in the till
    /// for the shift less its withdrawals is checked against it.
    /// </summary>
    [Collection("CApp")]
    public class CajaTests : IDisposable
    {
        /// <summary>
        /// Eight upper-case hex characters from a new GUID. The SQL below finds the cashier's rows
        /// by 'L' followed by this id.
        /// </summary>
        private readonly string id = Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
        /// <summary>
        /// A new folder name under the temp path, ending in a slash. Dispose deletes it
        /// recursively, so nothing written there outlives the test.
        /// </summary>
        private readonly string log = Path.Combine(Path.GetTempPath(), "caja-" + Guid.NewGuid().ToString("N")) + "/";

        public CajaTests()
        {
            Caja.Preparar(log);
            Caja.Cajero(id);
        }

        public void Dispose()
        {
            Directory.Delete(log, true);
        }

        /// <summary>The business layer of the program with parameter MMEC of its own (GetParam of module General).</summary>
        private class ConLimite : BLLServer
        {
            public ConLimite(string valor)
            {
                DefaultConnName = "Oracle.POS";
                LoadModules("General", DefaultConnName);
                // LoadModules stores each module under its module name followed by its connection
                // name, so this key reaches the General module loaded for Oracle.POS, and the cast
                // gives its IDAL.
                IDAL general = (IDAL)((ModuleDef)loadModules["General" + DefaultConnName]).module;
                // Both branches keep the &Param& placeholder. MMEC returns valor as text, and any
                // other parameter still reads CG_PARAMETERS, so only the limit changes.
                general.QueryMap["GetParam"] = "SELECT CASE WHEN '&Param&' = 'MMEC' THEN '" + valor + "' ELSE (SELECT VALOR FROM CG_PARAMETERS WHERE PARAMETRO = '&Param&') END FROM DUAL";
            }
        }

        [Fact]
        public void ElEfectivoDeLaJornadaSobreElLimiteAvisa()
        {
            BLLServer bll = CApp.bll;
            // The swap must happen before the billing screen opens so that the screen reads the
            // 1000 limit.
            CApp.bll = new ConLimite("1000");
            List<string> mensajes = new List<string>();
            try
            {
                Ui.Run(() =>
                {
                    frmMainPOS pos = Caja.Facturacion(id);
                    // The shift opened with 600, took 500 in cash on one invoice and 50 went out: 1050 in the till.
                    object jornada = Caja.Sql("SELECT MAX(JORNADA) FROM TDA_JORNADAS WHERE USUARIO = 'L" + id + "'");
                    // A random document number from 700000000000 to 700000000000 + 99999999999, so
                    // runs do not reuse a key. The same number is also used as the withdrawal's
                    // key.
                    long documento = 700000000000L + Math.Abs(Guid.NewGuid().GetHashCode()) % 100000000000L;
                    Caja.Sql("UPDATE TDA_JORNADAS SET MONTO_APERTURA = 600 WHERE JORNADA = " + jornada);
                    Caja.Sql("INSERT INTO WMS_DOCUMENTOS (DOCUMENTO, JORNADA, CAJA, CREADO_POR, TIPO_DOCUMENTO) VALUES (" + documento + ", " + jornada + ", 1, 'L" + id + "', 'F')");
                    Caja.Sql("INSERT INTO WMS_PAGO_DOCUMENTOS (DOCUMENTO, TIPO_PAGO, LINEA, VALOR) VALUES (" + documento + ", 3, 1, 500)");
                    // The 900 is paid with type 1 on the same invoice. It is not part of the 1050
                    // traced above, which counts only the 500 of type 3.
                    Caja.Sql("INSERT INTO WMS_PAGO_DOCUMENTOS (DOCUMENTO, TIPO_PAGO, LINEA, VALOR) VALUES (" + documento + ", 1, 2, 900)");
                    Caja.Sql("INSERT INTO TDA_RETIROS (RETIRO, JORNADA, CAJA, MONTO, FECHA, USUARIO) VALUES (" + documento + ", " + jornada + ", 1, 50, SYSDATE, 'L" + id + "')");
                    Caja.Tecla(pos, Keys.Alt | Keys.I);
                    Caja.Cerrar();
                    return 0;
                }, f =>
                {
                    // Every form that comes to the top is passed here. Message boxes are recorded
                    // and accepted, and any other form is closed, so the run can end.
                    dlgMessageBox box = f as dlgMessageBox;
                    if (box != null)
                    {
                        mensajes.Add(box.Message.Text);
                        box.btnAceptar.PerformClick();
                    }
                    else f.Close();
                });
            }
            finally
            {
                CApp.bll = bll;
            }

            // The warning only has to appear among the recorded messages; other messages may come
            // before or after it.
            Assert.Contains("Se ha llegado al Monto máximo establecido para Retiros de caja. Comuniquese con su Supervisor", mensajes);
        }
    }
}
