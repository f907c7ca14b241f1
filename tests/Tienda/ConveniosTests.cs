using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BNConvenios;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using RallaTor.GUI;
using RallaTor.Tienda.MainForms.Forms;
using Tests.SolveRo;
using Xunit;

namespace Tests.Tienda
{
    /// <summary>
    /// The BN utility bills ("Convenios") of the service screen as billing opens it (Alt+R, the Agua panel): a
    /// service's pending receipts asked of the BN stand-in, one paid (its receipt recorded and printed), the shift
    /// report, the payment reversed at the bank; then the bank's error answers, and the review of incomplete
    /// payments, whose voucher the bank does not know. The BN stand-in (stubs/BNConvenios) listens on the port of
    /// App.config (8207).
    /// </summary>
    [Collection("CApp")]
    public class ConveniosTests : IDisposable
    {
        private static readonly Lazy<Servidor> Banco = new Lazy<Servidor>(() =>
            new Servidor(new Uri(Ajustes.DelPrograma("Tienda_cr_fi_bncr_wservices_Convenios")).Port));

        private readonly string id = Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
        private readonly string log = Path.Combine(Path.GetTempPath(), "convenios-" + Guid.NewGuid().ToString("N")) + "/";
        private readonly int empresa = 1000 + (int)(BitConverter.ToUInt32(Guid.NewGuid().ToByteArray(), 0) % 30000);
        private readonly Pasos pasos = new Pasos();
        private readonly Servicio servicio;
        private readonly Recibo viejo, nuevo;

        public ConveniosTests()
        {
            Caja.Preparar(log);
            Caja.Cajero(id);
            // A biller of the test's own: one convention paid in any amount (C), without the oldest-first rule,
            // queried by the service number (key kind 1).
            Caja.Sql("INSERT INTO TDA_BN_CONVENIOS (COD_EMPRESA, NOMBRE_EMPRESA, COD_CONVENIO, NOMBRE_CONVENIO, TIPO_PAGO, VALIDAR_ANTIGUEDAD) VALUES (" + empresa + ", 'Acueducto " + id + "', 1, 'Agua " + id + "', 'C', 'N')");
            Caja.Sql("INSERT INTO TDA_BN_LLAVES (COD_EMPRESA, COD_CONVENIO, TIPO_LLAVE, DESCRIPCION) VALUES (" + empresa + ", 1, 1, 'Número de servicio')");
            servicio = Banco.Value.AgregarServicio(empresa, 1, 1, "S" + id, "Cliente " + id, "CRC");
            viejo = Banco.Value.AgregarRecibo(servicio, "R1" + id, "1001", "202610", 5000m, new DateTime(2026, 10, 31));
            nuevo = Banco.Value.AgregarRecibo(servicio, "R2" + id, "1002", "202611", 6500m, new DateTime(2026, 11, 30));
        }

        public void Dispose()
        {
            Directory.Delete(log, true);
        }

        /// <summary>The service screen of billing (Alt+R) answered with the steps given; closed by the last of them.</summary>
        private void EnServicios()
        {
            Ui.Run(() =>
            {
                try
                {
                    Caja.Tecla(Caja.Facturacion(id), Keys.Alt | Keys.R);
                    return true;
                }
                finally { Caja.Cerrar(); Ajustes.Restaurar(); }
            }, pasos.Respuesta());
            Assert.True(pasos.Pendientes == 0 && !pasos.Mensajes.Any(m => m.StartsWith("error")), string.Join("\n", pasos.Mensajes));
            Assert.DoesNotContain(pasos.Mensajes, m => m.StartsWith("error"));
        }

        /// <summary>The Agua panel with the test's biller and service chosen and its key typed, then Consultar.</summary>
        private void Consultar(frmPagoServicios f, string llave)
        {
            pasos.Luego(f, () =>
            {
                Caja.Field<SimpleButton>(f, "btnAgua").PerformClick();
                ImageComboBoxEdit inst = Caja.Field<ImageComboBoxEdit>(f, "iCBoxAgua_Inst");
                for (int i = 0; i < inst.Properties.Items.Count; i++)
                    if (Convert.ToString(((ComboBoxItem)inst.Properties.Items[i]).Value) == empresa.ToString())
                        inst.SelectedIndex = i;
                Caja.Field<Control>(f, "txtLlave").Text = llave;
                Caja.Field<SimpleButton>(f, "btnConsAgua").PerformClick();
            });
        }

