// Stand-in for the vendor framework's list view column header (a WPF column header that knows its column).
using System.Windows.Controls;

namespace Hnc.Controls.Widgets
{
    public class ListViewColumnHeader : GridViewColumnHeader
    {
        public new GridViewColumn Column { get; set; }
    }
}
