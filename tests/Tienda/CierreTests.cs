/*
 * Drives the shift close that opens from the login entry CerrarJornada. The first test builds an
 * open shift by billing two cash sales, of 113 and 50, through the payment screen. It uses a
 * receipt book with a series of its own, which is deleted whatever the sales did. It then runs the
 * close: it reads the total label and the summary grid, opens the report to take its
 * cashier-register table, and confirms the close. The second test checks the one message shown
 * when the cashier has no open shift.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.Windows.Forms;
using RallaTor.Tienda.MainForms;
using RallaTor.Tienda.MainForms.Forms;
using RallaTor.Tienda.MainForms.Forms.CierreConsol;
using Tests.SolveRo;
using Xunit;

namespace Tests.Tienda
{
    /// <summary>
    /// The shift close as the log-in opens it (Cerrar Jornada, F10): what the cashier's open shift took, its
    /// cashier register report (the Crystal report through the stand-in viewer) and the close itself.
    /// </summary>
    [Collection("CApp")]
    public class CierreTests : Pantallas
    {
        [Fact]
        public void LaJornadaSeCierraConSusTotalesYSuRegistroPorCajero()
        {
            // Cajero returns the user name that the shift rows are keyed by; it is used below to
            // find the open shift.
            string cajero = Caja.Cajero(id);
            // The series is named after the test id, with numbers 1 to 100, current number 0 and
            // active, so the two invoices can be numbered.
            Caja.Sql("INSERT INTO TDA_TALONARIOS (CAJA, SERIE, NUMERO_INICIAL, NUMERO_FINAL, ACTUAL, ACTIVO) VALUES (1, '" + id + "', 1, 100, 0, 'S')");
            // 113 + 50 = 163, which is the shift total checked at the end.
            string[] productos = { Producto(113m), Producto(50m) };
            try
            {
                // Two cash sales of the shift, billed and paid on the payment screen, which posts their receipts.
                Ui.Run(() =>
                {
                    try
                    {
                        frmMainPOS pos = Caja.Facturacion(id);
                        foreach (string producto in productos)
                        {
                            Caja.Escanear(pos, producto);
                            Caja.Tecla(pos, Keys.F12);
                        }
                        return 0;
                    }
                    finally { Caja.Cerrar(); }
                }, Respuestas(f =>
                {
                    // The payment screen is paid in full in cash at its own total, and F12
                    // confirms it. The main, login and order-detail forms are left as they are.
                    if (f is frmPayments pago)
                    {
                        Caja.Efectivo(pago, Convert.ToDecimal(pago.rowTotal.Properties.Value));
                        Caja.Tecla(pago, Keys.F12);
                    }
                    else if (!(f is frmMainPOS || f is frmLogin || f is frmOrderDetail)) Otro(f);
                }));
            }
            finally { Caja.Sql("DELETE FROM TDA_TALONARIOS WHERE SERIE = '" + id + "'"); }
            // Read after the sales and before the close, while the shift still has state A.
            long jornada = Convert.ToInt64(Caja.Sql("SELECT JORNADA FROM TDA_JORNADAS WHERE USUARIO = '" + cajero + "' AND ESTADO = 'A'"));
            string total = null;
            int pagos = 0;
            DataTable registro = null;

            Ui.Run(() =>
            {
                // Logging in on the CerrarJornada entry with the password 'clave' followed by the
                // id is what brings up the close screen.
                Caja.Entrar(Caja.Login("CerrarJornada"), "clave" + id);
                Caja.Cerrar();
                return 0;
            }, Respuestas(f =>
            {
                if (f is FrmCierreJornada2)
                {
                    // The screen may come to the top again between the steps: it is left to them.
                    if (registro != null) return;
                    total = Ui.Find<DevExpress.XtraEditors.LabelControl>(f, "lblTotal").Text;
                    pagos = ((DataTable)Ui.Find<DevExpress.XtraGrid.GridControl>(f, "gcResumen").DataSource).Rows.Count;
                    // The report is asked for before the close, so its table reflects the open
                    // shift. Both clicks are made on one pass of this handler.
                    Clic(f, "btnReporte");
                    Clic(f, "btnCerrar");
                }
                else if (f is FrmReporte)
                {
                    // The viewer shows each table of the report on its tab.
                    TabPage tab = Ui.Find<CrystalReportViewer>(f, "crvReporte").Controls.OfType<TabControl>().Single()
                        .TabPages.Cast<TabPage>().Single(t => t.Text == "WMS_V_REGISTRO_CAJEROS");
                    // Once registro is set, the close screen's branch above stops acting when the
                    // screen comes back.
                    registro = (DataTable)tab.Controls.OfType<DataGridView>().Single().DataSource;
                    f.Close();
                }
                else if (f is RallaTor.GUI.Dialogs.MessageBoxes.dlgMessageBox box && box.Message.Text.StartsWith("¿"))
                {
                    vistos.Add(box.Message.Text);
                    box.btnAceptar.PerformClick();
                }
                else Otro(f);
            }));

            // The question names the shift number read before the close, and the notice comes
            // after it.
            Assert.Equal(new[] { "¿Cerrar la jornada " + jornada + "?", "Jornada cerrada" }, vistos);
            // N2 uses the current culture, so the label must format 163 the same way.
            Assert.Equal("Total de la jornada: " + 163m.ToString("N2"), total);
            // The summary has one row, because both sales were paid with the same cash payment
            // type.
            Assert.Equal(1, pagos);
            Assert.Equal(2, registro.Rows.Count);
            // Two register rows, one for each sale, whose VALOR adds up to 113 + 50.
            Assert.Equal(163m, registro.Rows.Cast<DataRow>().Sum(r => Convert.ToDecimal(r["VALOR"])));
            Assert.Equal("C", Caja.Sql("SELECT ESTADO FROM TDA_JORNADAS WHERE JORNADA = " + jornada));
            // Besides state C, the close must stamp a closing date on the shift.
            Assert.Equal(1m, Convert.ToDecimal(Caja.Sql("SELECT COUNT(1) FROM TDA_JORNADAS WHERE JORNADA = " + jornada + " AND FECHA_CIERRE IS NOT NULL")));
        }

        [Fact]
        public void SinJornadaAbiertaNoHayQueCerrar()
        {
            // The cashier is registered but sells nothing, so no shift was opened for it.
            Caja.Cajero(id);
            Ui.Run(() =>
            {
                Caja.Entrar(Caja.Login("CerrarJornada"), "clave" + id);
                Caja.Cerrar();
                return 0;
            }, Respuestas(Otro));

            // That message must be the only one seen.
            Assert.Equal(new[] { "No hay ninguna jornada abierta para el usuario" }, vistos);
        }
    }
}
