// Stand-in for the vendor framework's Scroll (a scrolling panel).
namespace Hnc.Controls.Panels
{
    public class Scroll : Panel
    {
        public Scroll() { }
        public Scroll(Hnc.Controls.Engine engine) : base(engine) { }
        public event System.Windows.Controls.ScrollChangedEventHandler ScrollChanged;
        public double DefaultHeight { get { return Height; } set { Height = value; } }
    }
}
