// Stand-in for DevExpress: DevExpress.XtraEditors, the editors (BaseEdit and its descendants) and simple controls
// (SimpleButton, LabelControl, PanelControl, GroupControl, SplitContainerControl, XtraMessageBox), built on
// Windows Forms. An editor is a Control that keeps its value in EditValue and hosts a plain WinForms control
// (a TextBoxMaskBox for the text editors); its settings and events live in Properties (a RepositoryItem).
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.StandIn;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>The text box inside a text editor; its Parent is the editor.</summary>
    public class TextBoxMaskBox : TextBox
    {
    }

    public class BaseEdit : Control
    {
        private RepositoryItem properties;
        private object editValue;
        private bool entered;

        internal BaseEdit(RepositoryItem item)
        {
            // Tab moves straight to the hosted control; Focus() still lands there (OnGotFocus).
            SetStyle(ControlStyles.Selectable, false);
            properties = item;
            item.PropertiesChanged += OnPropertiesChanged;
        }

        public RepositoryItem Properties => properties;

        /// <summary>Set by a grid on its in-place editors of read-only rows (Properties may be shared).</summary>
        internal bool InplaceReadOnly
        {
            get => inplaceReadOnly;
            set { inplaceReadOnly = value; ApplyProperties(); }
        }

        private bool inplaceReadOnly;

        internal bool IsReadOnly => properties.ReadOnly || InplaceReadOnly;

        /// <summary>Commits what is being typed (as a grid does before it reads the value).</summary>
        internal void Commit() { CommitText(); }

        [Bindable(true)]
        public virtual object EditValue
        {
            get => editValue;
            set
            {
                if (Equals(editValue, value)) return;
                var args = new ChangingEventArgs(editValue, value);
                properties.RaiseEditValueChanging(this, args);
                if (args.Cancel) { UpdateDisplay(); return; }
                editValue = args.NewValue;
                UpdateDisplay();
                OnEditValueChanged();
            }
        }

        public event EventHandler EditValueChanged { add => properties.EditValueChanged += value; remove => properties.EditValueChanged -= value; }
        public event ChangingEventHandler EditValueChanging { add => properties.EditValueChanging += value; remove => properties.EditValueChanging -= value; }

        public override string Text
        {
            get => properties.GetDisplayText(EditValue);
            set => EditValue = value;
        }

        /// <summary>Commits what is being typed and runs the validation (Validating, then Validated).</summary>
        public bool DoValidate()
        {
            CommitText();
            var e = new CancelEventArgs();
            OnValidating(e);
            if (!e.Cancel) OnValidated(EventArgs.Empty);
            return !e.Cancel;
        }

        protected virtual void OnEditValueChanged() { properties.RaiseEditValueChanged(this); }

        /// <summary>Shows EditValue in the hosted control.</summary>
        protected virtual void UpdateDisplay() { }

        /// <summary>Turns text still being typed into EditValue.</summary>
        protected virtual void CommitText() { }

        /// <summary>Applies the settings of Properties to this editor and its hosted control.</summary>
        protected virtual void ApplyProperties()
        {
            properties.Appearance.ApplyTo(this);
            UpdateDisplay();
        }

        private void OnPropertiesChanged(object sender, EventArgs e) { ApplyProperties(); }

        protected override Size DefaultSize => new Size(100, 20);

        /// <summary>Hands the key, mouse and focus events of a hosted control on as this editor's own.</summary>
        protected void HostControl(Control inner)
        {
            inner.KeyDown += (s, e) => OnKeyDown(e);
            inner.KeyPress += (s, e) => OnKeyPress(e);
            inner.KeyUp += (s, e) => OnKeyUp(e);
            inner.Click += (s, e) => OnClick(e);
            inner.DoubleClick += (s, e) => OnDoubleClick(e);
            Controls.Add(inner);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (Controls.Count > 0 && Controls[0].CanFocus) Controls[0].Focus();
        }

        protected override void OnKeyDown(KeyEventArgs e) { base.OnKeyDown(e); properties.RaiseKeyDown(this, e); }
        // Entering the hosted control can raise Enter a second time on some runtimes; it is raised once.
        protected override void OnEnter(EventArgs e) { if (entered) return; entered = true; base.OnEnter(e); properties.RaiseEnter(this); }
        // An editor that is being disposed (a grid cell laid out again) is not left by the user, so its
        // repository item hears nothing.
        protected override void OnLeave(EventArgs e) { if (!entered) return; entered = false; base.OnLeave(e); if (!Disposing && !IsDisposed) properties.RaiseLeave(this); }

        protected override void OnValidating(CancelEventArgs e)
        {
            CommitText();
            base.OnValidating(e);
            properties.RaiseValidating(this, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) properties.PropertiesChanged -= OnPropertiesChanged;
            base.Dispose(disposing);
        }
    }

    public class TextEdit : BaseEdit
    {
        private readonly TextBoxMaskBox box = new TextBoxMaskBox { Dock = DockStyle.Fill };
        private bool showing, committing;

        public TextEdit() : this(new RepositoryItemTextEdit()) { }

        internal TextEdit(RepositoryItem item) : base(item)
        {
            box.TextChanged += (s, e) => { if (!showing) CommitText(); OnTextChanged(e); };
            HostControl(box);
            ApplyProperties();
        }

        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;

        /// <summary>The hosted text box.</summary>
        internal TextBoxMaskBox MaskBox => box;

        protected override Size DefaultSize => new Size(100, 20);

        public override string Text
        {
            get => box.Text;
            set => box.Text = value ?? "";
        }

        public void SelectAll() { box.SelectAll(); }

        protected override void UpdateDisplay()
        {
            if (committing) return;
            showing = true;
            try { box.Text = ContainsFocus ? GetEditText(EditValue) : Properties.GetDisplayText(EditValue); }
            finally { showing = false; }
        }

        /// <summary>True when the text box only shows the value and takes no typing.</summary>
        protected virtual bool IsTextReadOnly => IsReadOnly;

        /// <summary>The text put in the box while the editor has focus.</summary>
        protected virtual string GetEditText(object value)
        {
            if (value == null || value is DBNull) return "";
            return Properties.EditFormat.IsEmpty ? Convert.ToString(value) : Properties.EditFormat.GetDisplayText(value);
        }

        /// <summary>The value for typed text: a decimal for a numeric mask, otherwise the text.</summary>
        protected virtual object ParseEditText(string text)
        {
            if (Properties.Mask.MaskType == MaskType.Numeric)
            {
                if (text.Trim().Length == 0) return null;
                return decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out decimal d) ? (object)d : EditValue;
            }
            return text;
        }

        protected override void CommitText()
        {
            if (box.ReadOnly || showing || committing) return;
            object value = ParseEditText(box.Text);
            if (Equals(value, EditValue)) return;
            committing = true;
            try { EditValue = value; }
            finally { committing = false; }
        }

        protected override void ApplyProperties()
        {
            RepositoryItemTextEdit p = Properties;
            box.ReadOnly = IsTextReadOnly;
            if (box.ReadOnly) box.BackColor = p.Appearance.Options.UseBackColor ? p.Appearance.BackColor : SystemColors.Window;
            box.PasswordChar = p.PasswordChar;
            box.MaxLength = p.MaxLength > 0 ? p.MaxLength : 32767;
            if (p.Appearance.Options.UseTextOptions) box.TextAlign = p.Appearance.TextOptions.ToHorizontalAlignment();
            base.ApplyProperties();
        }

        protected override void OnEnter(EventArgs e) { base.OnEnter(e); UpdateDisplay(); box.SelectAll(); }

        protected override void OnLeave(EventArgs e) { base.OnLeave(e); UpdateDisplay(); }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!Properties.Mask.AllowsChar(e.KeyChar)) e.Handled = true;
            base.OnKeyPress(e);
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            if (!Properties.Mask.IsMatch(box.Text)) e.Cancel = true;
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit() : this(new RepositoryItemMemoEdit()) { }

        internal MemoEdit(RepositoryItem item) : base(item)
        {
            MaskBox.Multiline = true;
            MaskBox.AcceptsReturn = true;
            MaskBox.ScrollBars = ScrollBars.Vertical;
        }

        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;

        protected override Size DefaultSize => new Size(100, 96);

        // Mono's text box takes a single line's height when its window is made; the box is laid out
        // again once it has one, so that it fills the editor.
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            PerformLayout();
        }
    }

    public class ButtonEdit : TextEdit
    {
        private readonly Panel buttonPanel = new Panel { Dock = DockStyle.Right, Width = 0 };

        public ButtonEdit() : this(new RepositoryItemButtonEdit()) { }

        internal ButtonEdit(RepositoryItem item) : base(item)
        {
            Controls.Add(buttonPanel);
            ApplyProperties();
        }

        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;

        protected override bool IsTextReadOnly => base.IsTextReadOnly || Properties.TextEditStyle != TextEditStyles.Standard;

        public event ButtonPressedEventHandler ButtonClick { add => Properties.ButtonClick += value; remove => Properties.ButtonClick -= value; }
        public event ButtonPressedEventHandler ButtonPressed { add => Properties.ButtonPressed += value; remove => Properties.ButtonPressed -= value; }

        /// <summary>Clicks a button of the editor (ButtonPressed, then ButtonClick).</summary>
        public void PerformClick(EditorButton button) { OnPressButton(button); OnClickButton(button); }

        protected virtual void OnPressButton(EditorButton button)
        {
            Properties.RaiseButtonPressed(this, new ButtonPressedEventArgs(button));
        }

        protected virtual void OnClickButton(EditorButton button)
        {
            Properties.RaiseButtonClick(this, new ButtonPressedEventArgs(button));
        }

        /// <summary>The buttons shown; popup editors show a drop-down button when none is set.</summary>
        protected virtual EditorButton[] VisibleButtons()
        {
            var list = new ArrayList();
            foreach (EditorButton b in Properties.Buttons) if (b.Visible) list.Add(b);
            return (EditorButton[])list.ToArray(typeof(EditorButton));
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (buttonPanel == null) return;
            MaskBox.Visible = Properties.TextEditStyle != TextEditStyles.HideTextEditor;
            buttonPanel.Controls.Clear();
            EditorButton[] buttons = VisibleButtons();
            foreach (EditorButton b in buttons)
            {
                var control = new EditorButtonControl { Text = b.DisplayText, Dock = DockStyle.Left, Width = 18, Enabled = b.Enabled };
                EditorButton button = b;
                control.MouseDown += (s, e) => OnPressButton(button);
                control.Click += (s, e) => { if (!IsReadOnly || button.Kind != ButtonPredefines.Combo) OnClickButton(button); };
                buttonPanel.Controls.Add(control);
                control.BringToFront();
            }
            buttonPanel.Width = 18 * buttons.Length;
        }

        /// <summary>A button inside an editor; it never takes the focus from the text box.</summary>
        private sealed class EditorButtonControl : Button
        {
            public EditorButtonControl()
            {
                SetStyle(ControlStyles.Selectable, false);
                TabStop = false;
                FlatStyle = FlatStyle.System;
                Font = new Font(FontFamily.GenericSansSerif, 7f);
            }
        }
    }

    /// <summary>A button editor that opens a drop-down (list, table or calendar) under itself.</summary>
    public abstract class PopupBaseEdit : ButtonEdit
    {
        private ToolStripDropDown dropDown;

        internal PopupBaseEdit(RepositoryItem item) : base(item) { }

        public new RepositoryItemPopupBase Properties => (RepositoryItemPopupBase)base.Properties;

        public bool IsPopupOpen => dropDown != null && dropDown.Visible;

        /// <summary>The control shown in the drop-down, or null for none.</summary>
        protected abstract Control CreatePopupControl();

        public void ShowPopup()
        {
            if (IsPopupOpen || IsReadOnly) return;
            Control content = CreatePopupControl();
            if (content == null) return;
            var host = new ToolStripControlHost(content) { AutoSize = false, Size = content.Size, Margin = Padding.Empty, Padding = Padding.Empty };
            dropDown = new PopupDropDown { AutoSize = true, Padding = Padding.Empty };
            dropDown.Items.Add(host);
            ToolStripDropDown shown = dropDown;
            dropDown.Closed += (s, e) =>
            {
                Properties.RaiseClosed(this, new ClosedEventArgs(PopupCloseMode.Normal));
                BeginInvoke((MethodInvoker)shown.Dispose);
            };
            Properties.RaisePopup(this);
            dropDown.Show(this, new Point(0, Height));
            content.Focus();
        }

        public void ClosePopup() { if (IsPopupOpen) dropDown.Close(); }

        /// <summary>
        /// A drop-down that gives the keys back when it closes: Mono's keeps the application's keys captured after
        /// Close() (only its own dismissals give them back), so that after a pick with the mouse the form took no
        /// key and the capture outlived the drop-down it disposed. ToolStrip.OnItemClicked gives them back.
        /// </summary>
        private sealed class PopupDropDown : ToolStripDropDown
        {
            protected override void OnClosed(ToolStripDropDownClosedEventArgs e)
            {
                OnItemClicked(new ToolStripItemClickedEventArgs(null));
                base.OnClosed(e);
            }
        }

        /// <summary>Takes the value picked in the drop-down.</summary>
        protected void AcceptPopupValue(object value)
        {
            ClosePopup();
            EditValue = value;
            MaskBox.Focus();
        }

        protected override EditorButton[] VisibleButtons()
        {
            EditorButton[] buttons = base.VisibleButtons();
            return buttons.Length > 0 ? buttons : new[] { new EditorButton(ButtonPredefines.Combo) };
        }

        protected override void OnClickButton(EditorButton button)
        {
            if (button.Kind == ButtonPredefines.Combo || button.Kind == ButtonPredefines.Down)
            {
                if (IsPopupOpen) ClosePopup(); else ShowPopup();
            }
            base.OnClickButton(button);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled) return;
            if (e.KeyCode == Keys.F4 || (e.Alt && e.KeyCode == Keys.Down)) { ShowPopup(); e.Handled = true; }
        }
    }

    public class PopupContainerEdit : PopupBaseEdit
    {
        public PopupContainerEdit() : this(new RepositoryItemPopupContainerEdit()) { }
        internal PopupContainerEdit(RepositoryItem item) : base(item) { }

        public new RepositoryItemPopupContainerEdit Properties => (RepositoryItemPopupContainerEdit)base.Properties;

        /// <summary>
        /// No popup ever opens, because ShowPopup returns when this gives null. The DevExpress
        /// PopupContainerEdit instead drops down the PopupContainerControl set in its
        /// Properties.PopupControl.
        /// </summary>
        protected override Control CreatePopupControl() => null;
    }

    public class ComboBoxEdit : PopupBaseEdit
    {
        public ComboBoxEdit() : this(new RepositoryItemComboBox()) { }

        // Clearing the items leaves no item chosen, so that choosing the first of the new items is a change.
        internal ComboBoxEdit(RepositoryItem item) : base(item)
        {
            Properties.Items.CollectionChanged += (s, e) => { if (Properties.Items.Count == 0) EditValue = null; };
        }

        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;

        public int SelectedIndex
        {
            get
            {
                for (int i = 0; i < Properties.Items.Count; i++)
                    if (ListSource.ValuesEqual(ItemValue(Properties.Items[i]), EditValue)) return i;
                return -1;
            }
            set => EditValue = value >= 0 && value < Properties.Items.Count ? ItemValue(Properties.Items[value]) : null;
        }

        public object SelectedItem
        {
            get { int i = SelectedIndex; return i >= 0 ? Properties.Items[i] : null; }
            set => EditValue = value == null ? null : Properties.Items.Contains(value) ? ItemValue(value) : ValueOfUnlistedItem(value);
        }

        /// <summary>The EditValue an item stands for.</summary>
        protected virtual object ItemValue(object item) => item;

        protected virtual string ItemText(object item) => Convert.ToString(item);

        protected virtual object ValueOfUnlistedItem(object item) => item;

        protected override Control CreatePopupControl()
        {
            var list = new ListBox { IntegralHeight = false, BorderStyle = BorderStyle.None, Font = Font };
            foreach (object item in Properties.Items) list.Items.Add(ItemText(item));
            list.SelectedIndex = Math.Min(SelectedIndex, list.Items.Count - 1);
            int rows = Math.Max(1, Math.Min(Properties.DropDownRows, list.Items.Count));
            list.Size = new Size(Width, rows * list.ItemHeight + 4);
            list.MouseClick += (s, e) => { if (list.SelectedIndex >= 0) AcceptPopupValue(ItemValue(Properties.Items[list.SelectedIndex])); };
            list.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter && list.SelectedIndex >= 0) AcceptPopupValue(ItemValue(Properties.Items[list.SelectedIndex]));
                else if (e.KeyCode == Keys.Escape) ClosePopup();
            };
            return list;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || e.Alt || IsReadOnly || Properties.Items.Count == 0) return;
            if (e.KeyCode == Keys.Down) { SelectedIndex = Math.Min(SelectedIndex + 1, Properties.Items.Count - 1); e.Handled = true; }
            else if (e.KeyCode == Keys.Up) { SelectedIndex = Math.Max(SelectedIndex - 1, 0); e.Handled = true; }
        }
    }

    public class ImageComboBoxEdit : ComboBoxEdit
    {
        public ImageComboBoxEdit() : this(new RepositoryItemImageComboBox()) { }

        internal ImageComboBoxEdit(RepositoryItem item) : base(item) { }

        protected override bool IsTextReadOnly => true;

        public new RepositoryItemImageComboBox Properties => (RepositoryItemImageComboBox)base.Properties;

        protected override object ItemValue(object item) => item is ComboBoxItem c ? c.Value : item;

        protected override string ItemText(object item) => item is ImageComboBoxItem i ? i.Description : Convert.ToString(item);

        protected override object ValueOfUnlistedItem(object item) => null;

        protected override object ParseEditText(string text) => EditValue;

        // The text takes no typing: with the focus too it shows the item's description, not its value.
        protected override string GetEditText(object value) => Properties.GetDisplayText(value);
    }

    public class LookUpEdit : PopupBaseEdit
    {
        private IBindingList watchedList;

        public LookUpEdit() : this(new RepositoryItemLookUpEdit()) { }

        internal LookUpEdit(RepositoryItem item) : base(item) { }

        /// <summary>
        /// Typing in the box is never possible here. The DevExpress LookUpEdit by default lets the
        /// user type in it to find a row.
        /// </summary>
        protected override bool IsTextReadOnly => true;

        public new RepositoryItemLookUpEdit Properties => (RepositoryItemLookUpEdit)base.Properties;

        /// <summary>The value of a field of the row that EditValue selects, or null.</summary>
        public object GetColumnValue(string fieldName) => ListSource.GetField(Properties.GetRowByKeyValue(EditValue), fieldName);

        protected override object ParseEditText(string text) => EditValue;

        protected override string GetEditText(object value) => Properties.GetDisplayText(value);

        protected override void ApplyProperties()
        {
            if (watchedList != null) watchedList.ListChanged -= OnListChanged;
            watchedList = Properties.GetRows() as IBindingList;
            if (watchedList != null) watchedList.ListChanged += OnListChanged;
            base.ApplyProperties();
        }

        private void OnListChanged(object sender, ListChangedEventArgs e) { UpdateDisplay(); }

        protected override Control CreatePopupControl()
        {
            RepositoryItemLookUpEdit p = Properties;
            var view = new ListView { View = View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = false, Font = Font };
            var fields = new ArrayList();
            foreach (LookUpColumnInfo c in p.Columns)
                if (c.Visible)
                {
                    fields.Add(c.FieldName);
                    view.Columns.Add(c.Caption, c.Width, c.Alignment == HorzAlignment.Far ? HorizontalAlignment.Right
                        : c.Alignment == HorzAlignment.Center ? HorizontalAlignment.Center : HorizontalAlignment.Left);
                }
            if (fields.Count == 0)
            {
                fields.Add(p.DisplayMember);
                view.Columns.Add(p.DisplayMember, Math.Max(Width - 8, 60));
                view.HeaderStyle = ColumnHeaderStyle.None;
            }
            int width = 8;
            foreach (ColumnHeader h in view.Columns) width += h.Width;
            object current = p.GetRowByKeyValue(EditValue);
            foreach (object row in p.GetRows())
            {
                var item = new ListViewItem { Tag = row };
                for (int i = 0; i < fields.Count; i++)
                {
                    string text = Convert.ToString((string)fields[i] == "" ? p.DisplayOf(row) : ListSource.GetField(row, (string)fields[i]));
                    if (i == 0) item.Text = text; else item.SubItems.Add(text);
                }
                view.Items.Add(item);
                if (ReferenceEquals(row, current) || Equals(row, current)) item.Selected = item.Focused = true;
            }
            view.Size = new Size(Math.Max(Width, width), Math.Min(Math.Max(view.Items.Count, 1), 10) * (Font.Height + 6) + 28);
            view.MouseClick += (s, e) => { if (view.SelectedItems.Count > 0) AcceptPopupValue(p.ValueOf(view.SelectedItems[0].Tag)); };
            view.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter && view.SelectedItems.Count > 0) AcceptPopupValue(p.ValueOf(view.SelectedItems[0].Tag));
                else if (e.KeyCode == Keys.Escape) ClosePopup();
            };
            return view;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || e.Alt || IsReadOnly || (e.KeyCode != Keys.Down && e.KeyCode != Keys.Up)) return;
            IList rows = Properties.GetRows();
            if (rows.Count == 0) return;
            int index = rows.IndexOf(Properties.GetRowByKeyValue(EditValue));
            index = e.KeyCode == Keys.Down ? Math.Min(index + 1, rows.Count - 1) : Math.Max(index - 1, 0);
            EditValue = Properties.ValueOf(rows[index]);
            e.Handled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && watchedList != null) watchedList.ListChanged -= OnListChanged;
            base.Dispose(disposing);
        }
    }

    public class DateEdit : PopupBaseEdit
    {
        public DateEdit() : this(new RepositoryItemDateEdit()) { }
        internal DateEdit(RepositoryItem item) : base(item) { }

        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)base.Properties;

        protected override string GetEditText(object value) => value is DateTime d ? d.ToShortDateString() : base.GetEditText(value);

        protected override object ParseEditText(string text)
        {
            if (text.Trim().Length == 0) return null;
            return DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out DateTime d) ? (object)d : EditValue;
        }

        protected override Control CreatePopupControl()
        {
            var calendar = new MonthCalendar { MaxSelectionCount = 1 };
            if (EditValue is DateTime d) calendar.SetDate(d);
            calendar.DateSelected += (s, e) => AcceptPopupValue(e.Start.Date);
            calendar.Size = calendar.PreferredSize;
            return calendar;
        }
    }

    public class SpinEdit : ButtonEdit
    {
        public SpinEdit() : this(new RepositoryItemSpinEdit()) { }

        internal SpinEdit(RepositoryItem item) : base(item)
        {
            if (Properties.Buttons.Count == 0)
                Properties.Buttons.AddRange(new[] { new EditorButton(ButtonPredefines.Up), new EditorButton(ButtonPredefines.Down) });
            Properties.Mask.MaskType = MaskType.Numeric;
            EditValue = 0m;
        }

        public new RepositoryItemSpinEdit Properties => (RepositoryItemSpinEdit)base.Properties;

        public decimal Value
        {
            get => EditValue == null || EditValue is DBNull ? 0m : Convert.ToDecimal(EditValue);
            set => EditValue = Clamp(value);
        }

        private decimal Clamp(decimal v)
        {
            RepositoryItemSpinEdit p = Properties;
            if (p.MaxValue > p.MinValue) v = Math.Min(Math.Max(v, p.MinValue), p.MaxValue);
            return v;
        }

        protected override void OnClickButton(EditorButton button)
        {
            if (!IsReadOnly && button.Kind == ButtonPredefines.Up) Value += Properties.Increment;
            else if (!IsReadOnly && button.Kind == ButtonPredefines.Down) Value -= Properties.Increment;
            base.OnClickButton(button);
        }
    }

    public class CheckEdit : BaseEdit
    {
        private readonly CheckBox check = new CheckBox { Dock = DockStyle.Fill };
        private bool showing;

        public CheckEdit() : this(new RepositoryItemCheckEdit()) { }

        internal CheckEdit(RepositoryItem item) : base(item)
        {
            check.CheckedChanged += (s, e) => { if (!showing) EditValue = check.Checked; };
            HostControl(check);
            EditValue = false;
            ApplyProperties();
        }

        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;

        protected override Size DefaultSize => new Size(75, 19);

        public bool Checked
        {
            get => EditValue is bool b && b;
            set => EditValue = value;
        }

        public event EventHandler CheckedChanged;

        public override string Text
        {
            get => Properties.Caption;
            set => Properties.Caption = value;
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            CheckedChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void UpdateDisplay()
        {
            showing = true;
            try { check.Checked = Checked; }
            finally { showing = false; }
        }

        protected override void ApplyProperties()
        {
            check.Text = Properties.Caption;
            check.AutoCheck = !IsReadOnly;
            base.ApplyProperties();
        }
    }

    public class RadioGroup : BaseEdit
    {
        private bool showing;

        public RadioGroup() : this(new RepositoryItemRadioGroup()) { }
        internal RadioGroup(RepositoryItem item) : base(item) { ApplyProperties(); }

        public new RepositoryItemRadioGroup Properties => (RepositoryItemRadioGroup)base.Properties;

        public int SelectedIndex
        {
            get
            {
                for (int i = 0; i < Properties.Items.Count; i++)
                    if (ListSource.ValuesEqual(Properties.Items[i].Value, EditValue)) return i;
                return -1;
            }
            set => EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null;
        }

        protected override void ApplyProperties()
        {
            Controls.Clear();
            foreach (RadioGroupItem item in Properties.Items)
            {
                var button = new RadioButton { Text = item.Description, Tag = item, AutoCheck = !IsReadOnly };
                button.CheckedChanged += (s, e) => { if (!showing && button.Checked) EditValue = ((RadioGroupItem)button.Tag).Value; };
                HostControl(button);
            }
            PerformLayout();
            base.ApplyProperties();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int n = Controls.Count;
            for (int i = 0; i < n; i++)
                Controls[i].SetBounds(2 + i * (Width - 4) / n, 2, (Width - 4) / n, Height - 4);
        }

        protected override void UpdateDisplay()
        {
            showing = true;
            try
            {
                int selected = SelectedIndex;
                for (int i = 0; i < Controls.Count; i++) ((RadioButton)Controls[i]).Checked = i == selected;
            }
            finally { showing = false; }
        }
    }

    public class ProgressBarControl : BaseEdit
    {
        private readonly ProgressBar bar = new ProgressBar { Dock = DockStyle.Fill };

        public ProgressBarControl() : this(new RepositoryItemProgressBar()) { }

        internal ProgressBarControl(RepositoryItem item) : base(item)
        {
            HostControl(bar);
            EditValue = 0;
            ApplyProperties();
        }

        public new RepositoryItemProgressBar Properties => (RepositoryItemProgressBar)base.Properties;

        public int Position
        {
            get => EditValue == null || EditValue is DBNull ? 0 : Convert.ToInt32(EditValue);
            set => EditValue = Math.Min(Math.Max(value, Properties.Minimum), Properties.Maximum);
        }

        protected override void ApplyProperties()
        {
            bar.Minimum = Properties.Minimum;
            bar.Maximum = Math.Max(Properties.Maximum, Properties.Minimum);
            base.ApplyProperties();
        }

        protected override void UpdateDisplay()
        {
            bar.Value = Math.Min(Math.Max(Position, bar.Minimum), bar.Maximum);
            bar.Refresh();
        }
    }

    public class SimpleButton : Button, IButtonControl
    {
        private BorderStyles buttonStyle;

        public SimpleButton()
        {
            Appearance.Changed += (s, e) => ApplyAppearance();
            ImageAlign = ContentAlignment.MiddleLeft;
            TextImageRelation = TextImageRelation.ImageBeforeText;
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public BorderStyles ButtonStyle
        {
            get => buttonStyle;
            set
            {
                buttonStyle = value;
                switch (value)
                {
                    case BorderStyles.NoBorder: FlatStyle = FlatStyle.Flat; FlatAppearance.BorderSize = 0; break;
                    case BorderStyles.Simple: case BorderStyles.Flat: case BorderStyles.UltraFlat: case BorderStyles.HotFlat:
                        FlatStyle = FlatStyle.Flat; FlatAppearance.BorderSize = 1; break;
                    default: FlatStyle = FlatStyle.Standard; break;
                }
            }
        }

        /// <summary>False makes the button clickable without ever taking the focus.</summary>
        public bool AllowFocus
        {
            get => GetStyle(ControlStyles.Selectable);
            set { SetStyle(ControlStyles.Selectable, value); if (!value) TabStop = false; }
        }

        /// <summary>
        /// Clicks the button when it is enabled and shown, also when it never takes the focus
        /// (Button.PerformClick does nothing for a control that cannot be selected).
        /// </summary>
        public new void PerformClick()
        {
            if (Enabled && Visible)
                OnClick(EventArgs.Empty);
        }

        void IButtonControl.PerformClick() { PerformClick(); }

        private void ApplyAppearance()
        {
            Appearance.ApplyTo(this);
            if (Appearance.Options.UseTextOptions) TextAlign = Appearance.TextOptions.ToContentAlignment();
        }
    }

    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    public class LabelControl : Label
    {
        private LabelAutoSizeMode autoSizeMode;

        public LabelControl()
        {
            AutoSize = true;
            BackColor = Color.Transparent;
            Appearance.Changed += (s, e) =>
            {
                Appearance.ApplyTo(this);
                if (Appearance.Options.UseTextOptions) TextAlign = Appearance.TextOptions.ToContentAlignment();
            };
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public LabelAutoSizeMode AutoSizeMode
        {
            get => autoSizeMode;
            // Vertical only turns AutoSize off here, so the label keeps its height. The DevExpress
            // LabelControl in Vertical mode keeps its width, wraps the text and grows in height to
            // fit it.
            set { autoSizeMode = value; AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal; }
        }
    }

    /// <summary>A container drawn with one of the DevExpress border styles; its children sit inside the border.</summary>
    public class PanelControl : Control, ISupportInitialize
    {
        private BorderStyles borderStyle;

        public PanelControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.Selectable, false);
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public BorderStyles BorderStyle
        {
            get => borderStyle;
            set { borderStyle = value; PerformLayout(); Invalidate(); }
        }

        protected override Size DefaultSize => new Size(200, 100);

        protected int BorderWidth => borderStyle == BorderStyles.NoBorder ? 0
            : borderStyle == BorderStyles.Simple || borderStyle == BorderStyles.Flat || borderStyle == BorderStyles.UltraFlat ? 1 : 2;

        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle r = ClientRectangle;
                r.Inflate(-BorderWidth, -BorderWidth);
                return r;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (BorderWidth == 1) ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            else if (BorderWidth == 2) ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, Border3DStyle.Etched);
        }

        void ISupportInitialize.BeginInit() { SuspendLayout(); }
        void ISupportInitialize.EndInit() { ResumeLayout(true); }
    }

    /// <summary>A panel with a caption bar.</summary>
    public class GroupControl : PanelControl
    {
        public GroupControl() { BorderStyle = BorderStyles.Simple; }

        protected int CaptionHeight => Font.Height + 6;

        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle r = base.DisplayRectangle;
                return new Rectangle(r.X, r.Y + CaptionHeight, r.Width, Math.Max(0, r.Height - CaptionHeight));
            }
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var caption = new Rectangle(1, 1, Width - 2, CaptionHeight - 1);
            e.Graphics.FillRectangle(SystemBrushes.ControlLight, caption);
            TextRenderer.DrawText(e.Graphics, Text, Font, caption, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }
    }

    /// <summary>Two panels with a splitter; Horizontal (the default) puts them side by side.</summary>
    public class SplitContainerControl : SplitContainer, ISupportInitialize
    {
        private int splitterPosition = -1;

        /// <summary>As the DevExpress one, the first panel keeps its size when the control is resized.</summary>
        public SplitContainerControl() { FixedPanel = FixedPanel.Panel1; }

        public bool Horizontal
        {
            get => Orientation == Orientation.Vertical;
            set => Orientation = value ? Orientation.Vertical : Orientation.Horizontal;
        }

        public int SplitterPosition
        {
            get => SplitterDistance;
            set { splitterPosition = value; ApplySplitterPosition(); }
        }

        /// <summary>Sets the splitter once the control is big enough for the position asked for.</summary>
        private void ApplySplitterPosition()
        {
            int size = Orientation == Orientation.Vertical ? Width : Height;
            if (splitterPosition < 0 || size <= Panel2MinSize + SplitterWidth) return;
            int distance = Math.Max(Panel1MinSize, Math.Min(splitterPosition, size - Panel2MinSize - SplitterWidth));
            try { SplitterDistance = distance; }
            catch (ArgumentException) { return; }
            if (distance == splitterPosition) splitterPosition = -1;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            ApplySplitterPosition();
        }

        void ISupportInitialize.BeginInit() { SuspendLayout(); }
        void ISupportInitialize.EndInit() { ResumeLayout(true); ApplySplitterPosition(); }
    }

    /// <summary>The record navigator of a grid; the stand-in's grids show none.</summary>
    public class ControlNavigator
    {
        /// <summary>
        /// Only a Name is kept here, while the DevExpress ControlNavigator is a visible control
        /// with buttons that move through a grid's records.
        /// </summary>
        public string Name { get; set; } = "";
    }

    public static class XtraMessageBox
    {
        /// <summary>
        /// Each overload shows the plain Windows Forms MessageBox, while XtraMessageBox in
        /// DevExpress shows its own skinned dialog.
        /// </summary>
        public static DialogResult Show(string text) => MessageBox.Show(text);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
            => MessageBox.Show(text, caption, buttons, icon);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
            => owner == null ? MessageBox.Show(text, caption, buttons, icon) : MessageBox.Show(owner, text, caption, buttons, icon);
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    // The program only imports this namespace.
    internal static class NamespaceMarker { }
}
