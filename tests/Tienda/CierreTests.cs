using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.Windows.Forms;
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
            string cajero = Caja.Cajero(id);
            long jornada = Jornada(cajero);
            Factura(cajero, jornada, "", "J", "1", 113m);
            Factura(cajero, jornada, "", "J", "2", 50.5m);
            string total = null;
            int pagos = 0;
            DataTable registro = null;

            Ui.Run(() =>
            {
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
                    Clic(f, "btnReporte");
                    Clic(f, "btnCerrar");
                }
                else if (f is FrmReporte)
                {
                    // The viewer shows each table of the report on its tab.
                    TabPage tab = Ui.Find<CrystalReportViewer>(f, "crvReporte").Controls.OfType<TabControl>().Single()
                        .TabPages.Cast<TabPage>().Single(t => t.Text == "WMS_V_REGISTRO_CAJEROS");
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

            Assert.Equal(new[] { "¿Cerrar la jornada " + jornada + "?", "Jornada cerrada" }, vistos);
            Assert.Equal("Total de la jornada: " + 163.5m.ToString("N2"), total);
            Assert.Equal(1, pagos);
            Assert.Equal(2, registro.Rows.Count);
            Assert.Equal(163.5m, registro.Rows.Cast<DataRow>().Sum(r => Convert.ToDecimal(r["VALOR"])));
            Assert.Equal("C", Caja.Sql("SELECT ESTADO FROM TDA_JORNADAS WHERE JORNADA = " + jornada));
            Assert.Equal(1m, Convert.ToDecimal(Caja.Sql("SELECT COUNT(1) FROM TDA_JORNADAS WHERE JORNADA = " + jornada + " AND FECHA_CIERRE IS NOT NULL")));
        }

        [Fact]
        public void SinJornadaAbiertaNoHayQueCerrar()
        {
            Caja.Cajero(id);
            Ui.Run(() =>
            {
                Caja.Entrar(Caja.Login("CerrarJornada"), "clave" + id);
                Caja.Cerrar();
                return 0;
            }, Respuestas(Otro));

            Assert.Equal(new[] { "No hay ninguna jornada abierta para el usuario" }, vistos);
        }
    }
}
