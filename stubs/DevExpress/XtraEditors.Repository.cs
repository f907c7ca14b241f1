// Stand-in for DevExpress: DevExpress.XtraEditors.Repository. A repository item holds an editor's settings and
// the editor events; a stand-alone editor keeps one as its Properties, and grids create in-place editors from
// them (CreateEditor). The events are raised by the editor, with the editor as sender.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.StandIn;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// Repository items keep an editor's settings and turn changes into one PropertiesChanged
    /// event: some setters, and changes to Appearance, Mask, Buttons, Items or Columns, call
    /// OnPropertiesChanged. That event is held back while BeginInit calls outnumber EndInit calls,
    /// and it fires once when the outermost EndInit closes. CreateEditor picks the editor class
    /// matching each item type and hands it this item. GetDisplayText turns a value into text: null
    /// or DBNull gives NullText. Subclasses change how a value is turned into text: a numeric mask
    /// formats decimals, image combos give the matching item's Description, lookups find the row
    /// whose ValueMember equals the value, and dates use the short date form.
    /// </summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        private bool readOnly;
        private int initCount;

        public RepositoryItem()
        {
            Appearance.Changed += (s, e) => OnPropertiesChanged();
            DisplayFormat = new FormatInfo();
            EditFormat = new FormatInfo();
        }

        /// <summary>Raised when a setting changes, so the editors that use this item refresh.</summary>
        public event EventHandler PropertiesChanged;

        public string Name { get; set; } = "";
        public bool ReadOnly { get => readOnly; set { readOnly = value; OnPropertiesChanged(); } }
        public bool AutoHeight { get; set; } = true;
        public bool AllowFocused { get; set; } = true;
        public string NullText { get; set; } = "";
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; }
        public FormatInfo EditFormat { get; }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event KeyEventHandler KeyDown;
        public event EventHandler Enter;
        public event EventHandler Leave;
        public event CancelEventHandler Validating;

        void ISupportInitialize.BeginInit() { initCount++; }
        void ISupportInitialize.EndInit() { if (--initCount <= 0) { initCount = 0; OnPropertiesChanged(); } }

        protected void OnPropertiesChanged()
        {
            if (initCount == 0) PropertiesChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Makes a new editor of the kind this item describes, sharing this item as its Properties.</summary>
        public virtual BaseEdit CreateEditor() => new TextEdit(this);

        /// <summary>The text shown for a value when the editor is not being edited.</summary>
        public virtual string GetDisplayText(object value)
        {
            if (value == null || value is DBNull) return NullText;
            return DisplayFormat.IsEmpty ? Convert.ToString(value) : DisplayFormat.GetDisplayText(value);
        }

        internal void RaiseEditValueChanged(object editor) { EditValueChanged?.Invoke(editor, EventArgs.Empty); }
        internal void RaiseEditValueChanging(object editor, ChangingEventArgs e) { EditValueChanging?.Invoke(editor, e); }
        internal void RaiseKeyDown(object editor, KeyEventArgs e) { KeyDown?.Invoke(editor, e); }
        internal void RaiseEnter(object editor) { Enter?.Invoke(editor, EventArgs.Empty); }
        internal void RaiseLeave(object editor) { Leave?.Invoke(editor, EventArgs.Empty); }
        internal void RaiseValidating(object editor, CancelEventArgs e) { Validating?.Invoke(editor, e); }
    }

    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items) { foreach (RepositoryItem item in items) Add(item); }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private char passwordChar;
        private int maxLength;

        public RepositoryItemTextEdit() { Mask.Changed += (s, e) => OnPropertiesChanged(); }

        public MaskProperties Mask { get; } = new MaskProperties();
        public char PasswordChar { get => passwordChar; set { passwordChar = value; OnPropertiesChanged(); } }
        public int MaxLength { get => maxLength; set { maxLength = value; OnPropertiesChanged(); } }

        public override BaseEdit CreateEditor() => new TextEdit(this);

        public override string GetDisplayText(object value)
        {
            if (DisplayFormat.IsEmpty && Mask.UseMaskAsDisplayFormat && Mask.MaskType == MaskType.Numeric
                && value != null && !(value is DBNull) && decimal.TryParse(Convert.ToString(value), out decimal d))
                return d.ToString(Mask.EditMask.Length > 0 ? Mask.EditMask : "n");
            return base.GetDisplayText(value);
        }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public override BaseEdit CreateEditor() => new MemoEdit(this);
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private TextEditStyles textEditStyle;

        public RepositoryItemButtonEdit() { Buttons.CollectionChanged += (s, e) => OnPropertiesChanged(); }

        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get => textEditStyle; set { textEditStyle = value; OnPropertiesChanged(); } }

        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;

        public override BaseEdit CreateEditor() => new ButtonEdit(this);

        internal void RaiseButtonPressed(object editor, ButtonPressedEventArgs e) { ButtonPressed?.Invoke(editor, e); }
        internal void RaiseButtonClick(object editor, ButtonPressedEventArgs e) { ButtonClick?.Invoke(editor, e); }
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public bool PopupSizeable { get; set; }
        public bool ImmediatePopup { get; set; }
        public KeyShortcut CloseUpKey { get; set; } = new KeyShortcut(Keys.None);

        public event EventHandler Popup;
        public event ClosedEventHandler Closed;

        internal void RaisePopup(object editor) { Popup?.Invoke(editor, EventArgs.Empty); }
        internal void RaiseClosed(object editor, ClosedEventArgs e) { Closed?.Invoke(editor, e); }
    }

    public class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase
    {
        public override BaseEdit CreateEditor() => new PopupContainerEdit(this);
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public RepositoryItemComboBox()
        {
            Items = CreateItemCollection();
            Items.CollectionChanged += (s, e) => OnPropertiesChanged();
        }

        public ComboBoxItemCollection Items { get; }
        public int DropDownRows { get; set; } = 7;

        protected virtual ComboBoxItemCollection CreateItemCollection() => new ComboBoxItemCollection();

        public override BaseEdit CreateEditor() => new ComboBoxEdit(this);
    }

    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        public new ImageComboBoxItemCollection Items => (ImageComboBoxItemCollection)base.Items;

        protected override ComboBoxItemCollection CreateItemCollection() => new ImageComboBoxItemCollection();

        public override BaseEdit CreateEditor() => new ImageComboBoxEdit(this);

        public override string GetDisplayText(object value)
        {
            foreach (ImageComboBoxItem item in Items)
                if (Equals(item.Value, value)) return item.Description;
            return base.GetDisplayText(value);
        }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemPopupBase
    {
        private object dataSource;
        private string displayMember = "", valueMember = "";

        public RepositoryItemLookUpEdit() { Columns.CollectionChanged += (s, e) => OnPropertiesChanged(); }

        public object DataSource { get => dataSource; set { dataSource = value; OnPropertiesChanged(); } }
        public string DisplayMember { get => displayMember; set { displayMember = value ?? ""; OnPropertiesChanged(); } }
        public string ValueMember { get => valueMember; set { valueMember = value ?? ""; OnPropertiesChanged(); } }
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public AppearanceObject AppearanceDropDown { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDropDownHeader { get; } = new AppearanceObject();
        public bool HideSelection { get; set; } = true;
        public SearchMode SearchMode { get; set; }

        public override BaseEdit CreateEditor() => new LookUpEdit(this);

        /// <summary>The rows of DataSource (a DataTable, DataView, DataSet's first table or any list).</summary>
        public System.Collections.IList GetRows() => ListSource.GetList(DataSource, null);

        /// <summary>The row whose ValueMember equals the value, or null.</summary>
        public object GetRowByKeyValue(object value)
        {
            if (value == null || value is DBNull) return null;
            foreach (object row in GetRows())
                if (ListSource.ValuesEqual(ValueOf(row), value)) return row;
            return null;
        }

        public object ValueOf(object row) => ValueMember.Length == 0 ? row : ListSource.GetField(row, ValueMember);
        public string DisplayOf(object row) => Convert.ToString(DisplayMember.Length == 0 ? ValueOf(row) : ListSource.GetField(row, DisplayMember));

        public override string GetDisplayText(object value)
        {
            object row = GetRowByKeyValue(value);
            return row == null ? NullText : DisplayOf(row);
        }
    }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public override BaseEdit CreateEditor() => new DateEdit(this);

        public override string GetDisplayText(object value)
        {
            if (value is DateTime d && DisplayFormat.IsEmpty) return d.ToShortDateString();
            return base.GetDisplayText(value);
        }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        public decimal Increment { get; set; } = 1;
        public decimal MinValue { get; set; }
        public decimal MaxValue { get; set; }

        public override BaseEdit CreateEditor() => new SpinEdit(this);
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string caption = "Check";

        public string Caption { get => caption; set { caption = value ?? ""; OnPropertiesChanged(); } }

        public override BaseEdit CreateEditor() => new CheckEdit(this);
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup() { Items.CollectionChanged += (s, e) => OnPropertiesChanged(); }

        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();

        public override BaseEdit CreateEditor() => new RadioGroup(this);
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        public int Minimum { get; set; }
        public int Maximum { get; set; } = 100;

        public override BaseEdit CreateEditor() => new ProgressBarControl(this);
    }
}
