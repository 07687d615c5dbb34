namespace Hsl.Controls.Widget
{
    /// <summary> Draws the page that HslPreviewHeaderFooter shows. </summary>
    public interface IHslDrawPreviewHeaderFooter
    {
        Hnc.Controls.Image GetPageImage(int activeIndex, double width, double height, bool isHeader, bool isFooter, bool isSlideNum, bool isDateTime);
    }
}
