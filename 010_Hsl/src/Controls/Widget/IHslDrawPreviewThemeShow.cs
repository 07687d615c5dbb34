namespace Hsl.Controls.Widget
{
    /// <summary> Draws the picture that HslPreviewThemeShow shows. </summary>
    public interface IHslDrawPreviewThemeShow
    {
        Hnc.Controls.Image GetImage(double width, double height);
    }
}
