namespace Hsl.Controls.Widget
{
    /// <summary> Draws the page that HslPreviewFontPage shows. </summary>
    public interface IHslDrawPreviewFontPage
    {
        Hnc.Controls.Image GetPageImage(double width, double height);
    }
}
