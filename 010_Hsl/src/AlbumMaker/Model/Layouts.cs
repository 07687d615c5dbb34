using System.Collections.Generic;

namespace Hsl.AlbumMaker.Model
{
    /// <summary>
    /// The album layout definitions: frames, stickers and album layouts, each by id.
    /// </summary>
    public class Layouts
    {
        public Dictionary<string, FrameImage> FrameImages { get; set; }
        public Dictionary<string, StickerImage> StickerImages { get; set; }
        public Dictionary<string, AlbumLayout> AlbumLayouts { get; set; }

        public Layouts()
        {
            FrameImages = new Dictionary<string, FrameImage>();
            StickerImages = new Dictionary<string, StickerImage>();
            AlbumLayouts = new Dictionary<string, AlbumLayout>();
        }
    }
}
