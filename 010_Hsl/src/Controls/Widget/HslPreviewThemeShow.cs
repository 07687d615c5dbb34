using Hnc.Controls;
using Hnc.Controls.Widgets;

using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace Hsl.Controls.Widget
{
    /// <summary>
    /// Preview widget that the UX XML element of the same name creates (see Loader/HslPreviewThemeShowLoader).
    /// </summary>
    public class HslPreviewThemeShow : Hnc.Controls.Widgets.Widget
    {
        public HslPreviewThemeShow(Engine engine)
            : base(engine)
        {
        }

        /// <summary> Whether the preview draws its border; set from the element's HasBorder attribute. </summary>
        public bool BorderVisibility { get; set; }
        /// <summary> Draws the theme show picture; the preview asks it each time it repaints. </summary>
        public IHslDrawPreviewThemeShow DrawPreviewIntf { get; set; }
        protected override void OnRender(System.Windows.Media.DrawingContext drawingContext)
        {
        base.OnRender(drawingContext);
        Hnc.Controls.Image image = DrawPreviewIntf == null ? null : DrawPreviewIntf.GetImage(ActualWidth, ActualHeight);
        if (image != null && image.Source != null)
        drawingContext.DrawImage(image.Source, new Rect(0, 0, ActualWidth, ActualHeight));
        }
    }
}
