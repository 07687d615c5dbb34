// Stand-in for the vendor framework's ObjectTreeView (the selection pane's tree of shapes, with several selected items).
using System.Collections.Generic;

namespace Hnc.Controls.Widgets
{
    public class ObjectTreeView : TreeView
    {
        public ObjectTreeView(Hnc.Controls.Engine engine) : base(engine) { }

        public List<ObjectTreeViewItem> SelectedItems { get; set; }
        public bool IsChecked { get; set; }
        public TreeViewItem GetNextItem(TreeViewItem item) { if (item.Children.Count > 0) return item.Children[0]; while (item != null) { List<TreeViewItem> siblings = item.GetParent() == null ? Children : item.GetParent().Children; int index = siblings.IndexOf(item); if (index >= 0 && index + 1 < siblings.Count) return siblings[index + 1]; item = item.GetParent(); } return null; }
    }
}
