namespace Hsl.AlbumMaker.Model
{
    /// <summary>
    /// A frame picture; the framed picture is drawn inside it, inset by the margins (page units).
    /// </summary>
    public class FrameImage
    {
        public string Id { get; set; }
        /// <summary> File name under the album maker folder. </summary>
        public string SourcePath { get; set; }
        public double LeftMargin { get; set; }
        public double TopMargin { get; set; }
        public double RightMargin { get; set; }
        public double BottomMargin { get; set; }
    }
}
