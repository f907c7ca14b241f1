/*
 * Drives the loyalty card administration screen end to end. Each test logs in a fresh cashier and
 * feeds a list of per-screen steps that fill fields and press buttons. It then checks the message
 * boxes shown, what the screens displayed, the holder kept by the local loyalty service and the
 * till's row in WMS_CLIENTES_MIS_PUNTOS. The constructor prepares the till with its own log
 * folder, creates the cashier and starts the service on port 8090; Dispose stops the service and
 * removes the folder. Card and identification numbers are derived per test, and Afiliado seeds a
 * holder on both sides when a test needs one already enrolled.
 */
using System;
using System.IO;
using System.Windows.Forms;
using MisPuntos;
using RallaTor.GUI;
using RallaTor.Tienda.MainForms.Forms.MisPuntos;
using Tests.SolveRo;
using Xunit;

namespace Tests.Tienda
{
    /// <summary>
    /// The loyalty card administration: the log-in's Alt+F6 opens frmAfiliacion, whose panels enroll a
    /// card, query and modify its holder, query its points, replace its plastic and query by id (also for the
    /// baby club), against the "Mis Puntos" stand-in (stubs/MisPuntos) on the address C_PPTS gives.
    /// </summary>
    [Collection("CApp")]
    public class AfiliacionTests : IDisposable
    {
        /// <summary>
        /// Eight upper-case hex characters. They name the cashier, end its password and appear
        /// after an L in the cashier code stored with each holder.
        /// </summary>
        private readonly string id = Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
        /// <summary>
        /// A per-test temporary folder, with a trailing slash, given to Caja.Preparar and deleted
        /// recursively in Dispose.
        /// </summary>
        private readonly string log = Path.Combine(Path.GetTempPath(), "afiliacion-" + Guid.NewGuid().ToString("N")) + "/";
        private readonly Guion guion = new Guion();
        /// <summary>
        /// BilleterasTests also opens port 8090. Both classes are in the CApp collection, which
        /// xUnit runs one test at a time, so only one instance holds the port.
        /// </summary>
        private readonly MisPuntosHost servicio = new MisPuntosHost(8090);
        private readonly string tarjeta;
        private readonly string cedula;

        public AfiliacionTests()
        {
            Caja.Preparar(log);
            Caja.Cajero(id);
            servicio.Start();
            // A 13-digit card number from 6,000,000,000,000 to 6,999,999,999,999, so each test
            // works on its own card.
            long n = 6000000000000L + Math.Abs(Guid.NewGuid().GetHashCode()) % 1000000000000L;
            tarjeta = n.ToString();
            // An identification in d-dddd-dddd form taken from the card's digits. For n =
            // 6123456789012: n % 9 is 0, so the first digit is 1; n / 10 % 10000 is 8901; n /
            // 100000 % 10000 is 4567. That gives "1-8901-4567".
            cedula = (n % 9 + 1) + "-" + (n / 10 % 10000).ToString("D4") + "-" + (n / 100000 % 10000).ToString("D4");
        }

        public void Dispose()
        {
            // The service is stopped before the folder, and everything the till wrote into the
            // folder, is removed.
            servicio.Stop();
            Directory.Delete(log, true);
        }

        private static void Poner(Form f, string campo, string valor)
        {
            // The control is looked up on the form by the field name given in campo.
            Caja.Field<Control>(f, campo).Text = valor;
        }

        private static string Leer(Form f, string campo)
        {
            return Caja.Field<Control>(f, campo).Text;
        }

        /// <summary>The log-in with Afiliación chosen, the cashier's password, then the steps on the screens it opens.</summary>
        private void Afiliacion(params (Type, Action<Form>)[] pasos)
        {
            Ui.Run(() =>
            {
                // The login is told to open Afiliacion and is given the cashier's password,
                // "clave" followed by id. Caja.Cerrar runs even when a step throws.
                try { Caja.Entrar(Caja.Login("Afiliacion"), "clave" + id); }
                finally { Caja.Cerrar(); }
                // The screens produce no result, so 0 fills the return value.
                return 0;
            }, guion.Respuestas(pasos));
        }

        /// <summary>A holder enrolled before, at the service and at the till, with these points.</summary>
        private void Afiliado(decimal acumulados, decimal redimidos)
        {
            // The points set here are the ones a points query later shows; available points are
            // checked as accumulated minus redeemed.
            servicio.Agregar(new MisPuntosHost.Tarjetahabiente
            {
                Tarjeta = tarjeta, Cedula = cedula, Nombre = "ANA", Apellido1 = "MORA", Apellido2 = "SOLIS", Email = "ana@correo.com", Fecha = new DateTime(1990, 5, 20).ToShortDateString(),
                TelMovil = "8888-1111", Provincia = "SAN JOSE", Canton = "CENTRAL", Distrito = "CARMEN", Genero = "F",
                Acumulados = acumulados, Redimidos = redimidos
            });
            // The till keeps its own row for the holder, and the tests compare it with the service
            // after updates and replacements.
            Caja.Sql("INSERT INTO WMS_CLIENTES_MIS_PUNTOS (TARJETA, CEDULA, NOMBRE, APELLIDO1, APELLIDO2, EMAIL, TIPO_TARJETA, PERTENECE_A, FECHA_CREACION) VALUES ('"
                + tarjeta + "', '" + cedula + "', 'ANA', 'MORA', 'SOLIS', 'ana@correo.com', 1, 'MisPts', SYSDATE)");
        }

