// Stand-in for DevExpress: DevExpress.XtraReports.UI (reports, bands, labels, subreports and their data
// bindings), DevExpress.XtraReports.UserDesigner (the report designer window) and the
// DevExpress.XtraReports.Parameters namespace that the program only imports. A report prints or previews the rows
// of DataSource/DataMember through a PrintDocument: report header, page header, one detail band per row, page
// footer and report footer; a report with no bands prints its rows as a table.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using DevExpress.StandIn;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public class XRBinding
    {
        public XRBinding(string propertyName, object dataSource, string dataMember) : this(propertyName, dataSource, dataMember, "") { }

        public XRBinding(string propertyName, object dataSource, string dataMember, string formatString)
        {
            PropertyName = propertyName;
            DataSource = dataSource;
            DataMember = dataMember ?? "";
            FormatString = formatString ?? "";
        }

        public string PropertyName { get; }
        public object DataSource { get; }

        /// <summary>"TABLE.FIELD" (or "TABLE.RELATION.FIELD").</summary>
        public string DataMember { get; }
        public string FormatString { get; }
    }

    public class XRBindingCollection : Collection<XRBinding>
    {
        public void Add(string propertyName, object dataSource, string dataMember) { Add(new XRBinding(propertyName, dataSource, dataMember)); }

        public XRBinding this[string propertyName] => this.FirstOrDefault(b => b.PropertyName == propertyName);
    }

    public class XRControlCollection : Collection<XRControl>
    {
        private readonly XRControl owner;

        internal XRControlCollection(XRControl owner) { this.owner = owner; }

        public void AddRange(XRControl[] controls) { foreach (XRControl c in controls) Add(c); }

        protected override void InsertItem(int index, XRControl item)
        {
            item.Parent = owner;
            base.InsertItem(index, item);
        }
    }

    /// <summary>A report element placed (in hundredths of an inch) inside its band.</summary>
    public class XRControl : Component
    {
        public XRControl() { Controls = new XRControlCollection(this); }

        public string Name { get; set; } = "";
        public virtual string Text { get; set; } = "";
        public Point Location { get; set; }
        public Size Size { get; set; } = new Size(100, 25);
        public Font Font { get; set; }
        public Color ForeColor { get; set; } = Color.Black;
        public bool Visible { get; set; } = true;
        public XRBindingCollection DataBindings { get; } = new XRBindingCollection();
        public XRControlCollection Controls { get; }
        public XRControl Parent { get; internal set; }

        public event PrintEventHandler BeforePrint;

        /// <summary>Raises BeforePrint; false when a handler cancels.</summary>
        internal bool RaiseBeforePrint()
        {
            var e = new PrintEventArgs();
            BeforePrint?.Invoke(this, e);
            return !e.Cancel;
        }

        /// <summary>The text to print: the bound value of the current row, else Text.</summary>
        internal string GetPrintText(ReportPrinter printer)
        {
            XRBinding binding = DataBindings["Text"];
            if (binding == null) return Text;
            object value = printer.GetValue(binding);
            if (value == null || value is DBNull) return "";
            return binding.FormatString.Length > 0 ? string.Format(binding.FormatString, value) : Convert.ToString(value);
        }

        internal virtual void Draw(Graphics g, PointF origin, ReportPrinter printer)
        {
            if (!Visible) return;
            var bounds = new RectangleF(origin.X + Location.X, origin.Y + Location.Y, Size.Width, Size.Height);
            using (var brush = new SolidBrush(ForeColor))
                g.DrawString(GetPrintText(printer), Font ?? printer.Font, brush, bounds);
            foreach (XRControl child in Controls) child.Draw(g, bounds.Location, printer);
        }
    }

    public class XRLabel : XRControl
    {
    }

    /// <summary>Prints another report (its rows, as its own bands say) in its place.</summary>
    public class Subreport : XRControl
    {
        public XtraReport ReportSource { get; set; }

        internal override void Draw(Graphics g, PointF origin, ReportPrinter printer)
        {
            // The real subreport can grow and carry its rows onto further pages; here every row is
            // drawn inside the control's own Size, and the rows whose detail band no longer fits
            // are dropped.
            if (!Visible || ReportSource == null || !ReportSource.RaiseBeforePrint()) return;
            var bounds = new RectangleF(origin.X + Location.X, origin.Y + Location.Y, Size.Width, Size.Height);
            new ReportPrinter(ReportSource).DrawAll(g, bounds);
        }
    }

    public abstract class Band : XRControl
    {
        protected Band() { Size = new Size(650, 100); }

        public int Height { get => Size.Height; set => Size = new Size(Size.Width, value); }
    }

    public class DetailBand : Band { }
    public class ReportHeaderBand : Band { }
    public class PageHeaderBand : Band { }
    public class PageFooterBand : Band { }
    public class ReportFooterBand : Band { }

    public class XtraReport : XRControl
    {
        private PrintingSystem printingSystem;

        public XtraReport() { Bands = new XRControlCollection(this); }

        public object DataSource { get; set; }
        public string DataMember { get; set; } = "";
        public XRControlCollection Bands { get; }

        public PrintingSystem PrintingSystem
        {
            get => printingSystem ?? (printingSystem = new PrintingSystem());
            set => printingSystem = value;
        }

        public static PrintingSystem CreatePrintingSystem() => new PrintingSystem();

        /// <summary>Makes the report's document (raising BeforePrint first); null when a handler cancels.</summary>
        public PrintDocument CreateDocument()
        {
            // Unlike the real CreateDocument, which returns nothing, this one returns the
            // PrintDocument, or null when a BeforePrint handler cancels, and then Print,
            // PrintDialog and ShowPreviewDialog print nothing.
            if (!RaiseBeforePrint()) return null;
            PrintDocument document = new ReportPrinter(this).CreateDocument();
            PrintingSystem.SetDocument(document);
            return document;
        }

        public void Print()
        {
            PrintDocument document = CreateDocument();
            document?.Print();
        }

        public DialogResult PrintDialog()
        {
            PrintDocument document = CreateDocument();
            if (document == null) return DialogResult.Cancel;
            using (var dialog = new PrintDialog { Document = document, UseEXDialog = true })
            {
                DialogResult result = dialog.ShowDialog();
                if (result == DialogResult.OK) document.Print();
                return result;
            }
        }

        public void ShowPreviewDialog()
        {
            PrintDocument document = CreateDocument();
            if (document == null) return;
            PrintPreviewFormEx preview = PrintingSystem.PreviewFormEx;
            preview.SetPages(document, new ReportPrinter(this).DrawPages());
            preview.ShowDialog();
        }

        /// <summary>Writes the place, size, text and visibility of every named control of the report.</summary>
        public void SaveLayout(string fileName)
        {
            // The real SaveLayout writes the whole report definition, bands, bindings and fonts
            // included, from which the real LoadLayout rebuilds the report; here only the place,
            // size, text and visibility of named controls are written.
            var doc = new XmlDocument();
            XmlElement top = doc.CreateElement("Report");
            doc.AppendChild(top);
            foreach (XRControl c in AllControls().Where(c => c.Name.Length > 0))
            {
                XmlElement e = doc.CreateElement("Control");
                e.SetAttribute("Name", c.Name);
                e.SetAttribute("X", c.Location.X.ToString());
                e.SetAttribute("Y", c.Location.Y.ToString());
                e.SetAttribute("Width", c.Size.Width.ToString());
                e.SetAttribute("Height", c.Size.Height.ToString());
                e.SetAttribute("Text", c.Text);
                e.SetAttribute("Visible", c.Visible.ToString());
                top.AppendChild(e);
            }
            doc.Save(fileName);
        }

        /// <summary>Puts back what SaveLayout wrote, control by name.</summary>
        public void LoadLayout(string fileName)
        {
            var doc = new XmlDocument();
            doc.Load(fileName);
            // Only controls already in the report are changed: a name that is not found is skipped
            // and nothing is created, unlike the real LoadLayout, which replaces the report's
            // contents.
            foreach (XmlElement e in doc.DocumentElement.ChildNodes.OfType<XmlElement>())
            {
                XRControl c = AllControls().FirstOrDefault(x => x.Name == e.GetAttribute("Name"));
                if (c == null) continue;
                c.Location = new Point(int.Parse(e.GetAttribute("X")), int.Parse(e.GetAttribute("Y")));
                c.Size = new Size(int.Parse(e.GetAttribute("Width")), int.Parse(e.GetAttribute("Height")));
                c.Text = e.GetAttribute("Text");
                c.Visible = bool.Parse(e.GetAttribute("Visible"));
            }
        }

        /// <summary>The bands and every control in them.</summary>
        public System.Collections.Generic.IEnumerable<XRControl> AllControls()
        {
            foreach (XRControl band in Bands)
                foreach (XRControl c in Walk(band)) yield return c;
        }

        private static System.Collections.Generic.IEnumerable<XRControl> Walk(XRControl control)
        {
            yield return control;
            foreach (XRControl child in control.Controls)
                foreach (XRControl c in Walk(child)) yield return c;
        }
    }

    /// <summary>Lays a report's bands out on pages.</summary>
    internal sealed class ReportPrinter
    {
        private readonly XtraReport report;
        private IList rows;
        private int rowIndex;
        private bool reportHeaderDone;

        public ReportPrinter(XtraReport report) { this.report = report; }

        public Font Font => report.Font ?? SystemFonts.DefaultFont;

        /// <summary>The row being printed (the first row in headers and footers), or null.</summary>
        private object CurrentRow => rows != null && rows.Count > 0 ? rows[Math.Min(rowIndex, rows.Count - 1)] : null;

        private T BandOf<T>() where T : Band => report.Bands.OfType<T>().FirstOrDefault();

        public PrintDocument CreateDocument()
        {
            var document = new PrintDocument { DocumentName = report.Name.Length > 0 ? report.Name : "Report" };
            document.BeginPrint += (s, e) => Start();
            document.PrintPage += (s, e) =>
            {
                // Drawn in points, a hundredth of an inch being 0.72 of one: libgdiplus (Mono) leaves a printed
                // page blank in the printer's default unit.
                e.Graphics.PageUnit = GraphicsUnit.Point;
                e.Graphics.ScaleTransform(0.72f, 0.72f);
                e.HasMorePages = PrintPage(e.Graphics, e.MarginBounds);
            };
            return document;
        }

        private void Start()
        {
            rows = DataRows();
            rowIndex = 0;
            reportHeaderDone = false;
        }

        /// <summary>The report's pages as images of a letter page (one pixel a hundredth of an inch).</summary>
        public System.Collections.Generic.List<Image> DrawPages()
        {
            Start();
            var pages = new System.Collections.Generic.List<Image>();
            bool more = true;
            while (more && pages.Count < 1000)
            {
                var image = new Bitmap(850, 1100);
                image.SetResolution(100, 100);
                using (Graphics g = Graphics.FromImage(image))
                {
                    g.Clear(Color.White);
                    more = PrintPage(g, new Rectangle(100, 100, 650, 900));
                }
                pages.Add(image);
            }
            return pages;
        }

        /// <summary>The rows of DataSource/DataMember; with no DataMember, the table the first binding names.</summary>
        private IList DataRows()
        {
            string member = report.DataMember;
            if (member.Length == 0 && report.DataSource is DataSet ds)
            {
                XRBinding first = report.AllControls().SelectMany(c => c.DataBindings).FirstOrDefault(b => b.DataMember.Contains("."));
                string table = first?.DataMember.Split('.')[0];
                member = table != null && ds.Tables.Contains(table) ? table : ds.Tables.Count > 0 ? ds.Tables[0].TableName : "";
            }
            return ListSource.GetList(report.DataSource, member);
        }

        /// <summary>The value a binding names: a field of the current row, or of the first row of another table.</summary>
        public object GetValue(XRBinding binding)
        {
            string[] parts = binding.DataMember.Split('.');
            string field = parts[parts.Length - 1];
            object row = CurrentRow;
            if (row is DataRowView drv && (parts.Length == 1 || drv.Row.Table.TableName == parts[0] || !(binding.DataSource is DataSet)))
                return ListSource.GetField(row, field);
            if (binding.DataSource is DataSet ds && parts.Length > 1 && ds.Tables.Contains(parts[0]) && ds.Tables[parts[0]].Rows.Count > 0)
                return ds.Tables[parts[0]].Columns.Contains(field) ? ds.Tables[parts[0]].Rows[0][field] : null;
            return ListSource.GetField(row, field);
        }

        private bool PrintPage(Graphics g, Rectangle margins)
        {
            float y = margins.Top, bottom = margins.Bottom;
            PageFooterBand pageFooter = BandOf<PageFooterBand>();
            if (pageFooter != null) bottom -= pageFooter.Height;
            if (!report.Bands.Any()) return PrintTable(g, margins);
            if (!reportHeaderDone)
            {
                y = DrawBand(g, BandOf<ReportHeaderBand>(), margins.Left, y);
                reportHeaderDone = true;
            }
            y = DrawBand(g, BandOf<PageHeaderBand>(), margins.Left, y);
            DetailBand detail = BandOf<DetailBand>();
            bool drew = false;
            // Bands and controls never grow or shrink here, as they can in the real classes when
            // CanGrow or CanShrink is set: each detail band takes its set Height, and text that
            // does not fit a control's Size is cut off.
            while (detail != null && rowIndex < rows.Count && (!drew || y + detail.Height <= bottom))
            {
                y = DrawBand(g, detail, margins.Left, y);
                drew = true;
                rowIndex++;
                ProgressReflector.SetProgress(100 * rowIndex / rows.Count);
            }
            bool more = detail != null && rowIndex < rows.Count;
            if (!more)
            {
                ReportFooterBand footer = BandOf<ReportFooterBand>();
                if (footer != null && y + footer.Height > bottom && drew) more = true;
                else DrawBand(g, footer, margins.Left, y);
            }
            DrawBand(g, pageFooter, margins.Left, bottom);
            return more;
        }

        private float DrawBand(Graphics g, Band band, float x, float y)
        {
            if (band == null || !band.Visible || !band.RaiseBeforePrint()) return y;
            foreach (XRControl c in band.Controls) if (c.RaiseBeforePrint()) c.Draw(g, new PointF(x, y), this);
            return y + band.Height;
        }

        /// <summary>A report without bands: its rows as a table with a header line, page after page.</summary>
        private bool PrintTable(Graphics g, Rectangle margins)
        {
            PropertyDescriptorCollection fields = rows is ITypedList typed ? typed.GetItemProperties(null) : null;
            if (fields == null || fields.Count == 0) { ProgressReflector.SetProgress(100); return false; }
            float width = (float)margins.Width / fields.Count, lineHeight = Font.GetHeight(g) + 4, y = margins.Top;
            using (var bold = new Font(Font, FontStyle.Bold))
                for (int i = 0; i < fields.Count; i++)
                    g.DrawString(fields[i].DisplayName, bold, Brushes.Black, new RectangleF(margins.Left + i * width, y, width, lineHeight));
            y += lineHeight;
            while (rowIndex < rows.Count && y + lineHeight <= margins.Bottom)
            {
                for (int i = 0; i < fields.Count; i++)
                    g.DrawString(Convert.ToString(fields[i].GetValue(rows[rowIndex])), Font, Brushes.Black, new RectangleF(margins.Left + i * width, y, width, lineHeight));
                y += lineHeight;
                rowIndex++;
                ProgressReflector.SetProgress(100 * rowIndex / rows.Count);
            }
            return rowIndex < rows.Count;
        }

        /// <summary>Draws every row into one area (a subreport's place).</summary>
        public void DrawAll(Graphics g, RectangleF area)
        {
            rows = DataRows();
            DetailBand detail = BandOf<DetailBand>();
            float y = area.Top;
            for (rowIndex = 0; detail != null && rowIndex < rows.Count && y + detail.Height <= area.Bottom; rowIndex++)
                y = DrawBand(g, detail, area.Left, y);
        }
    }
}

