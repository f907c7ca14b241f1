using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RallaTor.GUI;
using RallaTor.GUI.Dialogs.MessageBoxes;
using RallaTor.Tienda.MainForms;
using RallaTor.Tienda.MainForms.Forms;
using Tests.SolveRo;
using Xunit;

namespace Tests.Tienda
{
    [Collection("CApp")]
    public class ClienteTests : IDisposable
    {
        private readonly string id = Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
        private readonly string log = Path.Combine(Path.GetTempPath(), "cliente-" + Guid.NewGuid().ToString("N")) + "/";
        private readonly List<string> mensajes = new List<string>();

        public ClienteTests()
        {
            Caja.Preparar(log);
            Caja.Cajero(id);
        }

        public void Dispose()
        {
            Directory.Delete(log, true);
        }

        private static long Nuevo()
        {
            return 800000000L + DateTime.Now.Ticks % 100000000L;
        }

        private string Producto(decimal precio, decimal impuesto)
        {
            long sku = Nuevo();
            string codigo = "P" + id + sku % 1000;
            Caja.Sql("INSERT INTO WMS_SKUS (SKU, SKU_ALTERNO, DESCRIPCION, PRECIO, PORC_IMPUESTO, ESTADO) VALUES (" + sku + ", '" + codigo + "', 'Producto " + id + "', " + precio + ", " + impuesto + ", 'A')");
            return codigo;
        }

        private static void Escanear(frmMainPOS pos, string codigo)
        {
            pos.pos.ctlAddSkus1.txtSku.Text = codigo;
            pos.pos.ctlAddSkus1.txtSku_KeyPress(null, new KeyPressEventArgs((char)13));
        }

        private static T Campo<T>(object form, string name)
        {
            return Caja.Field<T>(form, name);
        }

        /// <summary>Calls a handler of the form later, on the UI loop, so that a dialog it opens gets its own answer.</summary>
        private static void Despues(Form form, string handler, object sender, EventArgs e)
        {
            MethodInfo m = form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);
            form.BeginInvoke((Action)(() => m.Invoke(form, new object[] { sender, e })));
        }

        /// <summary>
        /// Answers each dialog on top with the step given for its type (once per step, in order); message boxes
        /// are noted and accepted; a dialog with no step left is noted and closed.
        /// </summary>
        private Action<Form> Respuestas(params (Type tipo, Action<Form> paso)[] pasos)
        {
            Queue<(Type tipo, Action<Form> paso)> cola = new Queue<(Type, Action<Form>)>(pasos);
            return f =>
            {
                dlgMessageBox box = f as dlgMessageBox;
                if (box != null)
                {
                    mensajes.Add(box.Message.Text);
                    box.btnAceptar.PerformClick();
                    return;
                }
                if (cola.Count > 0 && cola.Peek().tipo == f.GetType())
                {
                    try { cola.Dequeue().paso(f); }
                    catch (Exception ex) { mensajes.Add("error: " + ex); }
                    return;
                }
                mensajes.Add("sin respuesta: " + f.GetType().Name);
                f.Close();
            };
        }

        [Fact]
        public void UnClienteElegidoQuedaEnElPedidoConSuVendedorYSusDatosEnSuFicha()
        {
            string codigo = Producto(113m, 13m);
            long socio = Nuevo();
            Caja.Sql("INSERT INTO WMS_SOCIOS (SOCIO, NIT, NOMBRE, TELEFONOS, CLIENTE) VALUES (" + socio + ", 'N" + socio + "', 'CLIENTE " + id + "', '2222', 'S')");
            Caja.Sql("INSERT INTO WMS_CLASIFICACIONES (NIVEL, CLASIFICACION, DESCRIPCION) VALUES (1, " + socio + ", 'CANAL " + id + "')");
            string listas = null;

            decimal documento = Ui.Run(() =>
            {
                frmMainPOS pos = Caja.Facturacion(id);
                Escanear(pos, codigo);
                Caja.Tecla(pos, Keys.F3);
                decimal d = pos.Order;
                Caja.Cerrar();
                return d;
            }, Respuestas(
                // Enter on an empty identification opens the customer finder.
                (typeof(FrmDatosProducto), f => Despues(f, "nitButtonEdit_KeyDown", Campo<Control>(f, "nitButtonEdit"), new KeyEventArgs(Keys.Return))),
                (typeof(RallaTor.Tienda.MainForms.Finders.frmFindCustomer), f =>
                {
                    Campo<Control>(f, "txtBuscar").Text = "cliente " + id;
                    Campo<DevExpress.XtraEditors.SimpleButton>(f, "btnBuscar").PerformClick();
                    Campo<DevExpress.XtraEditors.SimpleButton>(f, "btnAceptar").PerformClick();
                }),
                (typeof(FrmDatosProducto), f =>
                {
                    DevExpress.XtraEditors.LookUpEdit vendedor = Campo<DevExpress.XtraEditors.LookUpEdit>(f, "vendedorLookUpEdit");
                    DevExpress.XtraEditors.LookUpEdit canal = Campo<DevExpress.XtraEditors.LookUpEdit>(f, "lueClas1");
                    listas = Buscar(vendedor, "USUARIO", "L" + id, "NOMBRE") + "|" + Buscar(canal, "CLASIFICACION", socio, "DESCRIPCION");
                    Assert.Equal("CLIENTE " + id, Campo<Control>(f, "clienteButtonEdit").Text);
                    vendedor.EditValue = "L" + id;
                    Campo<Control>(f, "telefonoTextEdit").Text = "8888";
                    Campo<DevExpress.XtraEditors.SimpleButton>(f, "btnAceptar").PerformClick();
                })));

            Assert.Empty(mensajes);
            Assert.Equal("Cajero|CANAL " + id, listas);
            Assert.Equal(socio + "|L" + id, Caja.Sql("SELECT CONCAT(SOCIO, '|', USUARIO1) FROM WMS_DOCUMENTOS WHERE DOCUMENTO = " + documento));
            Assert.Equal("8888", Caja.Sql("SELECT TELEFONOS FROM WMS_SOCIOS WHERE SOCIO = " + socio));
        }

        /// <summary>The text shown for a value in a look-up's list (its DataSource), or null when the list lacks it.</summary>
        private static string Buscar(DevExpress.XtraEditors.LookUpEdit lookup, string valor, object clave, string texto)
        {
            System.Data.DataTable tabla = (System.Data.DataTable)lookup.Properties.DataSource;
            System.Data.DataRow fila = tabla.Rows.Cast<System.Data.DataRow>().FirstOrDefault(r => r[valor].ToString() == clave.ToString());
            return fila == null ? null : fila[texto].ToString();
        }
    }
}
