using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using CrystalDecisions.CrystalReports.Engine;
using DevExpress.XtraGrid.Views.Grid;
using RallaTor.GUI.Dialogs.MessageBoxes;
using RallaTor.Tienda.MainForms;
using RallaTor.Tienda.MainForms.Forms;
using Tests.Impresion;
using Tests.SolveRo;
using Xunit;

namespace Tests.Tienda
{
    /// <summary>
    /// The service payments that billing opens by Alt+R (frmPagoServicios): phone top-ups through the top-up web
    /// service (stand-in stubs/RecargasHost), Nicaragua top-ups through WSgenericRT (stubs/LanmeTiaHost), Western
    /// Union transfers invoiced and reprinted, the bills of CNFL and the Davivienda transactions. Each test makes its
    /// own cashier and shift; the stand-ins listen on the ports of App.config.
    /// </summary>
    [Collection("CApp")]
    public class ServiciosTests : IDisposable
    {
        private readonly string id = Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
        private readonly string log = Path.Combine(Path.GetTempPath(), "servicios-" + Guid.NewGuid().ToString("N")) + "/";

        public ServiciosTests()
        {
            Caja.Preparar(log);
            ConfiguracionCliente();
            Caja.Cajero(id);
            Direcciones();
        }

        public void Dispose()
        {
            Directory.Delete(log, true);
        }

        #region Helpers

        /// <summary>
        /// Mono's System.Web, which the SOAP clients load, puts its web configuration in place of the process's
        /// (ConfigurationManager.ChangeConfigurationSystem), and the tests' appSettings (DalPath, where OracleDAL reads
        /// Esquemas.xml) are lost to what follows: the client configuration is put back.
        /// </summary>
        private static void ConfiguracionCliente()
        {
            FieldInfo sistema = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static);
            Type cliente = typeof(ConfigurationManager).Assembly.GetType("System.Configuration.ClientConfigurationSystem");
            if (sistema.GetValue(null).GetType() != cliente)
                sistema.SetValue(null, Activator.CreateInstance(cliente, true));
        }

        /// <summary>
        /// Mono reads a program's settings from the configuration of the process's entry program (here the test
        /// runner), so the web-service addresses of App.config (RallaTor.Tienda.exe.config beside the tests) are
        /// handed to the program's settings as the program reads them.
        /// </summary>
        private static void Direcciones()
        {
            Type t = typeof(frmMainPOS).Assembly.GetType("RallaTor.Tienda.Properties.Settings");
            ApplicationSettingsBase settings = (ApplicationSettingsBase)t.GetProperty("Default", BindingFlags.Static | BindingFlags.Public).GetValue(null);
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RallaTor.Tienda.exe.config"));
            foreach (XmlElement s in doc.SelectNodes("//RallaTor.Tienda.Properties.Settings/setting"))
                settings[s.GetAttribute("name")] = s.SelectSingleNode("value").InnerText;
        }

        /// <summary>
        /// Answers the screens as a cashier: each step gets the screen on top in turn; the messages shown in between
        /// are kept and accepted; with no step left the screen is closed. A step that fails closes its screen.
        /// </summary>
        private sealed class Guion
        {
            private readonly Queue<Action<Form>> pasos;
            public readonly List<string> Mensajes = new List<string>();
            public readonly List<string> Errores = new List<string>();

            public Guion(params Action<Form>[] pasos)
            {
                this.pasos = new Queue<Action<Form>>(pasos);
            }

            public void Responder(Form f)
            {
                // The program keeps one message box for every message: it may stand before the screen among the open forms.
                dlgMessageBox box = Application.OpenForms.OfType<dlgMessageBox>().FirstOrDefault(b => b.Visible);
                if (box != null)
                {
                    Mensajes.Add(box.Message.Text);
                    box.btnAceptar.PerformClick();
                    return;
                }
                if (pasos.Count == 0)
                {
                    // Only a dialog: the billing screen and its order stay, the call closes them when it ends.
                    if (f.Modal)
                        f.Close();
                    return;
                }
                try { pasos.Dequeue()(f); }
                catch (Exception ex) { Errores.Add(ex.ToString()); f.Close(); }
            }
        }

