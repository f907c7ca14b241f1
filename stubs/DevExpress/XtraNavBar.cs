// Stand-in for DevExpress: DevExpress.XtraNavBar (a navigation bar of groups of items, or of groups that hold
// controls) and DevExpress.XtraPivotGrid.PivotGridControl, which the program only tests for and casts to.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraNavBar
{
    public enum NavBarGroupStyle { Default, LargeIconsText, SmallIconsText, LargeIconsList, SmallIconsList, ControlContainer }

    /// <summary>The panel that holds the controls of a ControlContainer-style group.</summary>
    public class NavBarGroupControlContainer : Control
    {
        public NavBarGroupControlContainer() { SetStyle(ControlStyles.Selectable, false); }
    }

    /// <summary>
    /// Real items reach a group through its ItemLinks and raise LinkClicked; this stub has no
    /// links, and NavBarControl lists every item as a plain Label under all the groups, with no
    /// click.
    /// </summary>
    public class NavBarItem
    {
        private string caption = "";

        public string Caption { get => caption; set { caption = value ?? ""; Owner?.Rebuild(); } }
        public string Name { get; set; } = "";

        internal NavBarControl Owner { get; set; }
    }

    public class NavBarGroup
    {
        private string caption = "";

        public string Caption { get => caption; set { caption = value ?? ""; Owner?.Rebuild(); } }
        public string Name { get; set; } = "";
        public NavBarGroupStyle GroupStyle { get; set; }
        public NavBarGroupControlContainer ControlContainer { get; set; }

        internal NavBarControl Owner { get; set; }
    }

    public class NavBarGroupCollection : Collection<NavBarGroup>
    {
        private readonly NavBarControl owner;
        internal NavBarGroupCollection(NavBarControl owner) { this.owner = owner; }
        public void AddRange(NavBarGroup[] groups) { foreach (NavBarGroup g in groups) Add(g); }
        protected override void InsertItem(int index, NavBarGroup item) { item.Owner = owner; base.InsertItem(index, item); owner.Rebuild(); }
    }

    public class NavBarItemCollection : Collection<NavBarItem>
    {
        private readonly NavBarControl owner;
        internal NavBarItemCollection(NavBarControl owner) { this.owner = owner; }
        public void AddRange(NavBarItem[] items) { foreach (NavBarItem i in items) Add(i); }
        protected override void InsertItem(int index, NavBarItem item) { item.Owner = owner; base.InsertItem(index, item); owner.Rebuild(); }
    }

    /// <summary>Shows its groups one under the other: a caption bar, then the group's controls, then the items.</summary>
    public class NavBarControl : Control
    {
        public NavBarControl()
        {
            SetStyle(ControlStyles.Selectable, false);
            Groups = new NavBarGroupCollection(this);
            Items = new NavBarItemCollection(this);
        }

        public NavBarGroupCollection Groups { get; }
        public NavBarItemCollection Items { get; }

        internal void Rebuild()
        {
            SuspendLayout();
            foreach (Control c in Controls.Cast<Control>().Where(c => !(c is NavBarGroupControlContainer)).ToArray()) c.Dispose();
            Controls.Clear();
            foreach (NavBarItem item in Items.Reverse())
                Controls.Add(new Label { Text = item.Caption, Dock = DockStyle.Top, Padding = new Padding(12, 2, 0, 2), Height = Font.Height + 8 });
            foreach (NavBarGroup group in Groups.Reverse())
            {
                if (group.GroupStyle == NavBarGroupStyle.ControlContainer && group.ControlContainer != null)
                {
                    group.ControlContainer.Dock = DockStyle.Top;
                    Controls.Add(group.ControlContainer);
                }
                Controls.Add(new Label { Text = group.Caption, Dock = DockStyle.Top, BackColor = SystemColors.ActiveCaption, ForeColor = SystemColors.ActiveCaptionText, Height = Font.Height + 8 });
            }
            ResumeLayout(true);
        }
    }
}

namespace DevExpress.XtraPivotGrid
{
    /// <summary>A pivot grid; the program only tests controls for this type.</summary>
    public class PivotGridControl : Control
    {
    }
}
