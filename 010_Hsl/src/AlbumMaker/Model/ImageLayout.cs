namespace Hsl.AlbumMaker.Model
{
    /// <summary>
    /// An image slot of a page layout: where the picture goes and the frame drawn around it (none when null).
    /// </summary>
    public class ImageLayout
    {
        public string FrameImageId { get; set; }
        public LayoutInfo LayoutInfo { get; set; }
    }
}
