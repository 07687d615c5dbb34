namespace Hsl.AlbumMaker.Model
{
    /// <summary>
    /// A sticker placed on a page layout.
    /// </summary>
    public class StickerLayout
    {
        public string StickerId { get; set; }
        public LayoutInfo LayoutInfo { get; set; }
    }
}
