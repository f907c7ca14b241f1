// Stand-in for DevExpress: DevExpress.XtraVerticalGrid, .Rows, .Events and .Design. A vertical grid shows one
// line per row (a caption and an editor for each record); an EditorRow's Properties.FieldName binds its cells to a
// field of the records of DataSource/DataMember, or, with no data source, the row keeps one value of its own
// (Properties.Value). The cell editors are made from the rows' RowEdit repository items.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.StandIn;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid
{
    public enum LayoutViewStyle { BandsView, SingleRecordView, MultiRecordView }

    public enum ScrollVisibility { Auto, Horizontal, Vertical, Both, Never }

    public class VGridOptionsBehavior
    {
        public bool Editable { get; set; } = true;
    }

    public class VGridOptionsView
    {
        public bool AutoScaleBands { get; set; }
        public bool ShowButtons { get; set; } = true;
    }

    /// <summary>The appearances of the parts of a vertical grid.</summary>
    public class VGridAppearanceCollection
    {
        public AppearanceObject BandBorder { get; } = new AppearanceObject();
        public AppearanceObject Category { get; } = new AppearanceObject();
        public AppearanceObject CategoryExpandButton { get; } = new AppearanceObject();
        public AppearanceObject DisabledRecordValue { get; } = new AppearanceObject();
        public AppearanceObject DisabledRow { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject ExpandButton { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject FocusedRecord { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject HorzLine { get; } = new AppearanceObject();
        public AppearanceObject ModifiedRecordValue { get; } = new AppearanceObject();
        public AppearanceObject ModifiedRow { get; } = new AppearanceObject();
        public AppearanceObject PressedRow { get; } = new AppearanceObject();
        public AppearanceObject ReadOnlyRecordValue { get; } = new AppearanceObject();
        public AppearanceObject ReadOnlyRow { get; } = new AppearanceObject();
        public AppearanceObject RecordValue { get; } = new AppearanceObject();
        public AppearanceObject RowHeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject VertLine { get; } = new AppearanceObject();
    }

    public class VGridControl : Control, ISupportInitialize
    {
        private readonly Panel content = new Panel { Dock = DockStyle.Fill, AutoScroll = true, BackColor = SystemColors.Window };
        private readonly List<Cell> cells = new List<Cell>();
        private readonly Dictionary<BaseRow, Label> captions = new Dictionary<BaseRow, Label>();
        private object dataSource;
        private string dataMember = "";
        private IBindingList watchedList;
        private BaseRow focusedRow;
        private int focusedRecord, initCount;
        private bool updating;

        public VGridControl()
        {
            SetStyle(ControlStyles.Selectable, false);
            Rows = new VGridRows(this, null);
            Controls.Add(content);
            content.Click += (s, e) => OnClick(e);
        }

        public VGridRows Rows { get; }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public VGridOptionsBehavior OptionsBehavior { get; } = new VGridOptionsBehavior();
        public VGridOptionsView OptionsView { get; } = new VGridOptionsView();
        public VGridAppearanceCollection Appearance { get; } = new VGridAppearanceCollection();
        /// <summary>
        /// LayoutStyle and ScrollVisibility are stored but never read here. Records are always laid
        /// out side by side, one cell column each, in a panel that scrolls as needed. In
        /// DevExpress, LayoutStyle changes the layout.
        /// </summary>
        public LayoutViewStyle LayoutStyle { get; set; }
        public ScrollVisibility ScrollVisibility { get; set; }
        public int RecordWidth { get; set; } = 100;
        public int RowHeaderWidth { get; set; } = 100;
        public Rectangle CustomizationFormBounds { get; set; }

        public event CellValueChangedEventHandler CellValueChanged;
        public event IndexChangedEventHandler FocusedRecordCellChanged;

        public object DataSource
        {
            get => dataSource;
            set { dataSource = value; Rebuild(); }
        }

        public string DataMember
        {
            get => dataMember;
            set { dataMember = value ?? ""; Rebuild(); }
        }

        /// <summary>The records shown: the rows of the data source, or one unbound record.</summary>
        private int RecordCount => dataSource == null ? 1 : ListSource.GetList(dataSource, dataMember).Count;

        public int FocusedRecord
        {
            get => focusedRecord;
            set { SetFocus(focusedRow, value); if (ContainsFocus) ShowEditor(); }
        }

        public BaseRow FocusedRow
        {
            get => focusedRow;
            set { SetFocus(value, focusedRecord); if (ContainsFocus) ShowEditor(); }
        }

        /// <summary>Moves the focus to the editor of the focused row and record.</summary>
        public void ShowEditor()
        {
            Cell cell = FindCell(focusedRow, focusedRecord);
            if (cell == null) return;
            cell.Editor.Focus();
            if (cell.Editor is TextEdit t) t.SelectAll();
        }

        /// <summary>Focuses the first row that has an editor.</summary>
        public void FocusFirst()
        {
            if (cells.Count == 0) return;
            SetFocus(cells[0].Row, 0);
            ShowEditor();
        }

        /// <summary>Takes the value being typed into the focused cell.</summary>
        public void PostEditor()
        {
            foreach (Cell c in cells) if (c.Editor.ContainsFocus) c.Editor.Commit();
        }

        /// <summary>Posts the editor and ends the edit of the focused record.</summary>
        public void UpdateFocusedRecord()
        {
            PostEditor();
            if (dataSource != null && BindingContext != null && BindingContext[dataSource, dataMember] is CurrencyManager cm) cm.EndCurrentEdit();
        }

        /// <summary>The value of a row's cell in a record.</summary>
        internal object GetCellValue(RowProperties p, int record)
        {
            if (dataSource == null) return p.UnboundValue;
            IList list = ListSource.GetList(dataSource, dataMember);
            return record >= 0 && record < list.Count ? ListSource.GetField(list[record], p.FieldName) : null;
        }

        internal void SetCellValue(RowProperties p, int record, object value)
        {
            if (dataSource == null) p.UnboundValue = value;
            else
            {
                IList list = ListSource.GetList(dataSource, dataMember);
                if (record >= 0 && record < list.Count) ListSource.SetField(list[record], p.FieldName, value);
            }
            ShowValues();
        }

        /// <summary>Lays the rows out again (after rows, data source or settings change).</summary>
        internal void Rebuild()
        {
            if (initCount > 0) return;
            if (watchedList != null) watchedList.ListChanged -= OnListChanged;
            watchedList = dataSource == null ? null : ListSource.GetList(dataSource, dataMember) as IBindingList;
            if (watchedList != null) watchedList.ListChanged += OnListChanged;
            content.SuspendLayout();
            foreach (Control c in content.Controls) c.Dispose();
            content.Controls.Clear();
            cells.Clear();
            captions.Clear();
            int y = 0, records = RecordCount;
            foreach (BaseRow row in Rows) y = AddRow(row, y, records);
            content.ResumeLayout(true);
            if (focusedRecord >= records) focusedRecord = 0;
            ShowValues();
            MarkFocused();
        }

        private int LineHeight => Font.Height + 10;

        /// <summary>The height of a line in an appearance's own font (0 when it keeps the grid's).</summary>
        private static int FontHeight(AppearanceObject appearance) =>
            appearance.Options.UseFont && appearance.Font != null ? appearance.Font.Height + 10 : 0;

        private int CellWidth(int records)
        {
            int available = content.ClientSize.Width - RowHeaderWidth - 2;
            if (OptionsView.AutoScaleBands && available > 20) return Math.Max(available / Math.Max(records, 1), 20);
            return RecordWidth;
        }

        private int AddRow(BaseRow row, int y, int records)
        {
            int width = CellWidth(records);
            // A category caption is a plain label, and its child rows below it are always shown.
            // DevExpress category rows can be collapsed with an expand button, but here there is
            // no button, and OptionsView.ShowButtons has no effect.
            if (row is CategoryRow)
            {
                var label = new Label
                {
                    Text = row.Properties.Caption, Location = new Point(0, y), AutoSize = false, BackColor = SystemColors.ControlLight,
                    Size = new Size(RowHeaderWidth + width * records, Math.Max(LineHeight, FontHeight(Appearance.Category))), TextAlign = ContentAlignment.MiddleLeft,
                    Font = Appearance.Category.Options.UseFont ? Appearance.Category.Font : new Font(Font, FontStyle.Bold),
                };
                label.Click += (s, e) => OnClick(e);
                content.Controls.Add(label);
                captions[row] = label;
                y += label.Height;
            }
            else
            {
                List<RowProperties> parts = row.AllProperties;
                // A line is as high as the biggest font of its caption and editors needs.
                int height = LineHeight;
                height = Math.Max(height, FontHeight(Appearance.RowHeaderPanel));
                height = Math.Max(height, FontHeight(Appearance.RecordValue));
                foreach (RowProperties p in parts)
                    if (p.RowEdit != null && p.RowEdit.Appearance.Options.UseFont) height = Math.Max(height, p.RowEdit.Appearance.Font.Height + 10);
                var caption = new Label
                {
                    Location = new Point(0, y), Size = new Size(RowHeaderWidth, height), AutoSize = false, TextAlign = ContentAlignment.MiddleLeft,
                    Text = string.Join(" | ", parts.ConvertAll(p => p.Caption)), BorderStyle = BorderStyle.FixedSingle,
                };
                Appearance.RowHeaderPanel.ApplyTo(caption);
                caption.Click += (s, e) => { SetFocus(row, focusedRecord); ShowEditor(); OnClick(e); };
                content.Controls.Add(caption);
                captions[row] = caption;
                for (int r = 0; r < records; r++)
                    for (int i = 0; i < parts.Count; i++)
                    {
                        int partWidth = width / parts.Count;
                        AddCell(row, parts[i], r, new Rectangle(RowHeaderWidth + r * width + i * partWidth, y, partWidth, height));
                    }
                y += height;
            }
            foreach (BaseRow child in row.ChildRows) y = AddRow(child, y, records);
            return y;
        }

        private void AddCell(BaseRow row, RowProperties p, int record, Rectangle bounds)
        {
            // Every cell gets its own editor control, made from the row's repository item, and
            // keeps it until the next Rebuild. DevExpress paints its cells and opens an in-place
            // editor only in the focused cell.
            BaseEdit editor = p.RowEdit != null ? p.RowEdit.CreateEditor() : new TextEdit();
            editor.Bounds = bounds;
            editor.InplaceReadOnly = p.ReadOnly || !OptionsBehavior.Editable;
            Appearance.RecordValue.ApplyTo(editor);
            var cell = new Cell { Row = row, Properties = p, Record = record, Editor = editor };
            // The handler is hooked to the repository item that the row's editors share (and that outlives the
            // editors a Rebuild disposes): it takes only the changes of its own editor.
            editor.EditValueChanged += (s, e) =>
            {
                if (updating || s != editor) return;
                SetCellValue(p, record, editor.EditValue);
                CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(row, record, editor.EditValue));
            };
            editor.Enter += (s, e) => SetFocus(row, record);
            editor.Click += (s, e) => OnClick(e);
            cells.Add(cell);
            content.Controls.Add(editor);
        }

        /// <summary>Puts the current values into the editors, raising no change events.</summary>
        internal void ShowValues()
        {
            if (updating) return;
            updating = true;
            try
            {
                foreach (Cell c in cells)
                {
                    object value = GetCellValue(c.Properties, c.Record);
                    if (!Equals(c.Editor.EditValue, value)) c.Editor.EditValue = value;
                    c.Editor.InplaceReadOnly = c.Properties.ReadOnly || !OptionsBehavior.Editable;
                }
            }
            finally { updating = false; }
        }

        private void SetFocus(BaseRow row, int record)
        {
            BaseRow oldRow = focusedRow;
            int oldRecord = focusedRecord;
            focusedRow = row;
            focusedRecord = Math.Max(0, record);
            MarkFocused();
            if (oldRow != row || oldRecord != focusedRecord)
                FocusedRecordCellChanged?.Invoke(this, new IndexChangedEventArgs(focusedRecord, oldRecord));
        }

        private void MarkFocused()
        {
            foreach (KeyValuePair<BaseRow, Label> pair in captions)
                if (!(pair.Key is CategoryRow))
                    pair.Value.BackColor = pair.Key == focusedRow ? SystemColors.Highlight : SystemColors.Control;
            foreach (KeyValuePair<BaseRow, Label> pair in captions)
                if (!(pair.Key is CategoryRow))
                    pair.Value.ForeColor = pair.Key == focusedRow ? SystemColors.HighlightText : SystemColors.ControlText;
        }

        private Cell FindCell(BaseRow row, int record)
        {
            foreach (Cell c in cells) if (c.Row == row && c.Record == record) return c;
            return null;
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged) ShowValues();
            else if (!updating) BeginInvokeRebuild();
        }

        private void BeginInvokeRebuild()
        {
            if (IsHandleCreated) BeginInvoke((MethodInvoker)Rebuild); else Rebuild();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (OptionsView.AutoScaleBands && cells.Count > 0) Rebuild();
        }

        void ISupportInitialize.BeginInit() { initCount++; }

        void ISupportInitialize.EndInit()
        {
            if (--initCount > 0) return;
            initCount = 0;
            Rebuild();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && watchedList != null) watchedList.ListChanged -= OnListChanged;
            base.Dispose(disposing);
        }

        private sealed class Cell
        {
            public BaseRow Row;
            public RowProperties Properties;
            public int Record;
            public BaseEdit Editor;
        }
    }
}

