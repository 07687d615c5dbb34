// Stand-in for the vendor framework's WindowListItem (one open window of the window list).
namespace Hnc.Controls.Widgets
{
    public class WindowListItem
    {
        public string Id { get; set; }
        public string Caption { get; set; }
    }
}
