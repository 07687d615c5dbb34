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

        public Label GetAt(int index) { return index >= 0 && index < items.Count ? items[index] : null; }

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
    }
}
