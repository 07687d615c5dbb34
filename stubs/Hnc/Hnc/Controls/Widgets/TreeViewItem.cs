// Stand-in for the vendor framework's TreeViewItem: a caption with child items.
using System.Collections.Generic;

namespace Hnc.Controls.Widgets
{
    public class TreeViewItem : Widget
    {
        internal readonly List<TreeViewItem> Items = new List<TreeViewItem>();

        public TreeViewItem() { }
        public TreeViewItem(Hnc.Controls.Engine engine) : base(engine) { }

        public string Caption { get { return Content as string; } set { Content = value; } }
        public TreeViewItemStyle Style { get; set; }
        public Hnc.Controls.Image Image { get; set; }
        public Hnc.Controls.Image SelectedImage { get; set; }
        public bool IsExpanded { get; set; }

        internal TreeViewItem ParentItem { get; set; }

        public int ItemsCount { get { return Items.Count; } }

        public void AddItem(TreeViewItem item, bool select, bool expand, bool scroll)
        {
            item.ParentItem = this;
            Items.Add(item);
        }

        /// <summary>The parent item, or null for a top-level item.</summary>
        public TreeViewItem GetParent() { return ParentItem; }

        /// <summary>The first child, or null.</summary>
        public TreeViewItem GetChildItem() { return Items.Count == 0 ? null : Items[0]; }
        public bool IsSelected { get; set; }
        public int GetItemIndex(TreeViewItem item) { return Items.IndexOf(item); }
        public TreeViewItem GetAt(int index) { return index >= 0 && index < Items.Count ? Items[index] : null; }
        public bool IsEventLock { get; set; }
        public string HintText { get; set; }
        public bool? IsChecked { get; set; }
        public List<TreeViewItem> Children { get { return Items; } }
        public TreeViewItem GetChildItem(string caption) { return Items.Find(item => item.Caption == caption); }
        public bool IsEditorShown { get; private set; }
        public void ShowEditor() { IsEditorShown = true; }
    }
}