        [Fact]
        public void UnaTarjetaAfiliadaSeConsultaConLosDatosDeSuTitular()
        {
            string[] titular = null;

            Afiliacion(
                Guion.Paso<frmAfiliacion>(f =>
                {
                    // Opens the enrollment panel; the next step fills it on the same form.
                    guion.Despues(f, "btnMAfiliac_Click");
                }),
                Guion.Paso<frmAfiliacion>(f =>
                {
                    Poner(f, "txtNTarjet", tarjeta);
                    Poner(f, "txtCedula", cedula);
                    Poner(f, "txtNombre", "LUIS");
                    Poner(f, "txtApellido1", "ROJAS");
                    Poner(f, "txtApellido2", "VEGA");
                    Poner(f, "mtxtTelefono1", "8877-6655");
                    Poner(f, "txtemail", "luis@correo.com");
                    Poner(f, "cbxProvincia", "Heredia");
                    // The phone is typed in the mask's 8877-6655 form and the province as the
                    // combo's text.
                    guion.Despues(f, "btnAfiliacion_Click");
                }),
                Guion.Paso<frmAfiliacion>(f =>
                {
                    guion.Despues(f, "btnMDatos_Click");
                }),
                Guion.Paso<frmAfiliacion>(f =>
                {
                    Poner(f, "txtMTarjet", tarjeta);
                    // Queries the holder just enrolled by card number, on the modify-data panel.
                    guion.Despues(f, "btnConsDatos_Click");
                }),
                Guion.Paso<frmAfiliacion>(f =>
                {
                    // The holder's fields are captured inside the step, while the form is still
                    // open.
                    titular = new[] { Leer(f, "txtmnombre"), Leer(f, "txtMApellido1"), Leer(f, "txtMApellido2"), Leer(f, "txtMCed"), Leer(f, "mTxtMTelef1"), Leer(f, "txtMCorreo"), Leer(f, "cBxMProvincia") };
                    guion.Despues(f, "btnSalir_Click");
                }));

            // Enrollment is the only action here that shows a message box.
            Assert.Equal(new[] { "Cliente creado exitosamente" }, guion.Mensajes);
            Assert.Equal(new[] { "LUIS", "ROJAS", "VEGA", cedula, "8877-6655", "luis@correo.com", "Heredia" }, titular);
            // The service keeps the name and identification typed in, and the cashier as L
            // followed by id.
            Assert.Equal("LUIS|" + cedula + "|L" + id, servicio.Tarjeta(tarjeta).Nombre + "|" + servicio.Tarjeta(tarjeta).Cedula + "|" + servicio.Tarjeta(tarjeta).Cajero);
            // CONCAT_WS joins the row's values with "|"; PERTENECE_A keeps the value Afiliado also
            // inserts, and CAJERO matches the service's value.
            Assert.Equal(cedula + "|LUIS|luis@correo.com|MisPts|L" + id, Caja.Sql("SELECT CONCAT_WS('|', CEDULA, NOMBRE, EMAIL, PERTENECE_A, CAJERO) FROM WMS_CLIENTES_MIS_PUNTOS WHERE TARJETA = '" + tarjeta + "'"));
        }

