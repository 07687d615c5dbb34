// Stand-in for the vendor framework's Bookmark (the tree of the web browser's bookmarks).
using System;
namespace Hnc.Controls.Widgets
{
    public class Bookmark : Widget
    {
        public Bookmark() { }
        public Bookmark(Hnc.Controls.Engine engine) : base(engine) { }
        public event EventHandler Commanding;
        private object selectedItem;
        // The item the user chose; setting it raises Commanding.
        public object SelectedItem { get { return selectedItem; } set { selectedItem = value; if (Commanding != null) Commanding(this, EventArgs.Empty); } }
    }
}
