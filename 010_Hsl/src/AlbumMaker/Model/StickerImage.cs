namespace Hsl.AlbumMaker.Model
{
    /// <summary>
    /// A sticker picture that page layouts place on their pages.
    /// </summary>
    public class StickerImage
    {
        public string Id { get; set; }
        /// <summary> File name under the album maker folder. </summary>
        public string SourcePath { get; set; }
    }
}
