namespace Hsl.AlbumMaker.Model
{
    /// <summary>
    /// A placement on the page: position and size in page units, or in parts of the page size (0..1)
    /// when IsRelative; Angle in degrees, turned about the centre.
    /// </summary>
    public class LayoutInfo
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public double Angle { get; set; }
        public bool IsRelative { get; set; }
    }
}
