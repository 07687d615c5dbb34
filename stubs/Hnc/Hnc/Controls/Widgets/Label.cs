// Stand-in for the vendor framework's Label.
using System.Windows;

namespace Hnc.Controls.Widgets
{
    public class Label : Widget, ITextable
    {
        public Label() { }
        public Label(Hnc.Controls.Engine engine) : base(engine) { }

        public string Caption { get { return Content as string; } set { Content = value; } }

        public TextAlignment TextAlign { get; set; }

        public Hnc.Controls.Image Image { get; set; }
        public Label(Hnc.Controls.Engine engine, string caption) : base(engine) { Caption = caption; }
        public bool CaptionVisibility { get; set; } = true;
        public double DefaultWidth { get; set; }
        public bool Multiline { get; set; }
        public System.Windows.TextAlignment TextAlignment { get { return TextAlign; } set { TextAlign = value; } }
        public string Text { get { return Caption; } set { Caption = value; } }
    }
}
