using System.Windows.Media.Imaging;

namespace Hsl.Controls.Widget
{
    /// <summary> A page shown as a thumbnail: its GUID, number, image and drawing state. </summary>
    public class HslThumbnailItemBase
    {
        public string PageGUID { get; set; }
        public int PageNumber { get; set; }
        public int TotalPageNumber { get; set; }
        public double PageAspectRatio { get; set; }
        public BitmapSource PageImageFront { get; set; }
        public double ViewZoom { get; set; }
        public double BaseSizeWidth { get; set; }
        public bool IsUseZoom { get; set; }
        public bool IsBaseWidth { get; set; }
        public bool IsDirty { get; set; }
        public bool IsMouseHover { get; set; }
        public bool IsAnimationEffect { get; set; }
    }
}
