// Stand-in for DevExpress: DevExpress.XtraTab (a tab control and its pages, on TabControl/TabPage) and
// DevExpress.XtraTabbedMdi (the manager that presents the MDI children of a form as pages).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public class XtraTabPage : TabPage
    {
        public XtraTabPage() { }
        public XtraTabPage(string text) : base(text) { }
    }

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page)
        {
            PrevPage = prevPage;
            Page = page;
        }

        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }

    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private XtraTabPage previous;

        public XtraTabPage SelectedTabPage
        {
            get => SelectedTab as XtraTabPage;
            set => SelectedTab = value;
        }

        public event TabPageChangedEventHandler SelectedPageChanged;

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            XtraTabPage page = SelectedTabPage;
            if (page == previous) return;
            XtraTabPage prev = previous;
            previous = page;
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(prev, page));
        }

        void ISupportInitialize.BeginInit() { SuspendLayout(); }
        void ISupportInitialize.EndInit() { ResumeLayout(true); previous = SelectedTabPage; }
    }
}

namespace DevExpress.XtraTabbedMdi
{
    public class XtraMdiTabPage
    {
        internal XtraMdiTabPage(Form mdiChild) { MdiChild = mdiChild; }

        public Form MdiChild { get; }
        public string Text => MdiChild.Text;
    }

    /// <summary>Presents the MDI children of MdiParent as pages; selecting a page activates its child.</summary>
    public class XtraTabbedMdiManager : Component
    {
        public XtraTabbedMdiManager() { }
        public XtraTabbedMdiManager(IContainer container) { container?.Add(this); }

        public Form MdiParent { get; set; }

        /// <summary>One page per MDI child, in the order they were opened.</summary>
        public IList<XtraMdiTabPage> Pages
        {
            get
            {
                var pages = new List<XtraMdiTabPage>();
                if (MdiParent != null) foreach (Form child in MdiParent.MdiChildren) pages.Add(new XtraMdiTabPage(child));
                return pages.AsReadOnly();
            }
        }

        public XtraMdiTabPage SelectedPage
        {
            // Each read wraps the active child in a new XtraMdiTabPage, as Pages does for every
            // child, so a page never comes back as the same object. DevExpress differs here: its
            // pages stay in the manager's page collection.
            get => MdiParent?.ActiveMdiChild == null ? null : new XtraMdiTabPage(MdiParent.ActiveMdiChild);
            set => value?.MdiChild.Activate();
        }
    }
}
