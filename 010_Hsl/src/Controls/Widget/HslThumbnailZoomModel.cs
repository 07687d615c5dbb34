using System.Windows;

namespace Hsl.Controls.Widget
{
    /// <summary> Zoom of a thumbnail view and the item size at zoom 1. </summary>
    public class HslThumbnailZoomModel
    {
        public HslThumbnailZoomModel()
        {
            Zoom = 1.0;
        }

        public double Zoom { get; set; }
        public Size BaseSize { get; set; }
    }
}
