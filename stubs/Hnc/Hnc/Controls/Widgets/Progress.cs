// Stand-in for the vendor framework's Progress: a WPF progress bar showing Cur between Min and Max.
namespace Hnc.Controls.Widgets
{
    public class Progress : Widget
    {
        private readonly System.Windows.Controls.ProgressBar bar = new System.Windows.Controls.ProgressBar { Minimum = 0, Maximum = 100, MinHeight = 16 };

        public Progress() : this(null) { }
        public Progress(Hnc.Controls.Engine engine) : base(engine) { Content = bar; }

        public int Min { get { return (int)bar.Minimum; } set { bar.Minimum = value; } }
        public int Max { get { return (int)bar.Maximum; } set { bar.Maximum = value; } }
        public double Cur { get { return bar.Value; } set { bar.Value = value; } }
    }
}
