// Stand-in for the vendor framework's GridSplitter widget.
namespace Hnc.Controls.Widgets
{
    public class GridSplitter : Widget
    {
        public GridSplitter() { }
        public GridSplitter(Hnc.Controls.Engine engine) : base(engine) { }
    }
}
