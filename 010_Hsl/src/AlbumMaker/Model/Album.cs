using System.Collections.Generic;

namespace Hsl.AlbumMaker.Model
{
    /// <summary>
    /// A photo album: its pages, each laid out by one page layout of an album layout.
    /// </summary>
    public class Album
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public List<Page> Pages { get; set; }

        public Album()
        {
            Description = string.Empty;
            Pages = new List<Page>();
        }
    }
}