namespace DevExpress.XtraVerticalGrid.Rows
{
    public class RowProperties
    {
        private string caption = "", fieldName = "";
        private bool readOnly;
        private RepositoryItem rowEdit;
        private object unboundValue;

        internal BaseRow Row { get; set; }

        public string Caption { get => caption; set { caption = value ?? ""; Row?.Changed(); } }
        public string FieldName { get => fieldName; set { fieldName = value ?? ""; Row?.Changed(); } }
        public RepositoryItem RowEdit { get => rowEdit; set { rowEdit = value; Row?.Changed(); } }

        public bool ReadOnly
        {
            get => readOnly;
            set { readOnly = value; Row?.Grid?.ShowValues(); }
        }

        /// <summary>The row's value in the focused record (its own value when the grid has no data source).</summary>
        public object Value
        {
            get
            {
                VGridControl grid = Row?.Grid;
                return grid == null ? unboundValue : grid.GetCellValue(this, grid.FocusedRecord);
            }
            set
            {
                VGridControl grid = Row?.Grid;
                if (grid == null) unboundValue = value; else grid.SetCellValue(this, grid.FocusedRecord, value);
            }
        }

        internal object UnboundValue { get => unboundValue; set => unboundValue = value; }
    }

    public class CategoryRowProperties : RowProperties { }

