// Stand-in for the vendor framework's Separator widget (a line between items).
namespace Hnc.Controls.Widgets
{
    public class Separator : Widget
    {
        public Separator() { }
        public Separator(Hnc.Controls.Engine engine) : base(engine) { }
        public string Caption { get; set; }
    }
}
