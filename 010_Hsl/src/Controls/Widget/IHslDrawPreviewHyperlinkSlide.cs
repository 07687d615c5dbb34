namespace Hsl.Controls.Widget
{
    /// <summary> Draws the slide that HslPreviewHyperlinkSlide shows. </summary>
    public interface IHslDrawPreviewHyperlinkSlide
    {
        double GetPageRatio();
        Hnc.Controls.Image GetPageImage(int pageIndex, double width, double height);
    }
}
