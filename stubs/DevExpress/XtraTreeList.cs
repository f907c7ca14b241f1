// Stand-in for DevExpress: DevExpress.XtraTreeList, .Columns, .Nodes, .Design and the .ViewInfo namespace that the
// program only imports. The tree list shows the rows of DataSource as a tree (KeyFieldName/ParentFieldName) in a
// TreeView; a node's text is made of the values of the visible columns, and focusing a node moves the position
// of the data source's binding manager to its row.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.StandIn;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class TreeList : Control, ISupportInitialize
    {
        private object dataSource;
        private string keyFieldName = "ID", parentFieldName = "ParentID";
        private int initCount;

        public TreeList()
        {
            SetStyle(ControlStyles.Selectable, false);
            View = new TreeView { Dock = DockStyle.Fill, HideSelection = false, FullRowSelect = true };
            View.AfterSelect += (s, e) => OnFocusedNodeChanged();
            View.DoubleClick += (s, e) => OnDoubleClick(e);
            View.KeyDown += (s, e) => OnKeyDown(e);
            Controls.Add(View);
            Nodes = new TreeListNodes(this, View.Nodes);
            Columns = new TreeListColumnCollection(this);
        }

        internal TreeView View { get; }

        public TreeListNodes Nodes { get; }
        public TreeListColumnCollection Columns { get; }

        public object DataSource { get => dataSource; set { dataSource = value; RefreshDataSource(); } }
        public string KeyFieldName { get => keyFieldName; set { keyFieldName = value ?? ""; RefreshDataSource(); } }
        public string ParentFieldName { get => parentFieldName; set { parentFieldName = value ?? ""; RefreshDataSource(); } }
        public string PreviewFieldName { get; set; } = "";

        public TreeListNode FocusedNode
        {
            get => (View.SelectedNode?.Tag) as TreeListNode;
            set => View.SelectedNode = value?.TreeNode;
        }

        /// <summary>Makes a column for each field of the data source, but the key and parent fields.</summary>
        public void PopulateColumns()
        {
            Columns.Clear();
            if (dataSource == null) return;
            int i = 0;
            foreach (PropertyDescriptor pd in ListBindingHelper.GetListItemProperties(dataSource))
            {
                bool shown = pd.Name != KeyFieldName && pd.Name != ParentFieldName;
                Columns.Add(new TreeListColumn { FieldName = pd.Name, Caption = pd.DisplayName, Visible = shown, VisibleIndex = shown ? i++ : -1 });
            }
        }

        /// <summary>Builds the nodes again from the rows of the data source.</summary>
        public void RefreshDataSource()
        {
            if (initCount > 0) return;
            View.BeginUpdate();
            try
            {
                Nodes.Clear();
                if (dataSource == null) return;
                if (Columns.Count == 0) PopulateColumns();
                IList rows = ListSource.GetList(dataSource, null);
                var byKey = new Dictionary<string, TreeListNode>();
                var all = new List<TreeListNode>();
                for (int i = 0; i < rows.Count; i++)
                {
                    var node = new TreeListNode(this, rows[i], i);
                    all.Add(node);
                    string key = Convert.ToString(ListSource.GetField(rows[i], KeyFieldName));
                    if (key.Length > 0 && !byKey.ContainsKey(key)) byKey[key] = node;
                }
                foreach (TreeListNode node in all)
                {
                    string parent = Convert.ToString(ListSource.GetField(node.DataRow, ParentFieldName));
                    if (parent.Length > 0 && byKey.TryGetValue(parent, out TreeListNode p) && p != node) p.Nodes.Add(node);
                    else Nodes.Add(node);
                }
            }
            finally { View.EndUpdate(); }
        }

        /// <summary>
        /// The only thing a focus change does here is move the binding manager's position. No
        /// FocusedNodeChanged event is raised, whereas the DevExpress tree list raises one whenever
        /// the focused node changes.
        /// </summary>
        private void OnFocusedNodeChanged()
        {
            TreeListNode node = FocusedNode;
            if (node != null && dataSource != null && node.Id >= 0 && BindingContext != null
                && BindingContext[dataSource] is CurrencyManager cm && node.Id < cm.Count)
                cm.Position = node.Id;
        }

        internal string NodeText(TreeListNode node)
        {
            IEnumerable<TreeListColumn> shown = Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex);
            // A node's cells become one line of text, joined by separators, on a TreeView node.
            // DevExpress instead draws each visible column as a cell of its own.
            string text = string.Join("  |  ", shown.Select(c => node.GetDisplayText(c)));
            if (PreviewFieldName.Length > 0) text += "  " + Convert.ToString(ListSource.GetField(node.DataRow, PreviewFieldName));
            return text;
        }

        internal void OnColumnsChanged()
        {
            foreach (TreeListNode node in Nodes.AllNodes()) node.UpdateText();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            View.Focus();
        }

        void ISupportInitialize.BeginInit() { initCount++; }

        void ISupportInitialize.EndInit()
        {
            if (--initCount > 0) return;
            initCount = 0;
            if (dataSource != null) RefreshDataSource();
        }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumn
    {
        private string caption = "";

        public string Caption { get => caption; set { caption = value ?? ""; TreeList?.OnColumnsChanged(); } }
        public string FieldName { get; set; } = "";
        /// <summary>
        /// Setting Visible, VisibleIndex or FieldName refreshes nothing in this stub, and neither
        /// does removing a column. Node text changes only when a column is added, a caption is set,
        /// a node value is set or the data is rebuilt. DevExpress updates the view at once.
        /// </summary>
        public bool Visible { get; set; } = true;
        public int VisibleIndex { get; set; }

        internal TreeList TreeList { get; set; }
    }

    public class TreeListColumnCollection : System.Collections.ObjectModel.Collection<TreeListColumn>
    {
        private readonly TreeList treeList;

        internal TreeListColumnCollection(TreeList treeList) { this.treeList = treeList; }

        public TreeListColumn this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName);

        public void AddRange(TreeListColumn[] columns) { foreach (TreeListColumn c in columns) Add(c); }

        protected override void InsertItem(int index, TreeListColumn item)
        {
            item.TreeList = treeList;
            base.InsertItem(index, item);
            treeList.OnColumnsChanged();
        }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        private readonly TreeList treeList;
        private readonly Dictionary<int, object> values = new Dictionary<int, object>();

        internal TreeListNode(TreeList treeList, object dataRow, int id)
        {
            this.treeList = treeList;
            DataRow = dataRow;
            Id = id;
            TreeNode = new TreeNode { Tag = this };
            Nodes = new TreeListNodes(treeList, TreeNode.Nodes);
            UpdateText();
        }

        internal TreeNode TreeNode { get; }

        /// <summary>The row of the data source that the node shows, or null.</summary>
        internal object DataRow { get; }

        /// <summary>The index of the node's row in the data source.</summary>
        public int Id { get; }

        public TreeListNodes Nodes { get; }
        public bool HasChildren => Nodes.Count > 0;

        public object GetValue(int columnIndex)
        {
            if (values.TryGetValue(columnIndex, out object v)) return v;
            return columnIndex >= 0 && columnIndex < treeList.Columns.Count ? ListSource.GetField(DataRow, treeList.Columns[columnIndex].FieldName) : null;
        }

        public object GetValue(TreeListColumn column) => GetValue(treeList.Columns.IndexOf(column));

        public string GetDisplayText(int columnIndex) => Convert.ToString(GetValue(columnIndex));

        public string GetDisplayText(TreeListColumn column) => GetDisplayText(treeList.Columns.IndexOf(column));

        /// <summary>Sets the node's value in a column (and the row's field, for a bound node).</summary>
        public void SetValue(int columnIndex, object value)
        {
            if (DataRow != null && columnIndex >= 0 && columnIndex < treeList.Columns.Count)
                ListSource.SetField(DataRow, treeList.Columns[columnIndex].FieldName, value);
            else values[columnIndex] = value;
            UpdateText();
        }

        internal void UpdateText() { TreeNode.Text = treeList.NodeText(this); }
    }

    public class TreeListNodes : IEnumerable
    {
        private readonly TreeList treeList;
        private readonly TreeNodeCollection nodes;

        internal TreeListNodes(TreeList treeList, TreeNodeCollection nodes)
        {
            this.treeList = treeList;
            this.nodes = nodes;
        }

        public int Count => nodes.Count;
        public TreeListNode this[int index] => (TreeListNode)nodes[index].Tag;

        internal void Add(TreeListNode node) { nodes.Add(node.TreeNode); }
        internal void Clear() { nodes.Clear(); }

        internal IEnumerable<TreeListNode> AllNodes()
        {
            foreach (TreeNode n in nodes)
            {
                var node = (TreeListNode)n.Tag;
                yield return node;
                foreach (TreeListNode child in node.Nodes.AllNodes()) yield return child;
            }
        }

        public IEnumerator GetEnumerator()
        {
            foreach (TreeNode n in nodes) yield return n.Tag;
        }
    }
}

namespace DevExpress.XtraTreeList.Design
{
    /// <summary>The tree list's style scheme file, read when present.</summary>
    public class XAppearances : global::XAppearances
    {
        public XAppearances(string xmlFile) : base(xmlFile) { }
    }
}

namespace DevExpress.XtraTreeList.ViewInfo
{
    // The program only imports this namespace.
    internal static class NamespaceMarker { }
}