        private static DataTable Tabla(GridView vista)
        {
            return (DataTable)vista.GridControl.DataSource;
        }

        private string Comprobante()
        {
            return Convert.ToString(Caja.Sql("SELECT MAX(NNUMCOMPROBANTE) FROM TDA_BN_REQ WHERE NCODEMPRESA = " + empresa));
        }

        /// <summary>A table of the Crystal report the screen shows, as the stand-in holds it.</summary>
        private static DataTable Reporte(frmPagoServicios f, string tabla)
        {
            object rep = Caja.Field<CrystalDecisions.Windows.Forms.CrystalReportViewer>(f, "crystalReportViewer1").ReportSource;
            var t = ((CrystalDecisions.CrystalReports.Engine.ReportDocument)rep).Database.Tables[tabla];
            return (DataTable)t.GetType().GetProperty("Data", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(t);
        }

        [Fact]
        public void UnReciboBNSePagaSeReversaYElReporteCuentaSoloLoCobrado()
        {
            DataTable pendientes = null, reporte = null, encabezado = null;
            string nombre = null, reversado = null, cobrado = null;
            pasos
                .Paso<frmPagoServicios>(f => Consultar(f, "S" + id))
                .Paso<frmPagoServicios>(f =>
                {
                    pendientes = Tabla(Caja.Field<GridView>(f, "gridView3")).Copy();
                    nombre = Caja.Field<Control>(f, "txtNombClient").Text;
                    pasos.Clic(f, "sbtnPagar");
                })
                // The payment reversed.
                .Paso<frmPagoServicios>(f => { reversado = Comprobante(); pasos.Clic(f, "sBtnRev"); })
                .Paso<frmPagoServicios>(f =>
                {
                    GridView lista = Caja.Field<GridView>(f, "gridView4");
                    for (int i = 0; i < lista.RowCount; i++)
                        if (Convert.ToString(lista.GetRowCellValue(i, "COMPROBANTE")) == reversado)
                            lista.FocusedRowHandle = i;
                    pasos.Clic(f, "sBtnRevP");
                })
                // The receipt, owed again, paid again; then an amount above the next one, which the bank refuses.
                .Paso<frmPagoServicios>(f => Consultar(f, "S" + id))
                .Paso<frmPagoServicios>(f => pasos.Clic(f, "sbtnPagar"))
                .Paso<frmPagoServicios>(f => { cobrado = Comprobante(); Consultar(f, "S" + id); })
                .Paso<frmPagoServicios>(f =>
                {
                    Caja.Field<Control>(f, "txtmonto").Text = "7000";
                    pasos.Clic(f, "sbtnPagar");
                })
                .Paso<frmPagoServicios>(f => pasos.Clic(f, "sBtnRepAgua"))
                .Paso<frmPagoServicios>(f =>
                {
                    reporte = Reporte(f, "DETALLE");
                    encabezado = Reporte(f, "ENCABEZADO");
                    pasos.Clic(f, "btnCancelar");
                });

            EnServicios();

            // The bank's pending receipts of the service, oldest first, with its holder.
            Assert.Equal("Cliente " + id, nombre);
            Assert.Equal(new[] { "R1" + id, "R2" + id }, pendientes.Rows.Cast<DataRow>().Select(r => r["RECIBO"].ToString()).ToArray());
            Assert.Equal(5000m, pendientes.Rows[0]["MONTO"]);
            Assert.Equal(2, pasos.Mensajes.Count(m => m == "Pago realizado con éxito"));
            Assert.Contains("Reversión realizada con éxito", pasos.Mensajes);
            Assert.Contains(pasos.Mensajes, m => m.StartsWith("06 Monto inválido"));

            // The payment as the program recorded it: the request, the bank's answer, the receipt of the till with
            // the service's holder, printed so.
            Assert.Equal("00", Caja.Sql("SELECT STRCODRES FROM TDA_BN_RES WHERE NNUMCOMPROBANTE = " + cobrado));
            object recibo = Caja.Sql("SELECT DOCUMENTO FROM TDA_RECIBOS_SERV WHERE TIPO = 'RBN' AND ID_TRANS = '" + cobrado + "'");
            Assert.Equal(5000m, Convert.ToDecimal(Caja.Sql("SELECT TOTAL FROM TDA_RECIBOS_SERV WHERE DOCUMENTO = " + recibo)));
            Assert.Contains("Cliente: Cliente " + id, Convert.ToString(Caja.Sql("SELECT TDA_F_TEXTO_RECIBO_SERV(" + recibo + ", 5030) FROM DUAL")));

            // Reversed: marked on the request, and at the bank the receipt was owed again (and then paid).
            Assert.Equal("L" + id, Caja.Sql("SELECT REVERSADO_POR FROM TDA_BN_REQ WHERE NNUMCOMPROBANTE = " + reversado));
            Assert.Equal("2", Banco.Value.BuscarTransaccion(empresa, 1, int.Parse(reversado)).Estado);
            Assert.Equal(0m, viejo.Pendiente);

            // The shift's report counts what was collected: neither the reversed payment nor the refused one.
            Assert.Equal(new[] { cobrado }, reporte.Rows.Cast<DataRow>().Select(r => r["COMPROBANTE"].ToString()).ToArray());
            Assert.Equal("5000", encabezado.Rows[0]["TOTAL"]);
        }

        [Fact]
        public void ElBancoRechazaLoQueNoPuedeCobrarYNoConoceElPagoIncompleto()
        {
            pasos
                // A key the bank does not know.
                .Paso<frmPagoServicios>(f => Consultar(f, "X" + id))
                // An amount above the receipt: the bank refuses it and nothing is recorded as paid.
                .Paso<frmPagoServicios>(f => Consultar(f, "S" + id))
                .Paso<frmPagoServicios>(f =>
                {
                    Caja.Field<Control>(f, "txtmonto").Text = "7000";
                    pasos.Clic(f, "sbtnPagar");
                })
                // The payment left without an approval is among the incomplete ones; the bank does not know it.
                .Paso<frmPagoServicios>(f => pasos.Clic(f, "sbtnRevisarPago"))
                .Paso<frmCargando>(f => f.Close())
                .Paso<frmPagoServicios>(f =>
                {
                    GridView lista = Caja.Field<GridView>(f, "gridView4");
                    for (int i = 0; i < lista.RowCount; i++)
                        if (Convert.ToString(lista.GetRowCellValue(i, "COMPROBANTE")) == Comprobante())
                            lista.FocusedRowHandle = i;
                    pasos.Clic(f, "sBtnRevP");
                })
                .Paso<frmPagoServicios>(f => pasos.Clic(f, "btnCancelar"));

            EnServicios();

            string comprobante = Comprobante();
            Assert.Contains(pasos.Mensajes, m => m.StartsWith("02 Servicio no existe"));
            Assert.Contains(pasos.Mensajes, m => m.StartsWith("06 Monto inválido"));
            Assert.Contains("No se registro ninguna transacción", pasos.Mensajes);
            Assert.Contains(pasos.Mensajes, m => m.StartsWith("Error al consultar la transaccion 03"));
            Assert.Equal("06", Caja.Sql("SELECT STRCODRES FROM TDA_BN_RES WHERE NNUMCOMPROBANTE = " + comprobante));
            Assert.Equal(0m, Convert.ToDecimal(Caja.Sql("SELECT COUNT(1) FROM TDA_RECIBOS_SERV WHERE TIPO = 'RBN' AND ID_TRANS = '" + comprobante + "'")));
            Assert.Equal(1m, Convert.ToDecimal(Caja.Sql("SELECT COUNT(1) FROM TDA_BN_BITACORA WHERE COMPROBANTE = '" + comprobante + "' AND ESTADO = '03'")));
            Assert.Null(Banco.Value.BuscarTransaccion(empresa, 1, int.Parse(comprobante)));
            Assert.Equal(5000m, viejo.Pendiente);
        }
    }
}
