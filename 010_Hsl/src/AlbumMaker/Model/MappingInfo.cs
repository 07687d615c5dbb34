namespace Hsl.AlbumMaker.Model
{
    /// <summary>
    /// Puts one catalog image into one image slot of the page layout.
    /// </summary>
    public class MappingInfo
    {
        /// <summary> Index into the page layout's ImageLayouts. </summary>
        public int LayoutIndex { get; set; }
        public string ImageId { get; set; }
        /// <summary> The picture's own placement; null keeps the slot's. </summary>
        public ImageLayout ImageLayout { get; set; }
    }
}
