namespace Hsl.AlbumMaker.Util
{
    /// <summary>
    /// Scales lengths from a page of one size to a target of another (x by the width ratio, y by the height ratio).
    /// </summary>
    public class MatrixConverter
    {
        private readonly double scaleX;
        private readonly double scaleY;

        public MatrixConverter(double sourceWidth, double sourceHeight, int targetWidth, int targetHeight)
        {
            scaleX = targetWidth / sourceWidth;
            scaleY = targetHeight / sourceHeight;
        }

        public double Width(double value)
        {
            return value * scaleX;
        }

        public double Height(double value)
        {
            return value * scaleY;
        }
    }
}
