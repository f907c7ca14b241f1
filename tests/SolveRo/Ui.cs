using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Tests.SolveRo
{
    /// <summary>
    /// Runs the library's calls on one UI thread and answers the dialogs they open, as an operator would:
    /// each time a new dialog is on top, the answer given gets that form (it clicks or types into it).
    /// </summary>
    public static class Ui
    {
        private static readonly BlockingCollection<Action> Work = new BlockingCollection<Action>();

        static Ui()
        {
            Thread thread = new Thread(() => { foreach (Action action in Work.GetConsumingEnumerable()) action(); });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static T Run<T>(Func<T> call, Action<Form> answer)
        {
            T result = default(T);
            Exception error = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                Work.Add(() =>
                {
                    bool posted = false;
                    System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 150 };
                    timer.Tick += (s, e) =>
                    {
                        Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                        if (posted || top == null)
                            return;
                        posted = true;
                        top.BeginInvoke((Action)(() => { posted = false; answer(top); }));
                    };
                    timer.Start();
                    try { result = call(); }
                    catch (Exception ex) { error = ex; }
                    timer.Stop();
                    timer.Dispose();
                    done.Set();
                });
                if (!done.WaitOne(TimeSpan.FromSeconds(90)))
                    throw new TimeoutException("The library call did not return.");
            }
            if (error != null)
                throw error;
            return result;
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        public static void Click(Form form, string name)
        {
            Find<Button>(form, name).PerformClick();
        }

        /// <summary>Clicks the button of a message box that carries this text.</summary>
        public static void Answer(Form messageBox, string buttonText)
        {
            messageBox.Controls.OfType<Button>().Single(b => b.Text.Replace("&", "") == buttonText).PerformClick();
        }

        /// <summary>The message a message box shows (Mono's message box keeps it in a field of its own).</summary>
        public static string Text(Form messageBox)
        {
            return (string)messageBox.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(messageBox);
        }
    }
}
