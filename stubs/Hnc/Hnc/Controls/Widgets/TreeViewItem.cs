// Stand-in for the vendor framework's TreeViewItem: a caption with child items; once added to a TreeView or an item, it
// shows as the header of a WPF tree node that holds the children's nodes.
using System.Collections.Generic;

namespace Hnc.Controls.Widgets
{
    public class TreeViewItem : Widget
    {
        internal readonly List<TreeViewItem> Items = new List<TreeViewItem>();

        private System.Windows.Controls.TreeViewItem node;
        private bool isExpanded;
        private bool isSelected;
        internal System.Windows.Controls.TreeViewItem Node { get { return node ?? (node = new System.Windows.Controls.TreeViewItem { Header = this, IsExpanded = isExpanded, IsSelected = isSelected }); } }

        public TreeViewItem() { }
        public TreeViewItem(Hnc.Controls.Engine engine) : base(engine) { }

        public string Caption { get { return Content as string; } set { Content = value; } }
        public TreeViewItemStyle Style { get; set; }
        public Hnc.Controls.Image Image { get; set; }
        public Hnc.Controls.Image SelectedImage { get; set; }
        public bool IsExpanded { get { return node == null ? isExpanded : node.IsExpanded; } set { isExpanded = value; if (node != null) node.IsExpanded = value; } }

        internal TreeViewItem ParentItem { get; set; }

        public int ItemsCount { get { return Items.Count; } }

        public void AddItem(TreeViewItem item, bool select, bool expand, bool scroll)
        {
            item.ParentItem = this;
            Items.Add(item);
            item.RemoveNode();
            Node.Items.Add(item.Node);
        }

        /// <summary>The parent item, or null for a top-level item.</summary>
        public TreeViewItem GetParent() { return ParentItem; }

        /// <summary>The first child, or null.</summary>
        public TreeViewItem GetChildItem() { return Items.Count == 0 ? null : Items[0]; }
        public bool IsSelected { get { return node == null ? isSelected : node.IsSelected; } set { isSelected = value; if (node != null) node.IsSelected = value; } }
        // Takes the item's node out of the tree node or tree that shows it.
        internal void RemoveNode() { System.Windows.Controls.ItemsControl owner = node == null ? null : node.Parent as System.Windows.Controls.ItemsControl; if (owner != null) owner.Items.Remove(node); }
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
