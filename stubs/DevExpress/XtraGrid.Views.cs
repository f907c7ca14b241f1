// Stand-in for DevExpress: DevExpress.XtraGrid.Views.Base and DevExpress.XtraGrid.Views.Grid (the views that
// drive a GridControl's DataGridView: columns, focused and selected rows, cell values, sorting, footer totals,
// export) and the namespaces that the program only imports (Views, Views.BandedGrid, Views.Grid.ViewInfo).
// A row handle is the index of a row as the grid shows it.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.StandIn;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>
    /// Drives a WinForms DataGridView held by the GridControl. A change to the columns, the sort
    /// info or a column setting, or the end of initialization, reaches OnDataSourceChanged. That
    /// method rebuilds the grid columns from ShownColumns, applies the view's options, binds the
    /// source and then the member, sorts, and refreshes the footer. The binding and sorting flags
    /// keep these steps from re-entering one another.
    /// </summary>
    public enum ScrollVisibility { Auto, Always, Never }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        {
            PrevFocusedRowHandle = prevFocusedRowHandle;
            FocusedRowHandle = focusedRowHandle;
        }

        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public abstract class BaseView : Component, ISupportInitialize
    {
        private GridControl gridControl;
        private int initCount;

        public string Name { get; set; } = "";

        public GridControl GridControl
        {
            get => gridControl;
            set
            {
                if (gridControl == value) return;
                if (gridControl != null) Detach(gridControl);
                gridControl = value;
                if (value == null) return;
                Attach(value);
                if (value.MainView == null) value.MainView = this;
            }
        }

        /// <summary>True when this view is the shown view of a grid and neither is being initialized.</summary>
        internal bool CanBind => gridControl != null && initCount == 0 && !gridControl.Initializing && gridControl.MainView == this;

        internal virtual void Attach(GridControl grid) { }
        internal virtual void Detach(GridControl grid) { }
        internal abstract void OnDataSourceChanged();
        internal virtual void RefreshData() { }

        void ISupportInitialize.BeginInit() { initCount++; }

        void ISupportInitialize.EndInit()
        {
            if (--initCount > 0) return;
            initCount = 0;
            OnDataSourceChanged();
        }
    }

    public class ColumnView : BaseView
    {
        private bool autoColumns, binding, sorting;
        private int lastFocused = GridControl.InvalidRowHandle;

        public ColumnView()
        {
            Columns = new GridColumnCollection(this);
            Columns.CollectionChanged += (s, e) => { if (!binding) { autoColumns = false; OnDataSourceChanged(); } };
            SortInfo.CollectionChanged += (s, e) => OnDataSourceChanged();
        }

        public GridColumnCollection Columns { get; }
        public GridColumnSortInfoCollection SortInfo { get; } = new GridColumnSortInfoCollection();

        public event FocusedRowChangedEventHandler FocusedRowChanged;

        protected DataGridView Grid => GridControl?.Grid;

        public int RowCount => Grid?.Rows.Count ?? 0;

        public int FocusedRowHandle
        {
            get
            {
                DataGridView g = Grid;
                if (g == null || g.Rows.Count == 0) return GridControl.InvalidRowHandle;
                int row = g.CurrentCellAddress.Y;
                return row >= 0 ? row : GridControl.InvalidRowHandle;
            }
            set
            {
                DataGridView g = Grid;
                // Negative handles are ignored. In DevExpress, negative handles mark group rows,
                // which this stub never creates.
                if (g == null || value < 0 || value >= g.Rows.Count) return;
                DataGridViewColumn first = g.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).FirstOrDefault();
                if (first == null) return;
                g.CurrentCell = g.Rows[value].Cells[first.Index];
                g.ClearSelection();
                g.Rows[value].Selected = true;
            }
        }

        private bool IsValidRowHandle(int rowHandle) => Grid != null && rowHandle >= 0 && rowHandle < Grid.Rows.Count;

        /// <summary>The data item (a DataRowView for tables) shown in a row.</summary>
        public object GetRow(int rowHandle) => IsValidRowHandle(rowHandle) ? Grid.Rows[rowHandle].DataBoundItem : null;

        public DataRow GetDataRow(int rowHandle) => (GetRow(rowHandle) as DataRowView)?.Row;

        public object GetRowCellValue(int rowHandle, GridColumn column) => column == null ? null : GetRowCellValue(rowHandle, column.FieldName);

        public object GetRowCellValue(int rowHandle, string fieldName) => ListSource.GetField(GetRow(rowHandle), fieldName);

        public object GetFocusedRowCellValue(GridColumn column) => GetRowCellValue(FocusedRowHandle, column);
        public object GetFocusedRowCellValue(string fieldName) => GetRowCellValue(FocusedRowHandle, fieldName);

        /// <summary>The handles of the selected rows, in order; the focused row when none is selected.</summary>
        public int[] GetSelectedRows()
        {
            DataGridView g = Grid;
            if (g == null) return new int[0];
            int[] rows = g.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).ToArray();
            if (rows.Length > 0) return rows;
            return FocusedRowHandle >= 0 ? new[] { FocusedRowHandle } : new int[0];
        }

        /// <summary>Makes a column for every field of the data (what an empty view shows).</summary>
        public void PopulateColumns()
        {
            GridControl grid = GridControl;
            if (grid?.DataSource == null) return;
            // The one-argument GetListItemProperties: Mono does not implement the (object, string, PropertyDescriptor[]) overload.
            PropertyDescriptorCollection fields = ListBindingHelper.GetListItemProperties(ListBindingHelper.GetList(grid.DataSource, grid.BoundMember));
            binding = true;
            try
            {
                Columns.Clear();
                int i = 0;
                foreach (PropertyDescriptor pd in fields)
                {
                    if (typeof(System.Collections.IList).IsAssignableFrom(pd.PropertyType)) continue;
                    Columns.Add(new GridColumn { FieldName = pd.Name, Caption = pd.DisplayName, Name = "col" + pd.Name, Visible = true, VisibleIndex = i++ });
                }
            }
            finally { binding = false; }
            autoColumns = true;
        }

        internal override void Attach(GridControl grid)
        {
            DataGridView g = grid.Grid;
            g.CellFormatting += OnCellFormatting;
            g.CurrentCellChanged += OnCurrentCellChanged;
            g.DataBindingComplete += OnDataBindingComplete;
        }

        internal override void Detach(GridControl grid)
        {
            DataGridView g = grid.Grid;
            g.CellFormatting -= OnCellFormatting;
            g.CurrentCellChanged -= OnCurrentCellChanged;
            g.DataBindingComplete -= OnDataBindingComplete;
        }

        internal override void OnDataSourceChanged()
        {
            if (!CanBind || binding) return;
            DataGridView g = Grid;
            GridControl grid = GridControl;
            binding = true;
            try
            {
                g.DataSource = null;
                g.Columns.Clear();
                if (Columns.Count == 0 || autoColumns)
                {
                    binding = false;
                    PopulateColumns();
                    binding = true;
                }
                foreach (GridColumn c in ShownColumns()) g.Columns.Add(c.CreateGridViewColumn());
                ApplyOptions(g);
                // The source before the member: Mono's DataGridView forgets a DataMember set while it has no source.
                g.DataSource = grid.DataSource;
                g.DataMember = grid.BoundMember;
            }
            finally { binding = false; }
            ApplySort();
            OnRowsChanged();
        }

        internal override void RefreshData()
        {
            DataGridView g = Grid;
            if (g == null) return;
            if (g.DataSource != null && g.BindingContext != null && g.BindingContext[g.DataSource, g.DataMember] is CurrencyManager cm) cm.Refresh();
            g.Invalidate();
            OnRowsChanged();
        }

        /// <summary>The columns in the order the grid shows them: group columns, then visible ones, then hidden.</summary>
        protected virtual IEnumerable<GridColumn> ShownColumns()
        {
            return Columns.OrderBy(c => c.Visible ? 0 : 1).ThenBy(c => c.VisibleIndex < 0 ? int.MaxValue : c.VisibleIndex);
        }

        /// <summary>Puts the view's options on the DataGridView before it binds.</summary>
        protected virtual void ApplyOptions(DataGridView g) { }

        /// <summary>Called when the shown rows may have changed.</summary>
        protected virtual void OnRowsChanged() { }

        internal void OnColumnChanged(GridColumn column)
        {
            if (!CanBind || binding) return;
            if (column.GridViewColumn != null && Grid.Columns.Contains(column.GridViewColumn)) column.UpdateGridViewColumn();
            else OnDataSourceChanged();
        }

        private GridColumn ColumnOf(int index) => index >= 0 && index < Grid.Columns.Count ? Grid.Columns[index].Tag as GridColumn : null;

        private void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            GridColumn c = ColumnOf(e.ColumnIndex);
            if (c == null || !c.HasDisplayFormat) return;
            e.Value = c.GetDisplayText(e.Value);
            e.FormattingApplied = true;
        }

        private void OnCurrentCellChanged(object sender, EventArgs e)
        {
            int focused = FocusedRowHandle;
            if (focused == lastFocused) return;
            int previous = lastFocused;
            lastFocused = focused;
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(previous, focused));
        }

        private void OnDataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            if (!sorting) ApplySort();
            OnRowsChanged();
            OnCurrentCellChanged(sender, e);
        }

        /// <summary>Sorts the shown rows by SortInfo.</summary>
        private void ApplySort()
        {
            DataGridView g = Grid;
            if (g?.DataSource == null || SortInfo.Count == 0 || g.BindingContext == null) return;
            // Sorting works only when the bound list is a DataView. DevExpress sorts any data
            // source.
            if (!(g.BindingContext[g.DataSource, g.DataMember] is CurrencyManager cm) || !(cm.List is DataView view)) return;
            string sort = string.Join(", ", SortInfo.Where(s => s.Column != null && s.SortOrder != ColumnSortOrder.None && view.Table.Columns.Contains(s.Column.FieldName))
                .Select(s => "[" + s.Column.FieldName + "]" + (s.SortOrder == ColumnSortOrder.Descending ? " DESC" : " ASC")));
            if (sort.Length == 0 || view.Sort == sort) return;
            sorting = true;
            try { view.Sort = sort; }
            finally { sorting = false; }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    using DevExpress.XtraGrid.Views.Base;

    public enum GroupFooterShowMode { Hidden, VisibleIfExpanded, VisibleAlways }

    public class GridOptionsView
    {
        public bool ColumnAutoWidth { get; set; } = true;
        public bool ShowFooter { get; set; }
        public bool ShowGroupPanel { get; set; } = true;
    }

    public class GridOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool AllowIncrementalSearch { get; set; }
        public bool AutoExpandAllGroups { get; set; }
    }

    public class GridOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
    }

    /// <summary>The appearances of the parts of a grid view.</summary>
    public class GridViewAppearances
    {
        /// <summary>
        /// Only Row, EvenRow, OddRow, HeaderPanel, FocusedRow, SelectedRow and FooterPanel reach
        /// the grid in ApplyOptions. The other appearances are stored but change nothing drawn,
        /// unlike in DevExpress.
        /// </summary>
        public AppearanceObject ColumnFilterButton { get; } = new AppearanceObject();
        public AppearanceObject ColumnFilterButtonActive { get; } = new AppearanceObject();
        public AppearanceObject DetailTip { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject FilterCloseButton { get; } = new AppearanceObject();
        public AppearanceObject FilterPanel { get; } = new AppearanceObject();
        public AppearanceObject FixedLine { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupButton { get; } = new AppearanceObject();
        public AppearanceObject GroupFooter { get; } = new AppearanceObject();
        public AppearanceObject GroupPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject HorzLine { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject Preview { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject RowSeparator { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject TopNewRow { get; } = new AppearanceObject();
        public AppearanceObject VertLine { get; } = new AppearanceObject();
    }

    public class GridSummaryItemCollection : Collection<GridSummaryItem>
    {
        public void AddRange(GridSummaryItem[] items) { foreach (GridSummaryItem i in items) Add(i); }
    }

    public class GridView : ColumnView
    {
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        /// <summary>
        /// GroupSummary, GroupPanelText, GroupFooterShowMode, CustomizationFormBounds and the
        /// ShowGroupPanel, AllowIncrementalSearch, AutoExpandAllGroups and
        /// EnableAppearanceFocusedCell options are only stored here. They affect nothing shown.
        /// </summary>
        public GridSummaryItemCollection GroupSummary { get; } = new GridSummaryItemCollection();
        public string GroupPanelText { get; set; } = "";
        /// <summary>
        /// Setting GroupCount neither groups rows nor rebinds. It only changes which columns come
        /// first at the next rebind. DevExpress regroups the rows at once.
        /// </summary>
        public int GroupCount { get; set; }
        public GroupFooterShowMode GroupFooterShowMode { get; set; }
        public ScrollVisibility HorzScrollVisibility { get; set; }
        public Rectangle CustomizationFormBounds { get; set; }

        /// <summary>Writes the shown columns and rows as a tab-separated sheet that spreadsheet programs open.</summary>
        public void ExportToXls(string fileName)
        {
            // DevExpress writes a real XLS workbook. This stub writes UTF-16 tab-separated text,
            // and tabs and line breaks inside values become spaces.
            DataGridView g = Grid;
            var sb = new StringBuilder();
            List<DataGridViewColumn> cols = g == null ? new List<DataGridViewColumn>()
                : g.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            sb.AppendLine(string.Join("\t", cols.Select(c => Clean(c.HeaderText))));
            for (int r = 0; r < RowCount; r++)
                sb.AppendLine(string.Join("\t", cols.Select(c => Clean(Convert.ToString(g.Rows[r].Cells[c.Index].FormattedValue)))));
            File.WriteAllText(fileName, sb.ToString(), Encoding.Unicode);
        }

        private static string Clean(string s) => (s ?? "").Replace('\t', ' ').Replace("\r", " ").Replace("\n", " ");

        /// <summary>Group columns (the first GroupCount sort columns) are shown first, since rows are not grouped.</summary>
        protected override IEnumerable<GridColumn> ShownColumns()
        {
            List<GridColumn> groups = SortInfo.Take(GroupCount).Select(s => s.Column).Where(c => c != null && Columns.Contains(c)).ToList();
            foreach (GridColumn c in groups) c.ShownAsGroup = true;
            return groups.Concat(base.ShownColumns().Where(c => !groups.Contains(c)));
        }

        protected override void ApplyOptions(DataGridView g)
        {
            g.ReadOnly = !OptionsBehavior.Editable;
            g.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            g.ScrollBars = HorzScrollVisibility == ScrollVisibility.Never ? ScrollBars.Vertical : ScrollBars.Both;
            Appearance.Row.ApplyTo(g.DefaultCellStyle);
            Appearance.EvenRow.ApplyTo(g.RowsDefaultCellStyle);
            Appearance.OddRow.ApplyTo(g.AlternatingRowsDefaultCellStyle);
            Appearance.HeaderPanel.ApplyTo(g.ColumnHeadersDefaultCellStyle);
            // Rows as high as their largest font: a row lower than its text shows the cells blank.
            int alto = new[] { g.DefaultCellStyle.Font, g.RowsDefaultCellStyle.Font, g.AlternatingRowsDefaultCellStyle.Font }
                .Where(f => f != null).Select(f => f.Height + 6).DefaultIfEmpty(0).Max();
            if (alto > g.RowTemplate.Height) g.RowTemplate.Height = alto;
            AppearanceObject focused = Appearance.FocusedRow.Options.UseBackColor ? Appearance.FocusedRow : Appearance.SelectedRow;
            if (focused.Options.UseBackColor) g.DefaultCellStyle.SelectionBackColor = focused.BackColor;
            if (focused.Options.UseForeColor) g.DefaultCellStyle.SelectionForeColor = focused.ForeColor;
            if (Appearance.FooterPanel.Options.UseFont) GridControl.Footer.Font = Appearance.FooterPanel.Font;
        }

        /// <summary>Shows the totals of the columns that have a SummaryItem in the footer line.</summary>
        protected override void OnRowsChanged()
        {
            // DevExpress draws each total in a footer cell under its column. Here all totals share
            // one label, each shown as caption, colon and value, separated by five spaces.
            Label footer = GridControl?.Footer;
            if (footer == null) return;
            List<GridColumn> summed = Columns.Where(c => c.SummaryItem.SummaryType != SummaryItemType.None).ToList();
            footer.Visible = OptionsView.ShowFooter && summed.Count > 0;
            if (!footer.Visible) return;
            footer.Text = string.Join("     ", summed.Select(c =>
            {
                var values = new List<object>();
                for (int r = 0; r < RowCount; r++) values.Add(GetRowCellValue(r, c.SummaryItem.FieldName.Length > 0 ? c.SummaryItem.FieldName : c.FieldName));
                return c.Caption + ": " + c.SummaryItem.GetDisplayText(values);
            }));
        }
    }
}

namespace DevExpress.XtraGrid.Views
{
    // The program only imports this namespace.
    internal static class NamespaceMarker { }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    // The program only imports this namespace.
    internal static class NamespaceMarker { }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    // The program only imports this namespace.
    internal static class NamespaceMarker { }
}