namespace DevExpress.XtraReports.UserDesigner
{
    using DevExpress.XtraReports.UI;

    /// <summary>
    /// The report designer window: the report's bands and controls in a list, the selected one in a property
    /// grid, and commands to save the layout to FileName and to preview. Its own window layout is saved on close
    /// and restored on open (SaveLayout/RestoreLayout).
    /// </summary>
    public class XRDesignFormEx : Form
    {
        private static Rectangle savedBounds;
        private readonly ListBox controls = new ListBox { Dock = DockStyle.Left, Width = 200, IntegralHeight = false };
        private readonly PropertyGrid properties = new PropertyGrid { Dock = DockStyle.Fill };
        private XtraReport report;

        /// <summary>
        /// The real designer lets the user add, drag and resize controls on a design surface; here
        /// the bands and controls are only listed, and changed through the property grid.
        /// </summary>
        public XRDesignFormEx()
        {
            Text = "Report Designer";
            Size = new Size(800, 600);
            var tools = new ToolStrip { Dock = DockStyle.Top };
            tools.Items.Add("Guardar", null, (s, e) => SaveReport());
            tools.Items.Add("Vista previa", null, (s, e) => report?.ShowPreviewDialog());
            controls.SelectedIndexChanged += (s, e) => properties.SelectedObject = controls.SelectedItem is Item i ? i.Control : null;
            Controls.Add(properties);
            Controls.Add(controls);
            Controls.Add(tools);
        }

