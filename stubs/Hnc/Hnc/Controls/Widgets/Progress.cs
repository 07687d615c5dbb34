// Stand-in for the vendor framework's Progress (progress bar).
namespace Hnc.Controls.Widgets
{
    public class Progress : Widget
    {
        public Progress() { }
        public Progress(Hnc.Controls.Engine engine) : base(engine) { }

        public int Min { get; set; }
        public int Max { get; set; } = 100;
        public double Cur { get; set; }
    }
}
