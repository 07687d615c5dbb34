// Stand-in for the vendor framework's TabItem (one page of a Tab).
namespace Hnc.Controls.Widgets
{
    public class TabItem : Label
    {
        public TabItem() { }
        public TabItem(Hnc.Controls.Engine engine) : base(engine) { }
    }
}
