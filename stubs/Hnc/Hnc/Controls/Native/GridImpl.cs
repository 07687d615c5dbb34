// Stand-in for the vendor framework's GridImpl: the WPF grid a Grid panel shows its widgets in.
namespace Hnc.Controls.Native
{
    public class GridImpl : System.Windows.Controls.Grid
    {
    }
}