    public class MultiEditorRowProperties : RowProperties { }

    public class MultiEditorRowPropertiesCollection : Collection<MultiEditorRowProperties>
    {
        private readonly MultiEditorRow row;

        internal MultiEditorRowPropertiesCollection(MultiEditorRow row) { this.row = row; }

        public void AddRange(MultiEditorRowProperties[] items) { foreach (MultiEditorRowProperties p in items) Add(p); }

        protected override void InsertItem(int index, MultiEditorRowProperties item)
        {
            item.Row = row;
            base.InsertItem(index, item);
            row.Changed();
        }
    }

    public abstract class BaseRow
    {
        private VGridControl grid;

        protected BaseRow() { ChildRows = new VGridRows(null, this); }

        public string Name { get; set; } = "";
        public VGridRows ChildRows { get; }
        public abstract RowProperties Properties { get; }

        /// <summary>Position among the rows of its parent.</summary>
        public int Index => ParentRows?.IndexOf(this) ?? -1;

        internal VGridRows ParentRows { get; set; }

        /// <summary>The grid that shows the row.</summary>
        internal VGridControl Grid
        {
            get => grid;
            set { grid = value; foreach (BaseRow child in ChildRows) child.Grid = value; }
        }

        /// <summary>The value parts that the row shows, left to right.</summary>
        internal virtual List<RowProperties> AllProperties => new List<RowProperties> { Properties };

