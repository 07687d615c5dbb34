// Stand-in for the vendor framework's Tab; Commanding is raised when the selected tab changes.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Widgets
{
    public class Tab : Widget
    {
        private readonly List<Label> items = new List<Label>();
        private int selectedIndex;

        public Tab() { }
        public Tab(Hnc.Controls.Engine engine) : base(engine) { }

        public event EventHandler Commanding;

        public int Count { get { return items.Count; } }

        public void Add(Label item) { items.Add(item); }
        // A page of the tab (a layout's TabItem): it sits in the tab's logical tree, so Find reaches it.
        public void Add(TabItem page) { if (pages == null) Content = pages = new System.Windows.Controls.StackPanel(); pages.Children.Add(page); }
        private System.Windows.Controls.StackPanel pages;

        // The index-th page of the tab (its header and contents).
        public TabItem GetAt(int index) { List<Widget> pages = Children; return index >= 0 && index < pages.Count ? pages[index] as TabItem : null; }

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                selectedIndex = value;
                if (Commanding != null)
                    Commanding(this, EventArgs.Empty);
                if (BindCommanding != null)
                    BindCommanding(this, EventArgs.Empty);
            }
        }
        // Raised when the selected tab changes (the tab's binding of its pages).
        public event EventHandler BindCommanding;
        public Hnc.Controls.Widgets.TabItem SelectedTabItem { get; set; }
        public System.Collections.Generic.List<Widget> Children { get { return pages == null ? new System.Collections.Generic.List<Widget>() : System.Linq.Enumerable.ToList(System.Linq.Enumerable.OfType<Widget>(pages.Children)); } }
        public void Select(int index) { SelectedIndex = index; }
    }
}
