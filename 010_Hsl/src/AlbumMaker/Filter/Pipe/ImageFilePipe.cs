using System;
using System.IO;
using System.Windows.Media.Imaging;

namespace Hsl.AlbumMaker.Filter.Pipe
{
    /// <summary>
    /// Reads a picture file into a bitmap for drawing.
    /// </summary>
    public static class ImageFilePipe
    {
        /// <summary> The decoded, frozen picture, or null when the file is missing or not a picture. </summary>
        public static BitmapSource Read(string path)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                return null;
            }
            try
            {
                BitmapImage bitmap = new BitmapImage();
                bitmap.BeginInit();
                // Read at once so the file is not held open.
                bitmap.CacheOption = BitmapCacheOption.OnLoad;
                bitmap.UriSource = new Uri(Path.GetFullPath(path));
                bitmap.EndInit();
                bitmap.Freeze();
                return bitmap;
            }
            catch (NotSupportedException)
            {
                return null;
            }
        }
    }
}
