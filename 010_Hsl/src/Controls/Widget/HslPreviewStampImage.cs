using Hnc.Controls;
using Hnc.Controls.Widgets;

using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace Hsl.Controls.Widget
{
    /// <summary>
    /// Preview widget that the UX XML element of the same name creates (see Loader/HslPreviewStampImageLoader).
    /// </summary>
    public class HslPreviewStampImage : Hnc.Controls.Widgets.Widget
    {
        public HslPreviewStampImage(Engine engine)
            : base(engine)
        {
        }

        /// <summary> Whether the preview draws its border; set from the element's HasBorder attribute. </summary>
        public bool BorderVisibility { get; set; }
        /// <summary> Picture file the stamp preview shows. </summary>
        public string ImageFilePath { get { return imageFilePath; } set { imageFilePath = value; InvalidateVisual(); } }
        private string imageFilePath;
        protected override void OnRender(System.Windows.Media.DrawingContext drawingContext)
        {
        base.OnRender(drawingContext);
        if (!string.IsNullOrEmpty(imageFilePath) && System.IO.File.Exists(imageFilePath))
        drawingContext.DrawImage(new BitmapImage(new System.Uri(imageFilePath)), new Rect(0, 0, ActualWidth, ActualHeight));
        }
    }
}
