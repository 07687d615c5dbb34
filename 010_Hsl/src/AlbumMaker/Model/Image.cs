using System.Collections.Generic;

namespace Hsl.AlbumMaker.Model
{
    /// <summary>
    /// A catalog picture: the file the user chose and the file the album reads (the same file, no copy is made).
    /// </summary>
    public class Image
    {
        public string Id { get; set; }
        public string SourcePath { get; set; }
        public string CopyPath { get; set; }
        public List<string> Tags { get; set; }

        public Image()
        {
            Tags = new List<string>();
        }
    }
}
