using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using RallaTor.GUI.Dialogs.MessageBoxes;

namespace Tests.Tienda
{
    /// <summary>
    /// The answers of a cashier to the screens a call shows, in turn: each step gets the screen on top, the
    /// messages shown in between are kept and accepted; with no step left the screen on top is closed. A step
    /// that fails is kept and closes its screen. Only dialogs shown modally are answered: the log-in, the billing
    /// screen and the screens the log-in opens, on top between two dialogs, are left alone.
    /// </summary>
    internal sealed class Libreto
    {
        private readonly Queue<Action<Form>> pasos;
        public readonly List<string> Mensajes = new List<string>();
        public readonly List<string> Errores = new List<string>();

        public Libreto(params Action<Form>[] pasos)
        {
            this.pasos = new Queue<Action<Form>>(pasos);
        }

        public void Responder(Form f)
        {
            dlgMessageBox box = f as dlgMessageBox;
            if (box != null)
            {
                Mensajes.Add(box.Message.Text);
                box.btnAceptar.PerformClick();
                return;
            }
            if (!f.Modal)
                return;
            if (pasos.Count == 0)
            {
                f.Close();
                return;
            }
            try { pasos.Dequeue()(f); }
            catch (Exception ex) { Errores.Add(f.GetType().Name + ": " + ex); f.Close(); }
        }

        /// <summary>A control of a screen, declared by the screen or by a screen it derives from.</summary>
        public static T Campo<T>(object form, string name)
        {
            for (Type t = form.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo field = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (field != null)
                    return (T)field.GetValue(form);
            }
            throw new MissingFieldException(form.GetType().Name, name);
        }

        /// <summary>
        /// Clicks a button of the screen after the step ends, so that a message it shows is answered too. The click
        /// is the mouse's: it reaches a button that takes no focus (AllowFocus false), which PerformClick passes over.
        /// </summary>
        public static void Clic(Form form, string boton)
        {
            Button b = Campo<Button>(form, boton);
            MethodInfo onClick = typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);
            form.BeginInvoke((Action)(() => onClick.Invoke(b, new object[] { EventArgs.Empty })));
        }

        /// <summary>Runs a handler of a form by its name (a button's Click that no key reaches).</summary>
        public static void Manejador(Form form, string nombre)
        {
            form.GetType().GetMethod(nombre, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
                .Invoke(form, new object[] { null, EventArgs.Empty });
        }
    }
}