        private static T Campo<T>(object form, string name)
        {
            for (Type t = form.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo field = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (field != null)
                    return (T)field.GetValue(form);
            }
            throw new MissingFieldException(form.GetType().Name, name);
        }

        /// <summary>Clicks a button of the screen after the step ends, so that a message it shows is answered too.</summary>
        private static void Clic(Form form, string boton)
        {
            Button b = Campo<Button>(form, boton);
            form.BeginInvoke((Action)(() => b.PerformClick()));
        }

        private static void Escribir(Form form, string campo, string valor)
        {
            Campo<Control>(form, campo).Text = valor;
        }

        /// <summary>The rows of a report's table as the Crystal stand-in holds them.</summary>
        private static List<object[]> Reporte(object viewer, int tabla)
        {
            ReportDocument rep = (ReportDocument)viewer.GetType().GetProperty("ReportSource").GetValue(viewer);
            Table t = rep.Database.Tables[tabla];
            DataTable data = (DataTable)typeof(Table).GetProperty("Data", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(t);
            return data.Rows.Cast<DataRow>().Select(r => r.ItemArray).ToList();
        }

        /// <summary>
        /// The service payments screen opened by Alt+R from billing of this test's cashier, answered by the script;
        /// the shift of the cashier is returned.
        /// </summary>
        private long Servicios(Guion guion)
        {
            long jornada = Ui.Run(() =>
            {
                try
                {
                    frmMainPOS pos = Caja.Facturacion(id);
                    long abierta = Convert.ToInt64(Caja.Sql("SELECT MAX(JORNADA) FROM TDA_JORNADAS WHERE USUARIO = 'L" + id + "'"));
                    Caja.Tecla(pos, Keys.Alt | Keys.R);
                    return abierta;
                }
                finally
                {
                    ConfiguracionCliente();
                    Caja.Cerrar();
                    Caja.Sql("UPDATE TDA_JORNADAS SET ESTADO = 'C' WHERE USUARIO = 'L" + id + "'");
                }
            }, guion.Responder);
            Assert.True(guion.Errores.Count == 0, string.Join("\n", guion.Errores) + "\n" + string.Join("\n", guion.Mensajes));
            return jornada;
        }

        /// <summary>
        /// The service payments screen as Servicios opens it, with imprimir.bat, which the program starts beside itself
        /// (Application.StartupPath: beside the test runner), put there for as long as it runs; the lines of the
        /// receipts it printed.
        /// </summary>
        private long ServiciosImpresos(Guion guion, int recibos, out string[][] impresos)
        {
            string[] antes = PdfPrinter.Jobs();
            string bat = Path.Combine(Application.StartupPath, "imprimir.bat");
            bool puesto = !File.Exists(bat);
            if (puesto)
                System.Diagnostics.Process.Start("ln", "-s \"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "imprimir.bat") + "\" \"" + bat + "\"").WaitForExit();
            try
            {
                long jornada = Servicios(guion);
                impresos = Enumerable.Range(0, recibos).Select(i => PdfPrinter.Impreso(antes)).ToArray();
                return jornada;
            }
            finally
            {
                if (puesto)
                    File.Delete(bat);
            }
        }

        private static string Texto(object valor)
        {
            return Convert.ToString(valor, System.Globalization.CultureInfo.InvariantCulture);
        }

        #endregion

        #region Phone top-ups (Telefonía)

        [Fact]
        public void UnaRecargaTelefonicaQuedaEnLaBitacoraEnElProveedorYEnElReporte()
        {
            string telefono = "8" + new Random().Next(1000000, 9999999);
            List<object[]> reporte = null;
            using (RecargasHost.Servidor proveedor = new RecargasHost.Servidor(8202))
            {
                Guion guion = new Guion(
                    f =>
                    {
                        Assert.IsType<frmPagoServicios>(f);
                        Escribir(f, "txteNumTel", telefono);
                        Escribir(f, "txteMonto", "1500");
                        Clic(f, "btnRecargar");
                    },
                    f =>
                    {
                        Clic(f, "btnArqRecarga");
                    },
                    f =>
                    {
                        GridView v = Campo<GridView>(f, "gridView1");
                        reporte = Enumerable.Range(0, v.RowCount).Select(r => new[] { v.GetRowCellValue(r, "TELEFONO"), v.GetRowCellValue(r, "TOTAL") }).ToList();
                    });
                string[][] impresos;
                long jornada = ServiciosImpresos(guion, 1, out impresos);

                RecargasHost.Servidor.Recarga hecha = Assert.Single(proveedor.Recargas.Values);
                Assert.Equal(new object[] { telefono, 1500m, "FM", "00" }, new object[] { hecha.Telefono, hecha.Monto, hecha.Operador, hecha.Estado });
                Assert.Contains(guion.Mensajes, m => m == "Recarga realizada, autorización " + hecha.Detalle);
                // The attempt, under the sequence the provider got, is confirmed; the receipt holds the authorization.
                Assert.Equal("C", Caja.Sql("SELECT ESTADO FROM TDA_BITACORA_RECARGAS WHERE ID_INT = " + hecha.Secuencia + " AND USUARIO = 'L" + id + "' AND TELEFONO = '" + telefono + "'"));
                Assert.Equal(hecha.Detalle, Caja.Sql("SELECT ID_TRANS FROM TDA_RECIBOS_SERV WHERE TIPO = 'REC' AND JORNADA = " + jornada + " AND TOTAL = 1500 AND ID_LOG = " + hecha.Secuencia));
                // The receipt printed in its format (5101).
                string recibo = "FROM TDA_RECIBOS_SERV WHERE TIPO = 'REC' AND JORNADA = " + jornada;
                Assert.Equal(new[] { "RECARGA TELEFONICA", "Recibo: " + Texto(Caja.Sql("SELECT DOCUMENTO " + recibo)), "Fecha: " + Caja.Sql("SELECT TO_CHAR(FECHA, 'DD/MM/YYYY') " + recibo), "Operador Telefono Autorizacion Monto",
                    "Full Movil " + telefono + " " + hecha.Detalle + " 1500.00", "Total: 1500.00", "Cajero: Cajero" }, Assert.Single(impresos));
                Assert.Equal(new object[] { telefono, 1500m }, Assert.Single(reporte));
            }
        }

        [Fact]
        public void UnaRecargaRechazadaOSinRespuestaQuedaFallidaYSinRecibo()
        {
            using (RecargasHost.Servidor proveedor = new RecargasHost.Servidor(8202))
            {
                Guion guion = new Guion(
                    f =>
                    {
                        // A fixed line: the provider answers 14.
                        Escribir(f, "txteNumTel", "22223333");
                        Escribir(f, "txteMonto", "1000");
                        Clic(f, "btnRecargar");
                    },
                    f =>
                    {
                        // A mobile number, but the provider answers after the till stopped waiting.
                        proveedor.Demora = TimeSpan.FromSeconds(5);
                        typeof(frmPagoServicios).GetField("timeout", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(f, "1500");
                        Escribir(f, "txteNumTel", "71112222");
                        Escribir(f, "txteMonto", "2000");
                        Clic(f, "btnRecargar");
                    });
                long jornada = Servicios(guion);

                Assert.Equal(2, proveedor.Recargas.Count);
                string rechazada = proveedor.Recargas.Values.Single(r => r.Telefono == "22223333").Secuencia;
                string perdida = proveedor.Recargas.Values.Single(r => r.Telefono == "71112222").Secuencia;
                Assert.Equal("Error al realizar la recarga: 14 Número no es un celular prepago", guion.Mensajes[0]);
                Assert.Equal("El proveedor no respondió a tiempo, verifique la recarga " + perdida, guion.Mensajes[1]);
                Assert.Equal("E", Caja.Sql("SELECT ESTADO FROM TDA_BITACORA_RECARGAS WHERE ID_INT = " + rechazada));
                Assert.Equal("E", Caja.Sql("SELECT ESTADO FROM TDA_BITACORA_RECARGAS WHERE ID_INT = " + perdida));
                Assert.Equal(0L, Convert.ToInt64(Caja.Sql("SELECT COUNT(*) FROM TDA_RECIBOS_SERV WHERE TIPO = 'REC' AND JORNADA = " + jornada)));
            }
        }

        #endregion

        #region Nicaragua top-ups (Claro NIC)

        [Fact]
        public void UnaRecargaANicaraguaSeHaceSeRegistraSeReimprimeYSaleEnElReporte()
        {
            string telefono = "8" + new Random().Next(1000000, 9999999);
            List<object[]> reporte = null;
            string vuelto = null;
            using (LanmeTiaHost.Servidor proveedor = new LanmeTiaHost.Servidor(8209, "TIENDA01", "clave01", 100m))
            {
                Guion guion = new Guion(
                    f => Clic(f, "btnClaroNic"),
                    f =>
                    {
                        // 5400 colones at 540 buy 10 dollars; 8 are topped up, the change is 2 dollars in colones.
                        Escribir(f, "txttelNicCol", telefono);
                        Escribir(f, "txtPagaCnCol", "5400");
                        Escribir(f, "txtMontRecDolNic", "8");
                        vuelto = Campo<Control>(f, "txtvueltoColNic").Text;
                        Clic(f, "sBtnRecNic");
                    },
                    f => Clic(f, "sBtnReimpRecNic"),
                    f =>
                    {
                        // The receipts of the shift, for reprint: the top-up's is reprinted.
                        GridView v = Campo<GridView>(f, "gridView1");
                        v.FocusedRowHandle = Enumerable.Range(0, v.RowCount).Single(r => Texto(v.GetRowCellValue(r, "SERVICIO")) == "NIC");
                        Clic(f, "sbtnImprimir");
                    },
                    f => Clic(f, "btnClaroNic"),
                    f => Clic(f, "sBtnRepRecNic"),
                    f => reporte = Reporte(Campo<object>(f, "crystalReportViewer1"), 1));
                long jornada = Servicios(guion);

                LanmeTiaHost.Servidor.Recarga hecha = Assert.Single(proveedor.Recargas);
                Assert.Equal(new object[] { "505" + telefono, "505" + telefono, 8, "1" },
                    new object[] { hecha.NumberPhoneTarget, hecha.NumberPhoneSource, hecha.Amount, hecha.IDAccountBranch });
                Assert.Equal(92m, proveedor.Saldo);
                Assert.Equal("1080", vuelto);
                Assert.Equal("C", Caja.Sql("SELECT ESTADO FROM TDA_BITACORA_LANMETIA WHERE JORNADA = " + jornada + " AND NUMBER_TRANS = '" + hecha.NumberTrans + "' AND COD_STATE = '0'"));
                object documento = Caja.Sql("SELECT DOCUMENTO FROM TDA_RECIBOS_SERV WHERE TIPO = 'RHM' AND JORNADA = " + jornada + " AND ID_TRANS = '" + hecha.NumberTrans + "' AND TOTAL = 8 AND TASA_CAMBIO = 530 AND MONEDA = '1'");
                Assert.NotNull(documento);
                Assert.Equal(2m, Caja.Sql("SELECT IMPRESIONES FROM TDA_RECIBOS_SERV WHERE DOCUMENTO = " + documento));
                // The shift report: document, phone, colones (8 at 530), dollars.
                Assert.Equal(new object[] { Texto(documento), "505" + telefono, "4240", 8d }, Assert.Single(reporte));
            }
        }

        [Fact]
        public void UnaRecargaANicaraguaSinSaldoOSobreElDisponibleNoSeHace()
        {
            using (LanmeTiaHost.Servidor proveedor = new LanmeTiaHost.Servidor(8209, "TIENDA01", "clave01", 5m))
            {
                Guion guion = new Guion(
                    f => Clic(f, "btnClaroNic"),
                    f =>
                    {
                        // 10 dollars available, 12 asked: refused at the till.
                        Escribir(f, "txttelNicCol", "88887777");
                        Escribir(f, "txtPagaCnCol", "5400");
                        Escribir(f, "txtMontRecDolNic", "12");
                        Clic(f, "sBtnRecNic");
                    },
                    f =>
                    {
                        // 8 of 10 dollars, but the store's account holds 5: the provider answers 4.
                        Escribir(f, "txttelNicCol", "88887777");
                        Escribir(f, "txtPagaCnCol", "5400");
                        Escribir(f, "txtMontRecDolNic", "8");
                        Clic(f, "sBtnRecNic");
                    });
                long jornada = Servicios(guion);

                Assert.Empty(proveedor.Recargas);
                Assert.Equal(new[] { "El monto a recargar no puede ser mayor al disponible", "Error al realizar la recarga :4" }, guion.Mensajes);
                Assert.Equal("4", Caja.Sql("SELECT COD_STATE FROM TDA_BITACORA_LANMETIA WHERE JORNADA = " + jornada + " AND ESTADO = 'E'"));
                Assert.Equal(0L, Convert.ToInt64(Caja.Sql("SELECT COUNT(*) FROM TDA_RECIBOS_SERV WHERE TIPO = 'RHM' AND JORNADA = " + jornada)));
            }
        }

        #endregion

        #region Western Union

        [Fact]
        public void UnEnvioWesternUnionSeRegistraSeFacturaSeReimprimeYSaleEnElReporte()
        {
            string mtcn = "M" + id;
            List<object[]> reporte = null;
            Guion guion = new Guion(
                f => Clic(f, "btnWestUnion"),
                f =>
                {
                    Assert.Equal("FrmWesternUnion", f.Name);
                    Escribir(f, "txtMTCN", mtcn);
                    Escribir(f, "txtRemitente", "Ana " + id);
                    Escribir(f, "txtBeneficiario", "Luis " + id);
                    Escribir(f, "txtPais", "Nicaragua");
                    Escribir(f, "txtMonto", "100");
                    Escribir(f, "txtCargos", "8");
                    Clic(f, "btnRegistrar");
                },
                f => f.Close(),
                f =>
                {
                    // The send waits in the panel; invoiced once, a second time is refused.
                    GridView envios = Campo<GridView>(f, "gridView7");
                    Assert.Equal(mtcn, envios.GetRowCellValue(0, "MTCN"));
                    envios.FocusedRowHandle = 0;
                    Clic(f, "sBtnCompEnvioWU");
                },
                f => Clic(f, "sBtnCompEnvioWU"),
                f => Clic(f, "sBtnReimpWU"),
                f =>
                {
                    Campo<GridView>(f, "gridView9").FocusedRowHandle = 0;
                    Clic(f, "sbtnImprimir");
                },
                f => Clic(f, "sBtnRepWU"),
                f => reporte = Reporte(Campo<object>(f, "crystalReportViewer1"), 1));
            string[][] impresos;
            ServiciosImpresos(guion, 2, out impresos);

            Assert.Equal("Envío registrado, pendiente de facturar", guion.Mensajes[0]);
            Assert.Contains("El pago ya fue facturado, favor verifique en el reporte", guion.Mensajes);
            object documento = Caja.Sql("SELECT DOCUMENTO FROM WU_TRANSACCIONES WHERE MTCN = '" + mtcn + "' AND ESTADO = 1 AND TIPO = 'E' AND USUARIO_FACT = 'L" + id + "'");
            Assert.NotNull(documento);
            // Printed when invoiced and again from the reprint list.
            Assert.Equal(2m, Caja.Sql("SELECT IMPRESIONES FROM WU_TRANSACCIONES WHERE MTCN = '" + mtcn + "'"));
            string[] recibo = { "WESTERN UNION", "Comprobante: " + Texto(documento), "Fecha: " + Caja.Sql("SELECT TO_CHAR(FECHA, 'DD/MM/YYYY') FROM WU_TRANSACCIONES WHERE MTCN = '" + mtcn + "'"),
                "Cliente: Ana " + id, "Tipo MTCN Monto", "Envio " + mtcn + " 108.00", "Total: 108.00", "Cajero: Cajero" };
            Assert.Equal(new[] { recibo, recibo }, impresos);
            object[] fila = Assert.Single(reporte);
            Assert.Equal(new object[] { Texto(documento), "Envio", mtcn, 108d, "Ana " + id }, fila.Take(5).ToArray());
        }

        #endregion

        #region CNFL and Davivienda

        [Fact]
        public void UnReciboDeCnflYUnaTransaccionDaviviendaSeRegistran()
        {
            string nis = "N" + id;
            long ocupado = 0;
            Guion guion = new Guion(
                f => Clic(f, "btnCNFL"),
                f =>
                {
                    Assert.Equal("FrmCNFL", f.Name);
                    // Without an amount nothing is paid.
                    Escribir(f, "txtReferencia", nis);
                    Clic(f, "btnPagar");
                },
                f =>
                {
                    Escribir(f, "txtCliente", "Cliente " + id);
                    Escribir(f, "txtMonto", "12500");
                    Clic(f, "btnPagar");
                },
                f => f.Close(),
                f => Clic(f, "btnDavivienda"),
                f =>
                {
                    Assert.Equal("FrmDavivienda", f.Name);
                    // The id the next transaction takes is held by another row: that insert fails, the cashier
                    // is told why and accepts again.
                    ocupado = Convert.ToInt64(Caja.Sql("SELECT NEXTVAL(DAV_S_TRAN)")) + 1;
                    Caja.Sql("INSERT INTO DAV_TRAN (N_ID, C_CEDULA) VALUES (" + ocupado + ", 'X" + id + "')");
                    Escribir(f, "txtCedula", id);
                    Escribir(f, "txtProducto", "4111111111111111");
                    Escribir(f, "txtMonto", "30000");
                    Clic(f, "btnAceptar");
                },
                f => Clic(f, "btnAceptar"));
            long jornada = Servicios(guion);

            Assert.Equal("Digite el monto a pagar", guion.Mensajes[0]);
            object documento = Caja.Sql("SELECT DOCUMENTO FROM TDA_RECIBOS_SERV WHERE TIPO = 'RCN' AND REFERENCIA = '" + nis + "' AND TOTAL = 12500 AND JORNADA = " + jornada);
            Assert.NotNull(documento);
            Assert.Contains("Pago registrado con el documento " + Texto(documento), guion.Mensajes);
            object tran = Caja.Sql("SELECT N_ID FROM DAV_TRAN WHERE C_CEDULA = '" + id + "' AND C_TIPO_TRANS = 'PT' AND C_TARJETA = '4111111111111111' AND N_MONTO = 30000");
            Assert.NotNull(tran);
            Assert.Contains("Transacción registrada con el número " + Texto(tran), guion.Mensajes);
            Assert.Contains("Duplicate entry '" + ocupado + "' for key 'PRIMARY'", guion.Mensajes);
            Assert.DoesNotContain("Transacción registrada con el número " + ocupado, guion.Mensajes);
            Assert.Equal(1L, Convert.ToInt64(Caja.Sql("SELECT COUNT(*) FROM DAV_LOG WHERE N_ID_DAVIVIENDA_TRAN = " + tran + " AND C_USUARIO = 'L" + id + "' AND C_JORNADA = '" + jornada + "'")));
        }

        #endregion
    }
}
