namespace Hsl.Controls.Widget
{
    /// <summary> Draws the album page that HslPreviewAlbum shows. </summary>
    public interface IHslPreviewAlbum
    {
        System.Windows.Media.Imaging.RenderTargetBitmap GetPageImage(string albumId, int pageIndex, double width, double height);
    }
}
