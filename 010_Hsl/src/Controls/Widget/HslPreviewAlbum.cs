using Hnc.Controls;
using Hnc.Controls.Widgets;

using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace Hsl.Controls.Widget
{
    /// <summary>
    /// Preview widget that the UX XML element of the same name creates (see Loader/HslPreviewAlbumLoader).
    /// </summary>
    public class HslPreviewAlbum : Hnc.Controls.Widgets.Widget
    {
        public HslPreviewAlbum(Engine engine)
            : base(engine)
        {
        }

        /// <summary> Whether the preview draws its border; set from the element's HasBorder attribute. </summary>
        public bool BorderVisibility { get; set; }
        /// <summary> Draws the album page; the preview asks it each time it repaints. </summary>
        public IHslPreviewAlbum DrawPreviewIntf { get; set; }
        public int PageIndex { get; set; }
        public string AlbumId { get; set; }
        protected override void OnRender(System.Windows.Media.DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);
            RenderTargetBitmap image = DrawPreviewIntf == null ? null : DrawPreviewIntf.GetPageImage(AlbumId, PageIndex, ActualWidth, ActualHeight);
            if (image != null)
                drawingContext.DrawImage(image, new Rect(0, 0, image.Width, image.Height));
        }
    }
}
