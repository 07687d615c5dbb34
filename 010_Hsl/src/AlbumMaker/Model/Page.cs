using System.Collections.Generic;

namespace Hsl.AlbumMaker.Model
{
    /// <summary>
    /// One album page: the page layout it uses and the pictures placed in that layout's image slots.
    /// </summary>
    public class Page
    {
        public string AlbumLayoutId { get; set; }
        /// <summary> Index into the album layout's PageLayouts. </summary>
        public int PageLayoutIndex { get; set; }
        /// <summary> The page's own background (a file under the album maker folder); empty takes the page layout's. </summary>
        public string BackgroundImagePath { get; set; }
        public List<MappingInfo> MappingInfos { get; set; }

        public Page()
        {
            MappingInfos = new List<MappingInfo>();
        }
    }
}
