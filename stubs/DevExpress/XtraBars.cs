// Stand-in for DevExpress: DevExpress.XtraBars (the bar manager, its bars, items and dock windows),
// DevExpress.XtraBars.Docking (dock manager and panels) and the DevExpress.XtraBars.Helpers namespace that the
// program only imports. A BarManager builds its bars as ToolStrips in dock controls on its Form: buttons,
// captions and in-place editors; its dock windows are panels docked to the Form, or floating tool windows.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Float, Standalone }

    [Flags]
    public enum BarLinkUserDefines { None = 0, Caption = 1, Width = 2, PaintStyle = 4, Glyph = 8 }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarShortcut
    {
        public BarShortcut(Shortcut shortcut) : this((Keys)shortcut) { }
        public BarShortcut(Keys key) { Key = key; }

        public Keys Key { get; }
    }

    public abstract class BarItem : Component
    {
        private string caption = "", hint = "";
        private bool enabled = true;
        private int imageIndex = -1;

        /// <summary>The ToolStrip items that show this item on the bars.</summary>
        internal List<ToolStripItem> Links { get; } = new List<ToolStripItem>();

        public string Name { get; set; } = "";
        public int Id { get; set; }
        public BarManager Manager { get; set; }
        public string Caption { get => caption; set { caption = value ?? ""; UpdateLinks(); } }
        public string Hint { get => hint; set { hint = value ?? ""; UpdateLinks(); } }
        public bool Enabled { get => enabled; set { enabled = value; UpdateLinks(); } }
        public int ImageIndex { get => imageIndex; set { imageIndex = value; UpdateLinks(); } }
        /// <summary>
        /// Stored only: no link ever shows this image, while DevExpress shows it when the item is
        /// disabled.
        /// </summary>
        public int ImageIndexDisabled { get; set; } = -1;

        public event ItemClickEventHandler ItemClick;

        public void PerformClick()
        {
            if (Enabled) ItemClick?.Invoke((object)Manager ?? this, new ItemClickEventArgs(this));
        }

        /// <summary>Makes the ToolStrip item that shows this item on a bar.</summary>
        internal abstract ToolStripItem CreateLink(LinkPersistInfo info);

        /// <summary>Forgets the ToolStrip items of a former build of the bars.</summary>
        internal virtual void ClearLinks() { Links.Clear(); }

        protected virtual void UpdateLinks()
        {
            foreach (ToolStripItem link in Links)
            {
                link.Enabled = Enabled;
                link.ToolTipText = Hint.Length > 0 ? Hint : Caption;
                if (!(link is ToolStripControlHost)) link.Text = Caption;
            }
        }
    }

    public class BarButtonItem : BarItem
    {
        public BarShortcut ItemShortcut { get; set; }

        internal override ToolStripItem CreateLink(LinkPersistInfo info)
        {
            Image image = Manager?.GetImage(ImageIndex);
            var button = new ToolStripButton(Caption, image) { DisplayStyle = image != null ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.Text };
            button.Click += (s, e) => PerformClick();
            Links.Add(button);
            UpdateLinks();
            return button;
        }
    }

    public class BarStaticItem : BarItem
    {
        /// <summary>
        /// Border and TextAlignment are stored but never applied to the ToolStripLabel, unlike
        /// DevExpress, which draws the border and aligns the caption with them.
        /// </summary>
        public BorderStyles Border { get; set; }
        public StringAlignment TextAlignment { get; set; }

        internal override ToolStripItem CreateLink(LinkPersistInfo info)
        {
            var label = new ToolStripLabel(Caption);
            Links.Add(label);
            UpdateLinks();
            return label;
        }
    }

    public class BarEditItem : BarItem
    {
        private readonly List<BaseEdit> editors = new List<BaseEdit>();
        private object editValue;
        private bool updating;

        public RepositoryItem Edit { get; set; }
        public int Width { get; set; } = 100;
        /// <summary>
        /// Stored only: the editor keeps its fixed width, whereas DevExpress stretches such an item
        /// to fill the rest of its bar.
        /// </summary>
        public bool AutoFillWidth { get; set; }

        public object EditValue
        {
            get => editValue;
            set
            {
                if (Equals(editValue, value)) return;
                editValue = value;
                updating = true;
                try { foreach (BaseEdit e in editors) e.EditValue = value; }
                finally { updating = false; }
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler EditValueChanged;

        internal override void ClearLinks()
        {
            base.ClearLinks();
            editors.Clear();
        }

        internal override ToolStripItem CreateLink(LinkPersistInfo info)
        {
            BaseEdit editor = Edit != null ? Edit.CreateEditor() : new TextEdit();
            // Of the link's UserDefine flags only Width is read, so a link's UserCaption, paint
            // style and glyph are ignored, while DevExpress shows the user caption on links whose
            // flags include Caption.
            editor.Width = info != null && (info.UserDefine & BarLinkUserDefines.Width) != 0 ? info.UserWidth : Width;
            editor.EditValue = editValue;
            editor.EditValueChanged += (s, e) => { if (!updating) EditValue = editor.EditValue; };
            editors.Add(editor);
            var host = new ToolStripControlHost(editor) { AutoSize = false, Width = editor.Width };
            Links.Add(host);
            UpdateLinks();
            return host;
        }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) { Item = item; }

        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string userCaption, bool beginGroup, bool visible, bool mostRecentlyUsed, int userWidth)
        {
            UserDefine = userDefine;
            Item = item;
            UserCaption = userCaption ?? "";
            BeginGroup = beginGroup;
            Visible = visible;
            UserWidth = userWidth;
        }

        public BarItem Item { get; }
        public BarLinkUserDefines UserDefine { get; }
        public string UserCaption { get; } = "";
        public bool BeginGroup { get; }
        public bool Visible { get; } = true;
        public int UserWidth { get; }
    }

    public class LinksInfo : Collection<LinkPersistInfo>
    {
        public void AddRange(LinkPersistInfo[] links) { foreach (LinkPersistInfo l in links) Add(l); }
    }

    /// <summary>
    /// Both flags are stored only: UseWholeRow does not stretch the ToolStrip across its row as it
    /// does in DevExpress, and AllowRename offers no renaming.
    /// </summary>
    public class BarOptions
    {
        public bool AllowRename { get; set; }
        public bool UseWholeRow { get; set; }
    }

    public class Bar
    {
        public string BarName { get; set; } = "";
        public string Text { get; set; } = "";
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; } = BarDockStyle.Top;
        /// <summary>
        /// Never read: strips are placed flush by DockRow and DockCol, not at the offset DevExpress
        /// applies.
        /// </summary>
        public int Offset { get; set; }
        public bool Visible { get; set; } = true;
        public BarOptions OptionsBar { get; } = new BarOptions();
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public BarManager Manager { get; internal set; }

        /// <summary>Makes the ToolStrip that shows the bar.</summary>
        internal ToolStrip CreateToolStrip()
        {
            var strip = new ToolStrip { Text = Text, GripStyle = ToolStripGripStyle.Hidden, Dock = System.Windows.Forms.DockStyle.None, AutoSize = true, Tag = this };
            foreach (LinkPersistInfo info in LinksPersistInfo)
            {
                if (info.Item == null || !info.Visible) continue;
                if (info.BeginGroup && strip.Items.Count > 0) strip.Items.Add(new ToolStripSeparator());
                strip.Items.Add(info.Item.CreateLink(info));
            }
            return strip;
        }
    }

    public class Bars : Collection<Bar>
    {
        public void AddRange(Bar[] bars) { foreach (Bar b in bars) Add(b); }
    }

    public class BarItems : Collection<BarItem>
    {
        public void AddRange(BarItem[] items) { foreach (BarItem i in items) Add(i); }
    }

    /// <summary>A strip along one side of the form that holds the bars docked there, in rows.</summary>
    public class BarDockControl : Control
    {
        public BarDockControl() { SetStyle(ControlStyles.Selectable, false); CausesValidation = false; }

        public BarManager Manager { get; internal set; }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int y = 0;
            foreach (IGrouping<int, Control> row in Controls.Cast<Control>().GroupBy(c => ((c.Tag as Bar)?.DockRow) ?? 0).OrderBy(g => g.Key))
            {
                int x = 0, height = 0;
                foreach (Control strip in row.OrderBy(c => ((c.Tag as Bar)?.DockCol) ?? 0))
                {
                    Size size = strip.PreferredSize;
                    strip.SetBounds(x, y, size.Width, size.Height);
                    x += size.Width;
                    height = Math.Max(height, size.Height);
                }
                y += height;
            }
            // Left and right dock controls also lay their bars out in horizontal rows and never
            // set their own width, unlike DevExpress, where bars docked on those sides run
            // vertically.
            if (Dock == DockStyle.Top || Dock == DockStyle.Bottom) Height = y;
        }
    }

    public class BarDockWindowCollection : Collection<BarDockWindow>
    {
        public void AddRange(BarDockWindow[] windows) { foreach (BarDockWindow w in windows) if (!Contains(w)) Add(w); }
    }

    /// <summary>A window with a caption that is docked to a side of the manager's form, or floats.</summary>
    public class BarDockWindow : Control, ISupportInitialize
    {
        private readonly Label caption = new Label { Dock = System.Windows.Forms.DockStyle.Top, Height = 18, BackColor = SystemColors.ActiveCaption, ForeColor = SystemColors.ActiveCaptionText };
        private readonly Button close = new Button { Text = "×", Dock = System.Windows.Forms.DockStyle.Right, Width = 18, FlatStyle = FlatStyle.Flat, TabStop = false };
        private BarManager manager;
        private BarDockStyle dockStyle = BarDockStyle.Bottom;
        private Form floatForm;
        private bool shown = true;

        public BarDockWindow()
        {
            caption.Controls.Add(close);
            close.Click += (s, e) => HideDockWindow();
            Controls.Add(caption);
        }

        public BarManager Manager
        {
            get => manager;
            set { manager = value; if (value != null && !value.DockWindows.Contains(this)) value.DockWindows.Add(this); Place(); }
        }

        public string DockCaption { get => caption.Text; set => caption.Text = value; }
        public string TabCaption { get; set; } = "";
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public Color DockedBorderColor { get; set; }
        public Size DockedSize { get; set; } = new Size(200, 200);
        public Size FloatSize { get; set; } = new Size(300, 200);
        public Guid GroupId { get; set; }
        public bool ShowCloseButton { get => close.Visible; set => close.Visible = value; }
        public BarDockWindowCollection InnerWindows { get; } = new BarDockWindowCollection();

        public BarDockStyle DockStyle
        {
            get => dockStyle;
            set { dockStyle = value; Place(); }
        }

        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle r = ClientRectangle;
                return new Rectangle(r.X, r.Y + caption.Height, r.Width, Math.Max(0, r.Height - caption.Height));
            }
        }

        public void ShowDockWindow() { shown = true; Place(); }

        public void HideDockWindow() { shown = false; Place(); }

        /// <summary>Puts the window where its DockStyle says, on the manager's form, shown or hidden.</summary>
        internal void Place()
        {
            Control form = manager?.Form;
            if (form == null) { Visible = shown; return; }
            if (dockStyle == BarDockStyle.Float)
            {
                if (floatForm == null || floatForm.IsDisposed)
                {
                    floatForm = new Form { FormBorderStyle = FormBorderStyle.SizableToolWindow, ShowInTaskbar = false, StartPosition = FormStartPosition.CenterParent, ClientSize = FloatSize, Text = DockCaption };
                    floatForm.FormClosing += (s, e) => { if (e.CloseReason == CloseReason.UserClosing) { e.Cancel = true; HideDockWindow(); } };
                }
                Dock = System.Windows.Forms.DockStyle.Fill;
                Parent = floatForm;
                Visible = true;
                if (shown && !floatForm.Visible) floatForm.Show(form.FindForm());
                else if (!shown) floatForm.Hide();
                return;
            }
            if (floatForm != null && floatForm.Visible) floatForm.Hide();
            switch (dockStyle)
            {
                case BarDockStyle.Top: Dock = System.Windows.Forms.DockStyle.Top; Height = DockedSize.Height; break;
                case BarDockStyle.Left: Dock = System.Windows.Forms.DockStyle.Left; Width = DockedSize.Width; break;
                case BarDockStyle.Right: Dock = System.Windows.Forms.DockStyle.Right; Width = DockedSize.Width; break;
                default: Dock = System.Windows.Forms.DockStyle.Bottom; Height = DockedSize.Height; break;
            }
            Visible = shown;
            if (Parent != form) form.Controls.Add(this);
        }

        void ISupportInitialize.BeginInit() { SuspendLayout(); }
        void ISupportInitialize.EndInit() { ResumeLayout(true); }

        protected override void Dispose(bool disposing)
        {
            if (disposing && floatForm != null && Parent != floatForm) floatForm.Dispose();
            base.Dispose(disposing);
        }
    }

    public class BarAndDockingControllerPropertiesBar
    {
        public bool AllowLinkLighting { get; set; } = true;
    }

    public class BarAndDockingController : Component, ISupportInitialize
    {
        public BarAndDockingController() { }
        public BarAndDockingController(IContainer container) { container?.Add(this); }

        public BarAndDockingControllerPropertiesBar PropertiesBar { get; } = new BarAndDockingControllerPropertiesBar();
        /// <summary>
        /// PaintStyleName and the bar properties are stored only; nothing applies a paint style or
        /// link highlighting to the bars, as the DevExpress controller does.
        /// </summary>
        public string PaintStyleName { get; set; } = "Default";

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class BarManager : Component, ISupportInitialize
    {
        private Control form;
        private int initCount;

        public BarManager() { }
        public BarManager(IContainer container) { container?.Add(this); }

        /// <summary>The form (or other container) that shows the bars and dock windows.</summary>
        public Control Form
        {
            get => form;
            set { form = value; Build(); }
        }

        public Bars Bars { get; } = new Bars();
        public BarItems Items { get; } = new BarItems();
        public Collection<BarDockControl> DockControls { get; } = new Collection<BarDockControl>();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        internal Collection<BarDockWindow> DockWindows { get; } = new Collection<BarDockWindow>();

        /// <summary>An ImageList (or ImageCollection) of the item images.</summary>
        public object Images { get; set; }
        /// <summary>
        /// Never read: GetImage looks only at Images, so large item images are not shown as they
        /// are in DevExpress.
        /// </summary>
        public object LargeImages { get; set; }
        public int MaxItemId { get; set; }

        internal Image GetImage(int index)
        {
            if (index < 0) return null;
            if (Images is ImageList list) return index < list.Images.Count ? list.Images[index] : null;
            if (Images is Utils.ImageCollection collection) return index < collection.Images.Count ? collection.Images[index] : null;
            return null;
        }

        /// <summary>Shows the bars as ToolStrips in the dock controls on Form, and places the dock windows.</summary>
        private void Build()
        {
            // The bars are built only here, when Form is set or the last EndInit runs, so bars,
            // items or links added afterwards stay hidden until one of these happens again, unlike
            // DevExpress, which shows them as they are added.
            if (form == null || initCount > 0) return;
            if (DockControls.Count == 0)
                for (int i = 0; i < 4; i++) DockControls.Add(new BarDockControl());
            DockStyle[] sides = { DockStyle.Top, DockStyle.Bottom, DockStyle.Left, DockStyle.Right };
            for (int i = 0; i < DockControls.Count; i++)
            {
                BarDockControl dock = DockControls[i];
                dock.Manager = this;
                if (dock.Dock == DockStyle.None && i < sides.Length) dock.Dock = sides[i];
                foreach (Control c in dock.Controls.Cast<Control>().ToList()) { dock.Controls.Remove(c); c.Dispose(); }
            }
            foreach (BarItem item in Items.Concat(Bars.SelectMany(b => b.LinksPersistInfo).Select(l => l.Item)).Where(i => i != null).Distinct())
            {
                item.Manager = this;
                item.ClearLinks();
            }
            foreach (Bar bar in Bars)
            {
                bar.Manager = this;
                if (!bar.Visible) continue;
                // Float and Standalone bars fall back to the top dock control (or the first one),
                // whereas DevExpress shows a floating bar in its own window.
                BarDockControl dock = DockControls.FirstOrDefault(d => d.Dock == DockOf(bar.DockStyle)) ?? DockControls[0];
                dock.Controls.Add(bar.CreateToolStrip());
            }
            foreach (BarDockControl dock in DockControls)
                if (dock.Parent != form) form.Controls.Add(dock);
            foreach (BarDockWindow window in DockWindows) window.Place();
            if (form is Form f && Items.OfType<BarButtonItem>().Any(i => i.ItemShortcut != null))
            {
                f.KeyPreview = true;
                f.KeyDown -= OnFormKeyDown;
                f.KeyDown += OnFormKeyDown;
            }
        }

        private static DockStyle DockOf(BarDockStyle style)
        {
            switch (style)
            {
                case BarDockStyle.Bottom: return DockStyle.Bottom;
                case BarDockStyle.Left: return DockStyle.Left;
                case BarDockStyle.Right: return DockStyle.Right;
                default: return DockStyle.Top;
            }
        }

        private void OnFormKeyDown(object sender, KeyEventArgs e)
        {
            BarButtonItem item = Items.OfType<BarButtonItem>().FirstOrDefault(i => i.ItemShortcut != null && i.ItemShortcut.Key == e.KeyData && i.Enabled);
            if (item == null) return;
            item.PerformClick();
            e.Handled = true;
        }

        void ISupportInitialize.BeginInit() { initCount++; }

        void ISupportInitialize.EndInit()
        {
            if (--initCount > 0) return;
            initCount = 0;
            Build();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && form is Form f) f.KeyDown -= OnFormKeyDown;
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.XtraBars.Docking
{
    /// <summary>The panel inside a dock panel that holds its controls.</summary>
    public class ControlContainer : Control
    {
        public ControlContainer() { SetStyle(ControlStyles.Selectable, false); }
    }

    /// <summary>The strip that holds auto-hidden dock panels.</summary>
    public class AutoHideContainer : Control
    {
        /// <summary>
        /// No panel is ever moved into this container, so auto-hiding does nothing here, unlike
        /// DevExpress.
        /// </summary>
        public AutoHideContainer() { SetStyle(ControlStyles.Selectable, false); }
    }

    /// <summary>A panel with a caption, docked to a side of its form.</summary>
    public class DockPanel : Control
    {
        public DockPanel()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.Selectable, false);
        }

        private int CaptionHeight => Font.Height + 6;

        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle r = ClientRectangle;
                return new Rectangle(r.X, r.Y + CaptionHeight, r.Width, Math.Max(0, r.Height - CaptionHeight));
            }
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var bar = new Rectangle(0, 0, Width, CaptionHeight);
            e.Graphics.FillRectangle(SystemBrushes.ActiveCaption, bar);
            TextRenderer.DrawText(e.Graphics, Text, Font, bar, SystemColors.ActiveCaptionText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }
    }

    /// <summary>
    /// Form is only stored and both init methods are empty, so no panel is docked, arranged or
    /// restored by this manager, unlike DevExpress, where the dock manager arranges its panels on
    /// that form.
    /// </summary>
    public class DockManager : Component, ISupportInitialize
    {
        public DockManager() { }
        public DockManager(IContainer container) { container?.Add(this); }

        public ContainerControl Form { get; set; }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}

namespace DevExpress.XtraBars.Helpers
{
    // The program only imports this namespace.
    internal static class NamespaceMarker { }
}
