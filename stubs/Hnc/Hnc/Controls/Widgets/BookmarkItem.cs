// Stand-in for the vendor framework's BookmarkItem (one web bookmark).
namespace Hnc.Controls.Widgets
{
    public class BookmarkItem
    {
        public BookmarkItem(string caption, string url) { Caption = caption; Url = url; }
        public string Caption { get; private set; }
        public string Url { get; private set; }
    }
}
