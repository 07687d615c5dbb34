using System.Collections.Generic;

namespace Hsl.AlbumMaker.Model
{
    /// <summary>
    /// The pictures the albums use, by image id.
    /// </summary>
    public class Catalog
    {
        public Dictionary<string, Image> Images { get; set; }

        public Catalog()
        {
            Images = new Dictionary<string, Image>();
        }
    }
}
