using Hnc.Controls;
using Hnc.Controls.Widgets;

using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace Hsl.Controls.Widget
{
    /// <summary>
    /// Preview widget that the UX XML element of the same name creates (see Loader/HslPreviewHyperlinkSlideLoader).
    /// </summary>
    public class HslPreviewHyperlinkSlide : Hnc.Controls.Widgets.Widget
    {
        public HslPreviewHyperlinkSlide(Engine engine)
            : base(engine)
        {
        }

        /// <summary> Whether the preview draws its border; set from the element's HasBorder attribute. </summary>
        public bool BorderVisibility { get; set; }
        /// <summary> Draws the slide; the preview asks it for the picture each time it repaints. </summary>
        public IHslDrawPreviewHyperlinkSlide DrawPreviewIntf { get; set; }
        /// <summary> Slide shown; -1 shows none. </summary>
        public int PageIndex { get; set; }
        protected override void OnRender(System.Windows.Media.DrawingContext drawingContext)
        {
        base.OnRender(drawingContext);
        if (DrawPreviewIntf == null || PageIndex < 0)
        return;
        // The slide keeps its proportions, fitted to the preview's width.
        double ratio = DrawPreviewIntf.GetPageRatio();
        double height = ratio > 0 ? ActualWidth * ratio : ActualHeight;
        Hnc.Controls.Image image = DrawPreviewIntf.GetPageImage(PageIndex, ActualWidth, height);
        if (image != null && image.Source != null)
        drawingContext.DrawImage(image.Source, new Rect(0, 0, ActualWidth, height));
        }
    }
}
