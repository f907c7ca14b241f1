// Stand-in for DevExpress: DevExpress.XtraPrinting (the printing system of a report: preview window, start-print
// event, progress reflection) and DevExpress.XtraPrinting.Native (the progress bar that reflects it), on
// System.Drawing.Printing. The preview shows page images that the report draws itself, so that it works where no
// printer is installed (Mono's print preview needs one); its Print button sends the document to a printer.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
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

    /// <summary>The preview window: the pages one under the other, and a button that prints the document.</summary>
    public class PrintPreviewFormEx : Form
    {
        private readonly FlowLayoutPanel pages = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false, BackColor = SystemColors.AppWorkspace };
        private PrintDocument document;

        public PrintPreviewFormEx()
        {
            Text = "Vista previa";
            Size = new Size(900, 700);
            var tools = new ToolStrip { Dock = DockStyle.Top };
            tools.Items.Add("Imprimir", null, (s, e) => { using (var dialog = new PrintDialog { Document = document, UseEXDialog = true }) if (dialog.ShowDialog(this) == DialogResult.OK) document.Print(); });
            tools.Items.Add("Cerrar", null, (s, e) => Close());
            Controls.Add(pages);
            Controls.Add(tools);
        }

        /// <summary>Shows the page images of a document.</summary>
        public void SetPages(PrintDocument document, IList<Image> images)
        {
            this.document = document;
            foreach (Control c in pages.Controls) c.Dispose();
            pages.Controls.Clear();
            foreach (Image image in images)
                pages.Controls.Add(new PictureBox { Image = image, Size = image.Size, Margin = new Padding(10), BackColor = Color.White });
        }
    }

    /// <summary>Holds the document a report made, shows it in the preview window and raises StartPrint when it goes to a printer.</summary>
    public class PrintingSystem : Component
    {
        private PrintPreviewFormEx previewForm;

        public bool ShowMarginsWarning { get; set; } = true;

        /// <summary>The preview window.</summary>
        public PrintPreviewFormEx PreviewFormEx => previewForm == null || previewForm.IsDisposed ? (previewForm = new PrintPreviewFormEx()) : previewForm;

        /// <summary>The document made last, or null after ClearContent.</summary>
        internal PrintDocument Document { get; private set; }

        public event PrintDocumentEventHandler StartPrint;

        public void ClearContent() { Document = null; }

        /// <summary>
        /// Takes a report's document; StartPrint is raised each time it starts going to a printer (Mono calls that
        /// PrintToFile, so anything but a preview).
        /// </summary>
        internal void SetDocument(PrintDocument document)
        {
            Document = document;
            document.BeginPrint += (s, e) =>
            {
                if (e.PrintAction != PrintAction.PrintToPreview) StartPrint?.Invoke(this, new PrintDocumentEventArgs(document));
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