        [Fact]
        public void LosDatosSeModificanLosPuntosSeConsultanYElPlasticoSeReemplaza()
        {
            // 1500 accumulated and 300 redeemed leave 1200 available, which the points query shows
            // as "1200.00".
            Afiliado(1500m, 300m);
            // The same card with its leading 6 changed to 7, so it differs from the enrolled one.
            string nueva = "7" + tarjeta.Substring(1);
            string[] puntos = null;
            string porCedula = null;
            string bebe = null;

            Afiliacion(
                Guion.Paso<frmAfiliacion>(f => guion.Despues(f, "btnMDatos_Click")),
                Guion.Paso<frmAfiliacion>(f =>
                {
                    Poner(f, "txtMCed", cedula);
                    guion.Despues(f, "btnConsCed_Click");
                }),
                Guion.Paso<frmAfiliacion>(f =>
                {
                    // The query by identification fills in the card and name fields.
                    porCedula = Leer(f, "txtMTarjet") + "|" + Leer(f, "txtmnombre");
                    Poner(f, "txtMCorreo", "ana.mora@correo.com");
                    Poner(f, "mTxtMTelef1", "8999-0000");
                    // Email and phone are changed and saved; this produces the one message box
                    // expected.
                    guion.Despues(f, "btnActDatos_Click");
                }),
                Guion.Paso<frmAfiliacion>(f =>
                {
                    Poner(f, "txttarjeta", tarjeta);
                    guion.Despues(f, "btnConsPts_Click");
                }),
                Guion.Paso<frmAfiliacion>(f =>
                {
                    puntos = new[] { Leer(f, "txtPtsAcumul"), Leer(f, "txtPtsRedim"), Leer(f, "txtPtsDisp") };
                    // The same holder is queried on the baby club panel by identification, and
                    // that panel's associate button is expected to be enabled.
                    Poner(f, "txtMCed_CBB", cedula);
                    guion.Despues(f, "btnConsC_CBB_Click");
                }),
                Guion.Paso<frmAfiliacion>(f =>
                {
                    bebe = Leer(f, "txtmnombre_CBB") + "|" + Leer(f, "txtMTarjet_CBB") + "|" + Caja.Field<Control>(f, "btn_AsoC_CBB").Enabled;
                    Poner(f, "txtRTarjet", tarjeta);
                    Poner(f, "txtRNewTarj", nueva);
                    // Replacing the plastic moves the holder to nueva. The old card is gone from
                    // the service, and the new one carries the updated contact data, the 1200
                    // available and Tipo 1.
                    guion.Despues(f, "btnRePlastico_Click");
                }),
                Guion.Paso<frmAfiliacion>(f => guion.Despues(f, "btnSalir_Click")));

            Assert.Equal(new[] { "Datos actualizados con éxito" }, guion.Mensajes);
            Assert.Equal(tarjeta + "|ANA", porCedula);
            Assert.Equal(new[] { "1500.00", "300.00", "1200.00" }, puntos);
            Assert.Equal("ANA|" + tarjeta + "|True", bebe);
            Assert.Null(servicio.Tarjeta(tarjeta));
            MisPuntosHost.Tarjetahabiente t = servicio.Tarjeta(nueva);
            Assert.Equal("ana.mora@correo.com|8999-0000|1200.00|1", t.Email + "|" + t.TelMovil + "|" + t.Disponibles.ToString("F2") + "|" + t.Tipo);
            Assert.Equal("ana.mora@correo.com", Caja.Sql("SELECT EMAIL FROM WMS_CLIENTES_MIS_PUNTOS WHERE TARJETA = '" + nueva + "'"));
        }

        [Fact]
        public void UnaTarjetaDesconocidaNoSeConsultaYUnaYaAfiliadaNoSeAfiliaOtraVez()
        {
            // A holder with no points is enrolled on both sides, so the later enrollment attempt
            // meets a card already taken.
            Afiliado(0m, 0m);
            // A 5 in place of the card's leading 6 gives a card nobody holds.
            string desconocida = "5" + tarjeta.Substring(1);
            string nombre = null;

            Afiliacion(
                Guion.Paso<frmAfiliacion>(f => guion.Despues(f, "btnMDatos_Click")),
                Guion.Paso<frmAfiliacion>(f =>
                {
                    Poner(f, "txtMTarjet", desconocida);
                    guion.Despues(f, "btnConsDatos_Click");
                }),
                Guion.Paso<frmAfiliacion>(f =>
                {
                    // The failed query leaves the name field empty.
                    nombre = Leer(f, "txtmnombre");
                    guion.Despues(f, "btnMAfiliac_Click");
                }),
                Guion.Paso<frmAfiliacion>(f =>
                {
                    Poner(f, "txtNTarjet", tarjeta);
                    // A different person is entered on the already enrolled card; the refusal must
                    // leave ANA untouched everywhere.
                    Poner(f, "txtCedula", "1-1111-1111");
                    Poner(f, "txtNombre", "OTRO");
                    Poner(f, "txtApellido1", "NOMBRE");
                    Poner(f, "txtApellido2", "AQUI");
                    Poner(f, "mtxtTelefono1", "8877-6655");
                    Poner(f, "txtemail", "otro@correo.com");
                    guion.Despues(f, "btnAfiliacion_Click");
                }),
                Guion.Paso<frmAfiliacion>(f => guion.Despues(f, "btnSalir_Click")));

            // Both refusals appear as message boxes, carrying codes 20 and 21 and the card they
            // concern.
            Assert.Equal(new[] { "20 No existe el tarjetahabiente " + desconocida, "21 Tarjeta ya afiliada " + tarjeta }, guion.Mensajes);
            Assert.Equal("", nombre);
            Assert.Equal("ANA", servicio.Tarjeta(tarjeta).Nombre);
            Assert.Equal("ANA", Caja.Sql("SELECT NOMBRE FROM WMS_CLIENTES_MIS_PUNTOS WHERE TARJETA = '" + tarjeta + "'"));
            // Each refusal is written to WMS_BITACORA_ERRORES_AFIL and matched here by the card it
            // names, giving two rows.
            Assert.Equal(2m, Convert.ToDecimal(Caja.Sql("SELECT COUNT(1) FROM WMS_BITACORA_ERRORES_AFIL WHERE ERROR LIKE '%" + desconocida + "%' OR ERROR LIKE '%ya afiliada " + tarjeta + "%'")));
        }
    }
}
