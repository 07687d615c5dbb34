// Stand-in for the vendor framework's Label.
using System.Windows;

namespace Hnc.Controls.Widgets
{
    public class Label : Widget
    {
        public Label() { }
        public Label(Hnc.Controls.Engine engine) : base(engine) { }

        public string Caption { get { return Content as string; } set { Content = value; } }

        public TextAlignment TextAlign { get; set; }

        public Hnc.Controls.Image Image { get; set; }
    }
}
