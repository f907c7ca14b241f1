// Stand-in for DevExpress: DevExpress.XtraEditors.Controls (editor buttons, list items, lookup columns, the
// editor event arguments and enums).
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using DevExpress.Data;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// Editor buttons, event arguments and list items for combo boxes, lookup columns and radio
    /// groups, kept in collections that raise CollectionChanged after every insert, replace, remove
    /// or clear, so an owner can follow each change. EditorButtonCollection renumbers every
    /// button's Index to its current position before it raises the event, so a handler already sees
    /// the new indexes. A button with an empty Caption shows a fixed text chosen by its Kind.
    /// ComboBoxItem and its image subclass give their display text through ToString.
    /// </summary>
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }

    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, Ellipsis, Plus, Minus, Combo, Delete, OK }

    public enum SearchMode { OnlyInPopup, AutoComplete, AutoFilter }

    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }

        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; } = "";
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;

        /// <summary>Position in the owning collection.</summary>
        public int Index { get; internal set; } = -1;

        /// <summary>The text drawn on the button.</summary>
        public string DisplayText
        {
            get
            {
                if (Caption.Length > 0) return Caption;
                switch (Kind)
                {
                    case ButtonPredefines.Ellipsis: return "...";
                    case ButtonPredefines.Combo: case ButtonPredefines.Down: return "▼";
                    case ButtonPredefines.Up: return "▲";
                    case ButtonPredefines.Left: return "◄";
                    case ButtonPredefines.Right: return "►";
                    case ButtonPredefines.Plus: return "+";
                    case ButtonPredefines.Minus: return "-";
                    case ButtonPredefines.Close: case ButtonPredefines.Delete: return "×";
                    case ButtonPredefines.OK: return "OK";
                    default: return "";
                }
            }
        }
    }

    /// <summary>A list that tells its owner when it changes.</summary>
    public class NotifyingCollection<T> : Collection<T>
    {
        public event EventHandler CollectionChanged;

        public void AddRange(T[] items) { foreach (T item in items) Add(item); }

        protected virtual void OnCollectionChanged() { CollectionChanged?.Invoke(this, EventArgs.Empty); }

        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); OnCollectionChanged(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); OnCollectionChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); OnCollectionChanged(); }
        protected override void ClearItems() { base.ClearItems(); OnCollectionChanged(); }
    }

    public class EditorButtonCollection : NotifyingCollection<EditorButton>
    {
        protected override void OnCollectionChanged()
        {
            for (int i = 0; i < Count; i++) this[i].Index = i;
            base.OnCollectionChanged();
        }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; }
        public object NewValue { get; set; }
    }

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public enum PopupCloseMode { Normal, Cancel, Immediate }

    public class ClosedEventArgs : EventArgs
    {
        public ClosedEventArgs(PopupCloseMode closeMode) { CloseMode = closeMode; }
        public PopupCloseMode CloseMode { get; }
    }

    public delegate void ClosedEventHandler(object sender, ClosedEventArgs e);

    public class ComboBoxItem
    {
        public ComboBoxItem() { }
        public ComboBoxItem(object value) { Value = value; }

        public object Value { get; set; }

        public override string ToString() => Convert.ToString(Value);
    }

    /// <summary>The items of a combo box: strings, ComboBoxItems or any other objects.</summary>
    public class ComboBoxItemCollection : NotifyingCollection<object>
    {
        public new int Add(object item) { base.Add(item); return Count - 1; }
    }

    public class ImageComboBoxItem : ComboBoxItem
    {
        public ImageComboBoxItem() { }
        public ImageComboBoxItem(string description, object value) : base(value) { Description = description; }

        public string Description { get; set; } = "";

        public override string ToString() => Description;
    }

    public class ImageComboBoxItemCollection : ComboBoxItemCollection
    {
        public new ImageComboBoxItem this[int index] => (ImageComboBoxItem)base[index];
    }

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString,
            bool visible, HorzAlignment alignment)
        {
            FieldName = fieldName;
            Caption = caption;
            Width = width;
            FormatType = formatType;
            FormatString = formatString;
            Visible = visible;
            Alignment = alignment;
        }

        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString,
            bool visible, HorzAlignment alignment, ColumnSortOrder sortOrder)
            : this(fieldName, caption, width, formatType, formatString, visible, alignment)
        {
            SortOrder = sortOrder;
        }

        public string FieldName { get; set; } = "";
        public string Caption { get; set; } = "";
        public int Width { get; set; } = 20;
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";
        public bool Visible { get; set; } = true;
        public HorzAlignment Alignment { get; set; }
        public ColumnSortOrder SortOrder { get; set; }
    }

    public class LookUpColumnInfoCollection : NotifyingCollection<LookUpColumnInfo> { }

    public class RadioGroupItem
    {
        public RadioGroupItem() { }
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }

        public object Value { get; set; }
        public string Description { get; set; } = "";
    }

    public class RadioGroupItemCollection : NotifyingCollection<RadioGroupItem> { }
}
