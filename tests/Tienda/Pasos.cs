using System;
using System.Collections.Generic;
using System.Configuration;
using System.Reflection;
using System.Windows.Forms;
using RallaTor.GUI.Dialogs.MessageBoxes;

namespace Tests.Tienda
{
    /// <summary>
    /// The dialogs of a screen answered as a cashier does, one step each (the service and marchamo screens): each
    /// dialog shown modally on top gets the next step given for its type; a step's click runs later on the UI loop
    /// (Luego), so that a message or dialog it opens gets its own answer, and the dialog is not answered again
    /// until it returns; message boxes are noted and accepted; a dialog with no step left is noted and closed.
    /// </summary>
    internal class Pasos
    {
        public readonly List<string> Mensajes = new List<string>();
        private readonly HashSet<Form> ocupados = new HashSet<Form>();
        private readonly Queue<(Type tipo, Action<Form> paso)> cola = new Queue<(Type, Action<Form>)>();

        public Pasos Paso<T>(Action<T> paso) where T : Form
        {
            cola.Enqueue((typeof(T), f => paso((T)f)));
            return this;
        }

        public int Pendientes { get { return cola.Count; } }

        public void Luego(Form form, Action accion)
        {
            ocupados.Add(form);
            form.BeginInvoke((Action)(() =>
            {
                try { accion(); }
                catch (Exception ex) { Mensajes.Add("error: " + ex); }
                finally { Ajustes.Restaurar(); ocupados.Remove(form); }
            }));
        }

        /// <summary>Clicks a button of the form later (Luego).</summary>
        public void Clic(Form form, string boton)
        {
            Control c = Caja.Field<Control>(form, boton);
            MethodInfo click = c.GetType().GetMethod("PerformClick");
            Luego(form, () => click.Invoke(c, null));
        }

        public Action<Form> Respuesta()
        {
            return f =>
            {
                if (!f.Modal || ocupados.Contains(f))
                    return;
                dlgMessageBox box = f as dlgMessageBox;
                if (box != null && !(cola.Count > 0 && cola.Peek().tipo == typeof(dlgMessageBox)))
                {
                    Mensajes.Add(box.Message.Text);
                    box.btnAceptar.PerformClick();
                    return;
                }
                if (cola.Count > 0 && cola.Peek().tipo.IsInstanceOfType(f))
                {
                    try { cola.Dequeue().paso(f); }
                    catch (Exception ex) { Mensajes.Add("error: " + ex); }
                    return;
                }
                Mensajes.Add("sin respuesta: " + f.GetType().Name);
                f.Close();
            };
        }
    }

    /// <summary>
    /// The program's own settings (its App.config, beside it as RallaTor.Tienda.exe.config): the test process reads
    /// its own configuration, so a web-service address the program takes from Properties.Settings is set from the
    /// program's file before its screens call the service.
    /// </summary>
    internal static class Ajustes
    {
        /// <summary>
        /// The process's configuration system as the tests start it. Mono's SOAP client (System.Web.Services) hooks
        /// the process's configuration to the web one on its first call, where the tests' own settings (DalPath, that
        /// Caja.Sql's new connections read) are not: Restaurar puts the process's own back.
        /// </summary>
        private static readonly FieldInfo sistema = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static);
        private static readonly object propio = Propio();

        private static object Propio()
        {
            ConfigurationManager.GetSection("appSettings");
            return sistema == null ? null : sistema.GetValue(null);
        }

        public static void Restaurar()
        {
            if (propio != null)
                sistema.SetValue(null, propio);
        }

        public static string DelPrograma(string nombre)
        {
            Configuration cfg = ConfigurationManager.OpenExeConfiguration(typeof(RallaTor.Tienda.MainForms.frmLogin).Assembly.Location);
            ClientSettingsSection seccion = (ClientSettingsSection)cfg.GetSection("applicationSettings/RallaTor.Tienda.Properties.Settings");
            string valor = seccion.Settings.Get(nombre).Value.ValueXml.InnerText;
            Type ajustes = typeof(RallaTor.Tienda.MainForms.frmLogin).Assembly.GetType("RallaTor.Tienda.Properties.Settings");
            ((ApplicationSettingsBase)ajustes.GetProperty("Default", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static).GetValue(null))[nombre] = valor;
            return valor;
        }
    }
}
