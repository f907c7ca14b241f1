// Stand-in for DevExpress: DevExpress.XtraPrinting (the printing system of a report: preview window, start-print
// event, progress reflection) and DevExpress.XtraPrinting.Native (the progress bar that reflects it), on
// System.Drawing.Printing.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraPrinting.Native;

namespace DevExpress.XtraPrinting
{
    public class PrintDocumentEventArgs : EventArgs
    {
        public PrintDocumentEventArgs(PrintDocument printDocument) { PrintDocument = printDocument; }
        public PrintDocument PrintDocument { get; }
    }

    public delegate void PrintDocumentEventHandler(object sender, PrintDocumentEventArgs e);

    /// <summary>Holds the document a report made, shows it in the preview window and raises StartPrint when it goes to a printer.</summary>
    public class PrintingSystem : Component
    {
        private PrintPreviewDialog previewForm;

        public bool ShowMarginsWarning { get; set; } = true;

        /// <summary>The preview window.</summary>
        public PrintPreviewDialog PreviewFormEx => previewForm ?? (previewForm = new PrintPreviewDialog { UseAntiAlias = true });

        /// <summary>The document made last, or null after ClearContent.</summary>
        public PrintDocument Document { get; private set; }

        public event PrintDocumentEventHandler StartPrint;

        public void ClearContent() { Document = null; }

        /// <summary>Takes a report's document; StartPrint is raised each time it starts going to a printer.</summary>
        internal void SetDocument(PrintDocument document)
        {
            Document = document;
            document.BeginPrint += (s, e) =>
            {
                if (e.PrintAction == PrintAction.PrintToPrinter) StartPrint?.Invoke(this, new PrintDocumentEventArgs(document));
            };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) previewForm?.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>Passes the progress of the document being made on to the registered progress bars.</summary>
    public static class ProgressReflector
    {
        private static readonly List<ReflectorBar> bars = new List<ReflectorBar>();

        public static void RegisterReflector(ReflectorBar reflector) { if (!bars.Contains(reflector)) bars.Add(reflector); }

        public static void UnregisterReflector(ReflectorBar reflector) { bars.Remove(reflector); }

        /// <summary>Sets the position (0 to 100) of every registered bar.</summary>
        public static void SetProgress(int percent)
        {
            foreach (ReflectorBar bar in bars) bar.SetPosition(percent);
        }
    }
}

namespace DevExpress.XtraPrinting.Native
{
    using DevExpress.XtraEditors;

    public class ReflectorBar
    {
        private readonly ProgressBarControl progressBar;

        public ReflectorBar(ProgressBarControl progressBar) { this.progressBar = progressBar; }

        internal void SetPosition(int percent)
        {
            int min = progressBar.Properties.Minimum, max = progressBar.Properties.Maximum;
            progressBar.Position = min + (max - min) * Math.Min(Math.Max(percent, 0), 100) / 100;
        }
    }
}