        /// <summary>The file the layout is saved to.</summary>
        public string FileName { get; set; } = "";

        public void OpenReport(XtraReport report)
        {
            this.report = report;
            controls.Items.Clear();
            foreach (XRControl c in report.AllControls())
                controls.Items.Add(new Item { Control = c });
            Text = "Report Designer - " + report.Name;
        }

        /// <summary>Writes the report's layout to FileName (asking for a file when none is set).</summary>
        private void SaveReport()
        {
            if (report == null) return;
            if (FileName.Length == 0)
                using (var dialog = new SaveFileDialog())
                {
                    if (dialog.ShowDialog(this) != DialogResult.OK) return;
                    FileName = dialog.FileName;
                }
            report.SaveLayout(FileName);
        }

        protected virtual void SaveLayout() { savedBounds = Bounds; }

        protected virtual void RestoreLayout()
        {
            if (!savedBounds.IsEmpty) Bounds = savedBounds;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            RestoreLayout();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            SaveLayout();
            base.OnFormClosing(e);
        }

        private sealed class Item
        {
            public XRControl Control;
            public override string ToString() => (Control.Parent != null ? "    " : "") + (Control.Name.Length > 0 ? Control.Name : Control.GetType().Name);
        }
    }
}

namespace DevExpress.XtraReports.Parameters
{
    // The program only imports this namespace.
    internal static class NamespaceMarker { }
}
