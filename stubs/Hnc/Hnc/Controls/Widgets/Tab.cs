// Stand-in for the vendor framework's Tab: a row with a header per page (each added item, shown bold when selected);
// clicking a header selects it and raises Commanding.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Widgets
{
    public class Tab : Widget
    {
        private readonly System.Windows.Controls.StackPanel pages = new System.Windows.Controls.StackPanel { Orientation = System.Windows.Controls.Orientation.Horizontal };
        private int selectedIndex;

        public Tab() : this(null) { }
        public Tab(Hnc.Controls.Engine engine) : base(engine) { Content = pages; }

        public event EventHandler Commanding;

        public int Count { get { return pages.Children.Count; } }

        // A page of the tab (a layout's TabItem): it sits in the tab's logical tree, so Find reaches it.
        public void Add(Label item)
        {
            pages.Children.Add(item);
            item.Margin = new System.Windows.Thickness(4, 2, 4, 2);
            item.MouseLeftButtonUp += (sender, e) => SelectedIndex = pages.Children.IndexOf(item);
            ShowSelection();
        }
        public void Add(TabItem page) { Add((Label)page); }

        // The index-th page of the tab (its header and contents).
        public TabItem GetAt(int index) { return index >= 0 && index < Count ? pages.Children[index] as TabItem : null; }

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                selectedIndex = value;
                ShowSelection();
                if (Commanding != null)
                    Commanding(this, EventArgs.Empty);
                if (BindCommanding != null)
                    BindCommanding(this, EventArgs.Empty);
            }
        }

        private void ShowSelection()
        {
            for (int i = 0; i < Count; i++)
                ((System.Windows.Controls.Control)pages.Children[i]).FontWeight = i == selectedIndex ? System.Windows.FontWeights.Bold : System.Windows.FontWeights.Normal;
        }
        // Raised when the selected tab changes (the tab's binding of its pages).
        public event EventHandler BindCommanding;
        public Hnc.Controls.Widgets.TabItem SelectedTabItem { get; set; }
        public System.Collections.Generic.List<Widget> Children { get { return System.Linq.Enumerable.ToList(System.Linq.Enumerable.OfType<Widget>(pages.Children)); } }
        public void Select(int index) { SelectedIndex = index; }
    }
}
