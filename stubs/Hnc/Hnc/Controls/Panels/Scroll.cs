// Stand-in for the vendor framework's Scroll (a scrolling panel): its children scroll in a WPF scroll viewer, whose
// ScrollChanged it raises.
namespace Hnc.Controls.Panels
{
    public class Scroll : Panel
    {
        public Scroll() { ShowInViewer(); }
        public Scroll(Hnc.Controls.Engine engine) : base(engine) { ShowInViewer(); }
        public event System.Windows.Controls.ScrollChangedEventHandler ScrollChanged;
        public double DefaultHeight { get { return Height; } set { Height = value; } }

        private void ShowInViewer()
        {
            System.Windows.Controls.ScrollViewer viewer = new System.Windows.Controls.ScrollViewer { HorizontalScrollBarVisibility = System.Windows.Controls.ScrollBarVisibility.Auto, VerticalScrollBarVisibility = System.Windows.Controls.ScrollBarVisibility.Auto };
            viewer.ScrollChanged += (sender, e) => { if (ScrollChanged != null) ScrollChanged(sender, e); };
            Content = null;
            viewer.Content = Host;
            Content = viewer;
        }
    }
}
