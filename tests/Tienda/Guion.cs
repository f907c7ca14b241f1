using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using RallaTor.GUI.Dialogs.MessageBoxes;

namespace Tests.Tienda
{
    /// <summary>
    /// The dialogs of a job answered as the cashier does, one step each in order: a step's action runs later on
    /// the UI loop (Luego), so that a dialog it opens gets its own answer; message boxes are noted and accepted
    /// unless a step is given for them; a dialog with no step left is noted and closed.
    /// </summary>
    internal class Guion
    {
        public readonly List<string> Mensajes = new List<string>();
        private readonly HashSet<Form> ocupados = new HashSet<Form>();

        public void Luego(Form form, Action accion)
        {
            ocupados.Add(form);
            form.BeginInvoke((Action)(() =>
            {
                try { accion(); }
                catch (Exception ex) { Mensajes.Add("error: " + ex); }
                finally { ocupados.Remove(form); }
            }));
        }

        /// <summary>Presses a key on the dialog later, through its own KeyDown handler.</summary>
        public void Tecla(Form form, Keys key)
        {
            Luego(form, () => Caja.Tecla(form, key));
        }

        /// <summary>Calls a handler of the dialog later.</summary>
        public void Despues(Form form, string handler)
        {
            MethodInfo m = form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);
            Luego(form, () => m.Invoke(form, new object[] { null, EventArgs.Empty }));
        }

        /// <summary>Calls a handler of the dialog later, with the arguments given.</summary>
        public void Despues(Form form, string handler, object sender, EventArgs e)
        {
            MethodInfo m = form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);
            Luego(form, () => m.Invoke(form, new object[] { sender, e }));
        }

        public static (Type, Action<Form>) Paso<T>(Action<T> paso) where T : Form
        {
            return (typeof(T), f => paso((T)f));
        }

        /// <summary>A message box's answer: the message is noted, and Aceptar or Cancelar clicked.</summary>
        public (Type, Action<Form>) Mensaje(bool aceptar)
        {
            return (typeof(dlgMessageBox), f =>
            {
                dlgMessageBox box = (dlgMessageBox)f;
                Mensajes.Add(box.Message.Text);
                (aceptar ? box.btnAceptar : box.btnCancelar).PerformClick();
            });
        }

        public Action<Form> Respuestas(params (Type tipo, Action<Form> paso)[] pasos)
        {
            Queue<(Type tipo, Action<Form> paso)> cola = new Queue<(Type, Action<Form>)>(pasos);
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
                if (cola.Count > 0 && cola.Peek().tipo == f.GetType())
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
}
