// Stand-in for DevExpress: DevExpress.XtraGrid (the grid control, its level tree and summary items) and the
// DevExpress.XtraGrid.Design.XAppearances style file reader. The grid shows the rows of DataSource/DataMember in a
// DataGridView; its MainView (a GridView) says which columns, how they look, and which row is focused.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public class GridControl : Control, ISupportInitialize
    {
        /// <summary>The row handle of "no row".</summary>
        public const int InvalidRowHandle = int.MinValue;

        private object dataSource;
        private string dataMember = "";
        private BaseView mainView;
        private int initCount;

        public GridControl()
        {
            SetStyle(ControlStyles.Selectable, false);
            Grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AutoGenerateColumns = false,
                RowHeadersWidth = 24,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                MultiSelect = false,
                BackgroundColor = SystemColors.Window,
            };
            Grid.DoubleClick += (s, e) => OnDoubleClick(e);
            Grid.Click += (s, e) => OnClick(e);
            Grid.KeyDown += (s, e) => OnKeyDown(e);
            Grid.KeyPress += (s, e) => OnKeyPress(e);
            Grid.KeyUp += (s, e) => OnKeyUp(e);
            Footer = new Label { Dock = DockStyle.Bottom, AutoSize = false, Height = 20, Visible = false, TextAlign = ContentAlignment.MiddleRight, BorderStyle = BorderStyle.FixedSingle };
            Controls.Add(Grid);
            Controls.Add(Footer);
            LevelTree = new GridLevelNode(this);
        }

        /// <summary>The DataGridView that shows the rows.</summary>
        internal DataGridView Grid { get; }

        /// <summary>The footer line with the column totals.</summary>
        internal Label Footer { get; }

        internal bool Initializing => initCount > 0;

        public object DataSource
        {
            get => dataSource;
            set { dataSource = value; mainView?.OnDataSourceChanged(); }
        }

        public string DataMember
        {
            get => dataMember;
            set { dataMember = value ?? ""; mainView?.OnDataSourceChanged(); }
        }

        /// <summary>
        /// The DataMember that names a list of DataSource; one that names none of it (a table's name given with the
        /// table itself, or with a data set that lacks it, as DataSource) is passed over, and the grid shows DataSource.
        /// </summary>
        internal string BoundMember => dataMember.Length == 0 || dataSource == null
            || ListBindingHelper.GetListItemProperties(dataSource).Find(dataMember.Split('.')[0], false) == null ? "" : dataMember;

        public BaseView MainView
        {
            get => mainView;
            set
            {
                if (mainView == value) return;
                BaseView old = mainView;
                mainView = value;
                if (old != null && old.GridControl == this) old.GridControl = null;
                if (value != null)
                {
                    if (!ViewCollection.Contains(value)) ViewCollection.Add(value);
                    value.GridControl = this;
                    value.OnDataSourceChanged();
                }
            }
        }

        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();
        public GridLevelNode LevelTree { get; }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();

        /// <summary>Reads the rows again and redraws.</summary>
        public override void Refresh()
        {
            mainView?.RefreshData();
            base.Refresh();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Grid.Focus();
        }

        void ISupportInitialize.BeginInit() { initCount++; }

        void ISupportInitialize.EndInit()
        {
            if (--initCount > 0) return;
            initCount = 0;
            mainView?.OnDataSourceChanged();
        }
    }

    /// <summary>The views a grid holds.</summary>
    public class ViewRepositoryCollection : Collection<BaseView>
    {
        public void AddRange(BaseView[] views) { foreach (BaseView v in views) Add(v); }
    }

    public class GridLevelNode
    {
        private readonly GridControl grid;

        internal GridLevelNode(GridControl grid) { this.grid = grid; }

        /// <summary>The view that shows the rows of this level (the grid's MainView for the root).</summary>
        public BaseView LevelTemplate => grid.MainView;
    }

    public class GridSummaryItem
    {
        public GridSummaryItem() { }

        public GridSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat)
        {
            SummaryType = summaryType;
            FieldName = fieldName ?? "";
            DisplayFormat = displayFormat ?? "";
        }

        public SummaryItemType SummaryType { get; set; } = SummaryItemType.None;
        public string FieldName { get; set; } = "";
        public string DisplayFormat { get; set; } = "";

        /// <summary>The summary of a column's values, as text.</summary>
        public string GetDisplayText(System.Collections.Generic.IList<object> values)
        {
            decimal sum = 0, min = decimal.MaxValue, max = decimal.MinValue;
            int count = 0;
            foreach (object v in values)
            {
                if (v == null || v is DBNull) continue;
                count++;
                if (SummaryType == SummaryItemType.Count) continue;
                decimal d;
                try { d = Convert.ToDecimal(v); }
                catch (Exception) { continue; }
                sum += d;
                min = Math.Min(min, d);
                max = Math.Max(max, d);
            }
            object result;
            switch (SummaryType)
            {
                case SummaryItemType.Sum: result = sum; break;
                case SummaryItemType.Count: result = count; break;
                case SummaryItemType.Average: result = count > 0 ? sum / count : 0m; break;
                case SummaryItemType.Min: result = count > 0 ? min : 0m; break;
                case SummaryItemType.Max: result = count > 0 ? max : 0m; break;
                default: return "";
            }
            return DisplayFormat.Contains("{") ? string.Format(DisplayFormat, result) : Convert.ToString(result);
        }
    }

    /// <summary>A summary shown in the footer under its column.</summary>
    public class GridColumnSummaryItem : GridSummaryItem
    {
    }

    /// <summary>A summary shown for each group of rows.</summary>
    public class GridGroupSummaryItem : GridSummaryItem
    {
        public GridGroupSummaryItem() { }

        public GridGroupSummaryItem(SummaryItemType summaryType, string fieldName, GridColumn showInGroupColumnFooter, string displayFormat)
            : base(summaryType, fieldName, displayFormat)
        {
            ShowInGroupColumnFooter = showInGroupColumnFooter;
        }

        public GridColumn ShowInGroupColumnFooter { get; set; }
    }
}

namespace DevExpress.XtraGrid.Design
{
    /// <summary>The grid's style scheme file (an xml file of named appearance sets), read when present.</summary>
    public class XAppearances : global::XAppearances
    {
        public XAppearances(string xmlFile) : base(xmlFile) { }
    }
}
