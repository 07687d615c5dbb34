using System.Collections.Generic;

namespace Hsl.AlbumMaker.Model
{
    /// <summary>
    /// An album theme: the page size and the page layouts its pages take in turn.
    /// </summary>
    public class AlbumLayout
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string ThumbnailImagePath { get; set; }
        public double PageWidth { get; set; }
        public double PageHeight { get; set; }
        public List<PageLayout> PageLayouts { get; set; }

        public AlbumLayout()
        {
            PageLayouts = new List<PageLayout>();
        }
    }
}
