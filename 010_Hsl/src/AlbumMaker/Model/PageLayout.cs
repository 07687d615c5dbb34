using System.Collections.Generic;

namespace Hsl.AlbumMaker.Model
{
    /// <summary>
    /// One page design: background, image slots and stickers.
    /// </summary>
    public class PageLayout
    {
        /// <summary> File name under the album maker folder. </summary>
        public string BackgroundImagePath { get; set; }
        public List<ImageLayout> ImageLayouts { get; set; }
        public List<StickerLayout> StickerLayouts { get; set; }

        public PageLayout()
        {
            ImageLayouts = new List<ImageLayout>();
            StickerLayouts = new List<StickerLayout>();
        }
    }
}
