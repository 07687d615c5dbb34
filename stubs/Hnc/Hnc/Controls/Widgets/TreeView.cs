// Stand-in for the vendor framework's TreeView: top-level items with children, shown in a WPF tree; choosing an item
// sets SelectedItem and raises Commanding.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Widgets
{
    public class TreeView : Widget
    {
        private readonly List<TreeViewItem> items = new List<TreeViewItem>();
        private TreeViewItem selectedItem;

        private readonly System.Windows.Controls.TreeView tree = new System.Windows.Controls.TreeView();

        public TreeView() : this(null) { }
        public TreeView(Hnc.Controls.Engine engine) : base(engine)
        {
            Content = tree;
            tree.SelectedItemChanged += (sender, e) =>
            {
                e.Handled = true;
                System.Windows.Controls.TreeViewItem node = e.NewValue as System.Windows.Controls.TreeViewItem;
                if (node != null && node.Header != selectedItem)
                    SelectedItem = node.Header as TreeViewItem;
            };
        }

        /// <summary>Raised when the selection changes.</summary>
        public event EventHandler Commanding;

        public TreeViewItem SelectedItem
        {
            get { return selectedItem; }
            set
            {
                selectedItem = value;
                if (value != null)
                    value.IsSelected = true;
                if (Commanding != null && !IsEventLock)
                    Commanding(this, EventArgs.Empty);
            }
        }

        public void AddItem(TreeViewItem item)
        {
            item.ParentItem = null;
            items.Add(item);
            item.RemoveNode();
            tree.Items.Add(item.Node);
        }
        // A top-level item a layout lists: its node sits in the tree's logical tree, so Find reaches it.
        public void Add(TreeViewItem item) { AddItem(item); }

        public TreeViewItem GetRootItem() { return items.Count == 0 ? null : items[0]; }

        /// <summary>The position of a top-level item; -1 for any other item.</summary>
        public int GetItemIndex(TreeViewItem item) { return item == null ? -1 : items.IndexOf(item); }

        /// <summary>0 for a top-level item, one more per parent.</summary>
        public int GetItemLevel(TreeViewItem item)
        {
            int level = 0;
            for (TreeViewItem parent = item == null ? null : item.ParentItem; parent != null; parent = parent.ParentItem)
                level++;
            return level;
        }

        public TreeViewItem GetPrevSiblingItem(TreeViewItem item) { return Sibling(item, -1); }

        public TreeViewItem GetNextSiblingItem(TreeViewItem item) { return Sibling(item, 1); }

        public void MovePrevious(TreeViewItem item) { Move(item, -1); }

        public void MoveNext(TreeViewItem item) { Move(item, 1); }

        public void RemoveItem(TreeViewItem item, bool dispose)
        {
            Siblings(item).Remove(item);
            item.RemoveNode();
            if (selectedItem == item)
                selectedItem = null;
        }

        public void RemoveAllItem()
        {
            items.Clear();
            tree.Items.Clear();
            selectedItem = null;
        }

        public void ExpandAll(bool expand)
        {
            foreach (TreeViewItem item in items)
                item.IsExpanded = expand;
        }

        public void ScrollToSelectedItem()
        {
            if (selectedItem != null)
                selectedItem.BringIntoView();
        }

        private List<TreeViewItem> Siblings(TreeViewItem item)
        {
            return item == null || item.ParentItem == null ? items : item.ParentItem.Items;
        }

        private TreeViewItem Sibling(TreeViewItem item, int offset)
        {
            List<TreeViewItem> siblings = Siblings(item);
            int index = siblings.IndexOf(item);
            if (index < 0 || index + offset < 0 || siblings.Count <= index + offset)
                return null;
            return siblings[index + offset];
        }

        private void Move(TreeViewItem item, int offset)
        {
            TreeViewItem other = Sibling(item, offset);
            if (other == null)
                return;
            List<TreeViewItem> siblings = Siblings(item);
            int index = siblings.IndexOf(item);
            siblings[index] = other;
            siblings[index + offset] = item;
            System.Windows.Controls.ItemsControl owner = (System.Windows.Controls.ItemsControl)item.Node.Parent;
            owner.Items.Remove(item.Node);
            owner.Items.Insert(index + offset, item.Node);
        }
        public bool IsEventLock { get; set; }
        public List<TreeViewItem> Children { get { return items; } }
        public void RemoveAllData() { items.Clear(); tree.Items.Clear(); }
        public new TreeViewItemStyle Style { get; set; }
    }
}
