// Stand-in for DevExpress: DevExpress.Utils (appearances, display formats, shortcuts, the wait dialog, image
// collections) and the DevExpress.Utils.Drawing namespace that the program only imports.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum FormatType { None, Numeric, DateTime, Custom }

    public enum HorzAlignment { Default, Near, Center, Far }

    public enum WordWrap { Default, Wrap, NoWrap }

    /// <summary>How a value is turned into text: a composite format ("{0:n}") or a plain one ("n2").</summary>
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";

        public bool IsEmpty => FormatType == FormatType.None || string.IsNullOrEmpty(FormatString);

        public string GetDisplayText(object value)
        {
            if (value == null || value is DBNull) return "";
            if (IsEmpty) return Convert.ToString(value);
            if (FormatString.Contains("{")) return string.Format(FormatString, value);
            if (FormatType == FormatType.Numeric && !(value is IFormattable) && decimal.TryParse(Convert.ToString(value), out decimal d))
                value = d;
            return value is IFormattable f ? f.ToString(FormatString, null) : Convert.ToString(value);
        }
    }

    public class AppearanceOptions
    {
        private readonly AppearanceObject owner;
        private bool useFont, useForeColor, useBackColor, useTextOptions;

        internal AppearanceOptions(AppearanceObject owner) { this.owner = owner; }

        public bool UseFont { get => useFont; set { useFont = value; owner.OnChanged(); } }
        public bool UseForeColor { get => useForeColor; set { useForeColor = value; owner.OnChanged(); } }
        public bool UseBackColor { get => useBackColor; set { useBackColor = value; owner.OnChanged(); } }
        public bool UseTextOptions { get => useTextOptions; set { useTextOptions = value; owner.OnChanged(); } }
    }

    public class TextOptions
    {
        private readonly AppearanceObject owner;
        private HorzAlignment hAlignment;
        private WordWrap wordWrap;

        internal TextOptions(AppearanceObject owner) { this.owner = owner; }

        public HorzAlignment HAlignment { get => hAlignment; set { hAlignment = value; owner.OnChanged(); } }
        public WordWrap WordWrap { get => wordWrap; set { wordWrap = value; owner.OnChanged(); } }

        /// <summary>
        /// HorzAlignment.Default is taken as left here, while in DevExpress the control itself
        /// decides how Default content is aligned.
        /// </summary>
        public ContentAlignment ToContentAlignment()
        {
            switch (HAlignment)
            {
                case HorzAlignment.Center: return ContentAlignment.MiddleCenter;
                case HorzAlignment.Far: return ContentAlignment.MiddleRight;
                default: return ContentAlignment.MiddleLeft;
            }
        }

        public HorizontalAlignment ToHorizontalAlignment()
        {
            switch (HAlignment)
            {
                case HorzAlignment.Center: return HorizontalAlignment.Center;
                case HorzAlignment.Far: return HorizontalAlignment.Right;
                default: return HorizontalAlignment.Left;
            }
        }
    }

    /// <summary>
    /// Font, colours and text options of one part of a control. Setting a value turns its Use flag on;
    /// the owning control applies the used values when Changed is raised.
    /// </summary>
    public class AppearanceObject
    {
        private Font font;
        private Color foreColor = Color.Empty, backColor = Color.Empty;

        public AppearanceObject()
        {
            Options = new AppearanceOptions(this);
            TextOptions = new TextOptions(this);
        }

        public event EventHandler Changed;

        public AppearanceOptions Options { get; }
        public TextOptions TextOptions { get; }

        public Font Font { get => font; set { font = value; Options.UseFont = value != null; } }
        public Color ForeColor { get => foreColor; set { foreColor = value; Options.UseForeColor = !value.IsEmpty; } }
        public Color BackColor { get => backColor; set { backColor = value; Options.UseBackColor = !value.IsEmpty; } }

        internal void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }

        /// <summary>Puts the used font and colours on a control.</summary>
        public void ApplyTo(Control control)
        {
            if (Options.UseFont && Font != null) control.Font = Font;
            if (Options.UseForeColor && !ForeColor.IsEmpty) control.ForeColor = ForeColor;
            if (Options.UseBackColor && !BackColor.IsEmpty) control.BackColor = BackColor;
        }

        public void ApplyTo(DataGridViewCellStyle style)
        {
            if (Options.UseFont && Font != null) style.Font = Font;
            if (Options.UseForeColor && !ForeColor.IsEmpty) style.ForeColor = ForeColor;
            if (Options.UseBackColor && !BackColor.IsEmpty) style.BackColor = BackColor;
        }
    }

    public class KeyShortcut
    {
        public KeyShortcut(Keys key) { Key = key; }

        public Keys Key { get; }
    }

    /// <summary>A small borderless window that shows a caption while the program works; shown on creation.</summary>
    public class WaitDialogForm : Form
    {
        private readonly Label label;

        public WaitDialogForm(string caption, string title)
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            ControlBox = false;
            TopMost = true;
            Size = new Size(300, 90);
            Text = title;
            label = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Text = caption };
            Controls.Add(label);
            Show();
            Refresh();
        }

        public string Caption
        {
            get => label.Text;
            set { label.Text = value; label.Refresh(); }
        }
    }

    public class ImageCollection : Component
    {
        public ImageCollection() { }
        public ImageCollection(IContainer container) { container?.Add(this); }

        public List<Image> Images { get; } = new List<Image>();
    }
}

namespace DevExpress.Utils.Drawing
{
    // The program only imports this namespace.
    internal static class NamespaceMarker { }
}
