// Stand-in for the vendor framework's ObjectTreeViewItem (a shape of the selection pane, its check box marking it hidden).
namespace Hnc.Controls.Widgets
{
    public class ObjectTreeViewItem : TreeViewItem
    {
        public ObjectTreeViewItem(Hnc.Controls.Engine engine) : base(engine) { }

        public bool Editable { get; set; }

        public void AddItem(ObjectTreeViewItem item)
        {
            AddItem(item, false, false, false);
        }
    }
}