        internal void Changed() { Grid?.Rebuild(); }
    }

    public class CategoryRow : BaseRow
    {
        private readonly CategoryRowProperties properties = new CategoryRowProperties();

        public CategoryRow() { properties.Row = this; }

        public override RowProperties Properties => properties;
    }

    public class EditorRow : BaseRow
    {
        private readonly RowProperties properties = new RowProperties();

        public EditorRow() { properties.Row = this; }

        public override RowProperties Properties => properties;
    }

    public class MultiEditorRow : BaseRow
    {
        public MultiEditorRow() { PropertiesCollection = new MultiEditorRowPropertiesCollection(this); }

        public MultiEditorRowPropertiesCollection PropertiesCollection { get; }

        public override RowProperties Properties => PropertiesCollection.Count > 0 ? PropertiesCollection[0] : null;

        internal override List<RowProperties> AllProperties => new List<RowProperties>(PropertiesCollection);
    }

    public class VGridRows : Collection<BaseRow>
    {
        private readonly VGridControl grid;
        private readonly BaseRow parent;

        internal VGridRows(VGridControl grid, BaseRow parent)
        {
            this.grid = grid;
            this.parent = parent;
        }

        private VGridControl Grid => grid ?? parent?.Grid;

        public void AddRange(BaseRow[] rows) { foreach (BaseRow r in rows) Add(r); }

