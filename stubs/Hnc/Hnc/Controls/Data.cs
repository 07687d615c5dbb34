// Stand-in for the vendor framework's Data (a caption, image and tag shown by list widgets).
namespace Hnc.Controls
{
    public class Data
    {
        public Data(string caption, Image image, object tag)
        {
            Caption = caption;
            Image = image;
            Tag = tag;
        }

        public Data(string caption, Image image) : this(caption, image, null) { }

        public string Caption { get; set; }
        public Image Image { get; set; }
        public object Tag { get; set; }

        public override string ToString() { return Caption; }
        public Data(string caption) : this(caption, null, null) { }
        public bool IsEnabled { get; set; }
        public Hnc.Controls.Image LabelImage { get; set; }
        public int DataSourceIndex { get; set; }
        public System.Windows.Media.Brush CaptionColor { get; set; }
        public Data() { }
        public Data(string caption, HncParameterSetModule.IHncImage image) : this(caption, image as Image, null) { }
    }
}
