// Stand-in for DevExpress: DevExpress.XtraGrid.Columns (a grid view's columns and sort settings). A column names
// the field it shows (FieldName), its header, width and place, and how its values are written.
using System;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>
    /// Stores column settings that feed a WinForms DataGridView: each GridColumn builds and updates
    /// a text box column, and any change to it asks its view to refresh that column or rebind.
    /// </summary>
    public class OptionsColumn
    {
        public bool ReadOnly { get; set; }
        public bool AllowEdit { get; set; } = true;
    }

    public class GridColumn
    {
        private string caption = "", fieldName = "";
        private bool visible;
        private int visibleIndex = -1, width = 75;

        public GridColumn() { AppearanceCell.Changed += (s, e) => Changed(); }

        public string Name { get; set; } = "";
        public string Caption { get => caption; set { caption = value ?? ""; Changed(); } }
        public string FieldName { get => fieldName; set { fieldName = value ?? ""; Changed(); } }
        public int Width { get => width; set { width = value; Changed(); } }

        /// <summary>Setting Visible puts a hidden column at the end (VisibleIndex), as the grid does.</summary>
        public bool Visible
        {
            get => visible;
            set
            {
                visible = value;
                if (value && visibleIndex < 0) visibleIndex = View?.Columns.Count ?? 0;
                if (!value) visibleIndex = -1;
                Changed();
            }
        }

        public int VisibleIndex
        {
            get => visibleIndex;
            set { visibleIndex = value; visible = value >= 0; Changed(); }
        }

        public RepositoryItem ColumnEdit { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public GridColumnSummaryItem SummaryItem { get; } = new GridColumnSummaryItem();

        /// <summary>The view that holds the column.</summary>
        public ColumnView View { get; internal set; }

        /// <summary>Shown because rows would be grouped by it.</summary>
        internal bool ShownAsGroup { get; set; }

        internal DataGridViewColumn GridViewColumn { get; private set; }

        internal bool HasDisplayFormat => !DisplayFormat.IsEmpty || ColumnEdit != null;

        public string GetDisplayText(object value)
        {
            if (ColumnEdit != null) return ColumnEdit.GetDisplayText(value);
            return DisplayFormat.GetDisplayText(value);
        }

        internal DataGridViewColumn CreateGridViewColumn()
        {
            // This is always a text box column. DevExpress uses ColumnEdit as the in-place editor
            // as well; here ColumnEdit only shapes the displayed text.
            GridViewColumn = new DataGridViewTextBoxColumn { Tag = this, DataPropertyName = FieldName, SortMode = DataGridViewColumnSortMode.Automatic };
            UpdateGridViewColumn();
            return GridViewColumn;
        }

        internal void UpdateGridViewColumn()
        {
            DataGridViewColumn c = GridViewColumn;
            c.Name = Name.Length > 0 ? Name : FieldName;
            c.HeaderText = Caption.Length > 0 ? Caption : FieldName;
            c.DataPropertyName = FieldName;
            c.Visible = Visible || ShownAsGroup;
            c.Width = Math.Max(Width, 5);
            c.FillWeight = Math.Max(Width, 5);
            c.ReadOnly = OptionsColumn.ReadOnly || !OptionsColumn.AllowEdit;
            AppearanceCell.ApplyTo(c.DefaultCellStyle);
            // Only HAlignment is read, so cells stay vertically centred whatever
            // TextOptions.VAlignment says.
            if (AppearanceCell.Options.UseTextOptions)
                c.DefaultCellStyle.Alignment = AppearanceCell.TextOptions.HAlignment == HorzAlignment.Far ? DataGridViewContentAlignment.MiddleRight
                    : AppearanceCell.TextOptions.HAlignment == HorzAlignment.Center ? DataGridViewContentAlignment.MiddleCenter
                    : DataGridViewContentAlignment.MiddleLeft;
        }

        private void Changed() { View?.OnColumnChanged(this); }
    }

    public class GridColumnCollection : NotifyingCollection<GridColumn>
    {
        private readonly ColumnView view;

        internal GridColumnCollection(ColumnView view) { this.view = view; }

        /// <summary>The column that shows a field, or null.</summary>
        public GridColumn this[string fieldName]
        {
            get
            {
                foreach (GridColumn c in this) if (c.FieldName == fieldName) return c;
                foreach (GridColumn c in this) if (c.Name == fieldName) return c;
                return null;
            }
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            item.View = view;
            base.InsertItem(index, item);
        }
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder)
        {
            Column = column;
            SortOrder = sortOrder;
        }

        public GridColumn Column { get; }
        public ColumnSortOrder SortOrder { get; }
    }

    public class GridColumnSortInfoCollection : NotifyingCollection<GridColumnSortInfo> { }
}