        /// <summary>The row of this collection with the given name, or null.</summary>
        public BaseRow this[string name]
        {
            get
            {
                foreach (BaseRow r in this) if (r.Name == name) return r;
                return null;
            }
        }

        protected override void InsertItem(int index, BaseRow item)
        {
            item.ParentRows = this;
            item.Grid = Grid;
            base.InsertItem(index, item);
            Grid?.Rebuild();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Grid = null;
            base.RemoveItem(index);
            Grid?.Rebuild();
        }

        protected override void ClearItems()
        {
            foreach (BaseRow r in this) r.Grid = null;
            base.ClearItems();
            Grid?.Rebuild();
        }
    }
}

namespace DevExpress.XtraVerticalGrid.Events
{
    using DevExpress.XtraVerticalGrid.Rows;

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(BaseRow row, int recordIndex, object value)
        {
            Row = row;
            RecordIndex = recordIndex;
            Value = value;
        }

        public BaseRow Row { get; }
        public int RecordIndex { get; }
        public object Value { get; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class IndexChangedEventArgs : EventArgs
    {
        public IndexChangedEventArgs(int newIndex, int oldIndex)
        {
            NewIndex = newIndex;
            OldIndex = oldIndex;
        }

        public int NewIndex { get; }
        public int OldIndex { get; }
    }

    public delegate void IndexChangedEventHandler(object sender, IndexChangedEventArgs e);
}

namespace DevExpress.XtraVerticalGrid.Design
{
    /// <summary>The vertical grid's style scheme file, read when present.</summary>
    public class XAppearances : global::XAppearances
    {
        public XAppearances(string xmlFile) : base(xmlFile) { }
    }
}
