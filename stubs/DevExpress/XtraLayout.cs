// Stand-in for DevExpress: DevExpress.XtraLayout. A layout control places the controls of its items: each item
// has a Location and Size inside its group (groups may draw a caption and border; a tabbed group shows one page at
// a time), and a LayoutControlItem puts its Control there, after its caption. Items given no size are stacked
// one per line. The layout (item places, sizes and visibility) can be saved to and restored from an xml file.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace DevExpress.XtraLayout
{
    public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }

    public abstract class BaseLayoutItem : Component, ISupportInitialize
    {
        private string text = "";
        private Point location;
        private Size size;
        private bool textVisible = true;
        private LayoutVisibility visibility;

        public string Name { get; set; } = "";
        public string CustomizationFormText { get; set; } = "";
        public string Text { get => text; set { text = value ?? ""; Changed(); } }
        public Point Location { get => location; set { location = value; Changed(); } }
        public Size Size { get => size; set { size = value; Changed(); } }
        public bool TextVisible { get => textVisible; set { textVisible = value; Changed(); } }
        public Size TextSize { get; set; }
        public LayoutVisibility Visibility { get => visibility; set { visibility = value; Changed(); } }

        /// <summary>The group that holds the item.</summary>
        public LayoutControlGroup Parent { get; internal set; }

        /// <summary>The layout control that shows the item.</summary>
        public virtual LayoutControl Owner => Parent?.Owner;

        internal bool IsShown => visibility == LayoutVisibility.Always || visibility == LayoutVisibility.OnlyInRuntime;

        /// <summary>Where the item was last placed, in the layout control's coordinates.</summary>
        internal Rectangle Bounds { get; set; }

        internal virtual IEnumerable<BaseLayoutItem> Descendants() { yield return this; }

        protected void Changed() { Owner?.PerformLayout(); Owner?.Invalidate(); }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { Changed(); }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        private Control control;

        /// <summary>The control that the item places.</summary>
        public Control Control
        {
            get => control;
            set
            {
                control = value;
                LayoutControl owner = Owner;
                if (value != null && owner != null && value.Parent != owner) owner.Controls.Add(value);
                Changed();
            }
        }
    }

    public class EmptySpaceItem : BaseLayoutItem
    {
        public EmptySpaceItem() { TextVisible = false; }
    }

    public class LayoutGroupItemCollection : Collection<BaseLayoutItem>
    {
        private readonly LayoutControlGroup group;

        internal LayoutGroupItemCollection(LayoutControlGroup group) { this.group = group; }

        public void AddRange(BaseLayoutItem[] items) { foreach (BaseLayoutItem i in items) Add(i); }

        protected override void InsertItem(int index, BaseLayoutItem item)
        {
            item.Parent = group;
            base.InsertItem(index, item);
            group.OnItemAdded(item);
        }
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
        private LayoutControl owner;

        public LayoutControlGroup() { Items = new LayoutGroupItemCollection(this); }

        public LayoutGroupItemCollection Items { get; }
        public bool GroupBordersVisible { get; set; } = true;

        public override LayoutControl Owner => owner ?? base.Owner;

        internal void SetOwner(LayoutControl layoutControl) { owner = layoutControl; }

        /// <summary>Space taken by the caption and border above and around the items.</summary>
        internal Padding Frame(Font font) => GroupBordersVisible && Parent != null && !(Parent is TabbedControlGroup)
            ? new Padding(4, TextVisible ? font.Height + 6 : 4, 4, 4) : Padding.Empty;

        internal void OnItemAdded(BaseLayoutItem item)
        {
            LayoutControl layout = Owner;
            if (layout == null) return;
            foreach (LayoutControlItem i in item.Descendants().OfType<LayoutControlItem>())
                if (i.Control != null && i.Control.Parent != layout) layout.Controls.Add(i.Control);
            Changed();
        }

        internal override IEnumerable<BaseLayoutItem> Descendants()
        {
            yield return this;
            foreach (BaseLayoutItem child in Items)
                foreach (BaseLayoutItem d in child.Descendants()) yield return d;
        }
    }

    /// <summary>A group of pages (LayoutControlGroups) of which one is shown.</summary>
    public class TabbedControlGroup : LayoutControlGroup
    {
        private int selected;

        public LayoutGroupItemCollection TabPages => Items;

        public int SelectedTabPageIndex
        {
            get => Math.Min(selected, Math.Max(TabPages.Count - 1, 0));
            set { selected = value; Changed(); }
        }

        public LayoutControlGroup SelectedTabPage
        {
            get => TabPages.Count > 0 ? TabPages[SelectedTabPageIndex] as LayoutControlGroup : null;
            set { int i = TabPages.IndexOf(value); if (i >= 0) SelectedTabPageIndex = i; }
        }

        internal int HeaderHeight(Font font) => font.Height + 8;
    }

    public class LayoutControlFocusHelper
    {
        private readonly LayoutControl layout;

        internal LayoutControlFocusHelper(LayoutControl layout) { this.layout = layout; }

        /// <summary>The item whose control has the focus or, when the focus is elsewhere, had it last (null when none had).</summary>
        public object SelectedComponent =>
            layout.Root.Descendants().OfType<LayoutControlItem>().FirstOrDefault(i => i.Control != null
                && (i.Control.ContainsFocus || i.Control == layout.ActiveControl || i.Control.Contains(layout.ActiveControl)));

        /// <summary>Focuses the control of the first item, in layout order, that can take it.</summary>
        public void FocusFirst()
        {
            LayoutControlItem first = layout.Root.Descendants().OfType<LayoutControlItem>()
                .Where(i => i.Control != null && i.Control.Visible && i.Control.Enabled && i.Control.TabStop)
                .OrderBy(i => i.Bounds.Top).ThenBy(i => i.Bounds.Left).FirstOrDefault();
            first?.Control.Focus();
        }
    }

    /// <summary>
    /// The real LayoutControl also has a customization mode in which the user can drag, resize and
    /// hide items at run time; this one has none, and a mouse click here only switches the page of
    /// a tabbed group.
    /// </summary>
    public class LayoutControl : ContainerControl, ISupportInitialize
    {
        private readonly HashSet<Control> hiddenByLayout = new HashSet<Control>();
        private LayoutControlGroup root;
        private int initCount;

        public LayoutControl()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
            FocusHelper = new LayoutControlFocusHelper(this);
            Root = new LayoutControlGroup { Name = "Root", GroupBordersVisible = false, TextVisible = false };
        }

        public LayoutControlFocusHelper FocusHelper { get; }

        public LayoutControlGroup Root
        {
            get => root;
            set
            {
                root = value;
                root.SetOwner(this);
                root.OnItemAdded(root);
            }
        }

        /// <summary>Writes where each named item is, its size and whether it is shown.</summary>
        public void SaveLayoutToXml(string xmlFile)
        {
            // The real control's layout file carries many more item properties, captions and text
            // visibility among them; here only named items are written, and only with their place,
            // size and visibility, so an item with no Name is never saved or restored.
            var doc = new XmlDocument();
            XmlElement top = doc.CreateElement("Layout");
            doc.AppendChild(top);
            foreach (BaseLayoutItem item in Root.Descendants().Where(i => i.Name.Length > 0))
            {
                XmlElement e = doc.CreateElement("Item");
                e.SetAttribute("Name", item.Name);
                e.SetAttribute("X", item.Location.X.ToString());
                e.SetAttribute("Y", item.Location.Y.ToString());
                e.SetAttribute("Width", item.Size.Width.ToString());
                e.SetAttribute("Height", item.Size.Height.ToString());
                e.SetAttribute("Visibility", item.Visibility.ToString());
                top.AppendChild(e);
            }
            doc.Save(xmlFile);
        }

        /// <summary>Puts the named items back where SaveLayoutToXml found them.</summary>
        public void RestoreLayoutFromXml(string xmlFile)
        {
            var doc = new XmlDocument();
            doc.Load(xmlFile);
            Dictionary<string, BaseLayoutItem> items = Root.Descendants().Where(i => i.Name.Length > 0).GroupBy(i => i.Name).ToDictionary(g => g.Key, g => g.First());
            SuspendLayout();
            foreach (XmlElement e in doc.DocumentElement.ChildNodes.OfType<XmlElement>())
            {
                if (!items.TryGetValue(e.GetAttribute("Name"), out BaseLayoutItem item)) continue;
                item.Location = new Point(int.Parse(e.GetAttribute("X")), int.Parse(e.GetAttribute("Y")));
                item.Size = new Size(int.Parse(e.GetAttribute("Width")), int.Parse(e.GetAttribute("Height")));
                item.Visibility = (LayoutVisibility)Enum.Parse(typeof(LayoutVisibility), e.GetAttribute("Visibility"));
            }
            ResumeLayout(true);
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (initCount > 0 || root == null) return;
            PlaceGroup(root, DisplayRectangle);
            // Controls of hidden items and of pages not selected are hidden; shown again when their item is.
            foreach (LayoutControlItem item in root.Descendants().OfType<LayoutControlItem>().Where(i => i.Control != null))
            {
                bool shown = IsItemShown(item);
                if (!shown && item.Control.Visible) { item.Control.Visible = false; hiddenByLayout.Add(item.Control); }
                else if (shown && hiddenByLayout.Remove(item.Control)) item.Control.Visible = true;
            }
        }

        private void PlaceGroup(LayoutControlGroup group, Rectangle bounds)
        {
            group.Bounds = bounds;
            Padding frame = group.Frame(Font);
            var inner = new Rectangle(bounds.X + frame.Left, bounds.Y + frame.Top,
                Math.Max(0, bounds.Width - frame.Horizontal), Math.Max(0, bounds.Height - frame.Vertical));
            if (group is TabbedControlGroup tabs)
            {
                int header = tabs.HeaderHeight(Font);
                var page = new Rectangle(inner.X, inner.Y + header, inner.Width, Math.Max(0, inner.Height - header));
                foreach (BaseLayoutItem p in tabs.TabPages) if (p is LayoutControlGroup g) PlaceGroup(g, page);
                return;
            }
            List<BaseLayoutItem> shown = group.Items.Where(i => i.IsShown).ToList();
            bool stacked = shown.All(i => i.Size.IsEmpty);
            int y = inner.Y;
            foreach (BaseLayoutItem item in shown)
            {
                Rectangle r;
                if (stacked)
                {
                    int height = item is LayoutControlGroup g ? g.Items.Count * 26 + g.Frame(Font).Vertical + 4 : Math.Max(item is LayoutControlItem li && li.Control != null ? li.Control.Height : 20, 20) + 4;
                    r = new Rectangle(inner.X, y, inner.Width, height);
                    y += height;
                }
                else
                {
                    r = new Rectangle(inner.X + item.Location.X, inner.Y + item.Location.Y, item.Size.Width, item.Size.Height);
                    // The rightmost and lowest items stretch to the edge of their group.
                    if (shown.All(o => o == item || o.Location.X + o.Size.Width <= item.Location.X + item.Size.Width)) r.Width = Math.Max(r.Width, inner.Right - r.X);
                    if (item is LayoutControlGroup && shown.All(o => o == item || o.Location.Y + o.Size.Height <= item.Location.Y + item.Size.Height)) r.Height = Math.Max(r.Height, inner.Bottom - r.Y);
                }
                if (item is LayoutControlGroup sub) PlaceGroup(sub, r);
                else PlaceItem(item, r);
            }
        }

        private void PlaceItem(BaseLayoutItem item, Rectangle bounds)
        {
            item.Bounds = bounds;
            if (!(item is LayoutControlItem li) || li.Control == null) return;
            Rectangle r = Rectangle.Inflate(bounds, -2, -2);
            if (li.TextVisible && li.Text.Length > 0)
            {
                int textWidth = li.TextSize.Width > 0 ? li.TextSize.Width : TextRenderer.MeasureText(li.Text, Font).Width;
                r.X += textWidth + 5;
                r.Width -= textWidth + 5;
            }
            li.Control.Bounds = new Rectangle(r.X, r.Y, Math.Max(r.Width, 0), li.Control is TextBoxBase || li.Control is XtraEditors.TextEdit && !(li.Control is XtraEditors.MemoEdit)
                ? Math.Min(li.Control.Height, Math.Max(r.Height, 0)) : Math.Max(r.Height, 0));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (root == null) return;
            foreach (BaseLayoutItem item in root.Descendants())
            {
                if (!IsItemShown(item)) continue;
                if (item is TabbedControlGroup tabs)
                {
                    int x = tabs.Bounds.X, height = tabs.HeaderHeight(Font);
                    for (int i = 0; i < tabs.TabPages.Count; i++)
                    {
                        int w = TextRenderer.MeasureText(tabs.TabPages[i].Text, Font).Width + 16;
                        var tab = new Rectangle(x, tabs.Bounds.Y, w, height);
                        e.Graphics.FillRectangle(i == tabs.SelectedTabPageIndex ? SystemBrushes.Window : SystemBrushes.Control, tab);
                        e.Graphics.DrawRectangle(SystemPens.ControlDark, tab);
                        TextRenderer.DrawText(e.Graphics, tabs.TabPages[i].Text, Font, tab, ForeColor);
                        x += w;
                    }
                }
                else if (item is LayoutControlGroup g && g.Frame(Font) != Padding.Empty)
                {
                    Rectangle b = g.Bounds;
                    e.Graphics.DrawRectangle(SystemPens.ControlDark, b.X, b.Y, b.Width - 1, b.Height - 1);
                    if (g.TextVisible) TextRenderer.DrawText(e.Graphics, g.Text, new Font(Font, FontStyle.Bold), new Point(b.X + 4, b.Y + 2), ForeColor);
                }
                else if (item is LayoutControlItem li && li.TextVisible && li.Text.Length > 0 && li.Control != null)
                {
                    var r = new Rectangle(item.Bounds.X + 2, li.Control.Top, li.Control.Left - item.Bounds.X - 4, li.Control.Height);
                    TextRenderer.DrawText(e.Graphics, li.Text, Font, r, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
                }
            }
        }

        /// <summary>Shown, and not on a hidden page of a tabbed group.</summary>
        private static bool IsItemShown(BaseLayoutItem item)
        {
            for (BaseLayoutItem i = item; i != null; i = i.Parent)
            {
                if (!i.IsShown) return false;
                if (i.Parent is TabbedControlGroup t && t.SelectedTabPage != i) return false;
            }
            return true;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            foreach (TabbedControlGroup tabs in root.Descendants().OfType<TabbedControlGroup>().Where(IsItemShown))
            {
                int x = tabs.Bounds.X;
                for (int i = 0; i < tabs.TabPages.Count; i++)
                {
                    int w = TextRenderer.MeasureText(tabs.TabPages[i].Text, Font).Width + 16;
                    if (new Rectangle(x, tabs.Bounds.Y, w, tabs.HeaderHeight(Font)).Contains(e.Location)) { tabs.SelectedTabPageIndex = i; return; }
                    x += w;
                }
            }
        }

        void ISupportInitialize.BeginInit() { initCount++; SuspendLayout(); }

        void ISupportInitialize.EndInit()
        {
            if (--initCount > 0) return;
            initCount = 0;
            ResumeLayout(true);
        }
    }
}
