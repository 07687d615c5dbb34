// Stand-in for the vendor framework's PixelsUtil (crops bitmaps into pixel blocks and back).
namespace Hnc.Controls
{
    public static class PixelsUtil
    {
        public static Hnc.Base.Type.Pixels BitmapSourceToPixels(System.Windows.Media.ImageSource source, System.Windows.Int32Rect rect)
        {
            System.Windows.Media.Imaging.BitmapSource bitmap = source as System.Windows.Media.Imaging.BitmapSource;
            if (bitmap == null || rect.Width <= 0 || rect.Height <= 0)
                return null;
            System.Windows.Media.Imaging.FormatConvertedBitmap bgra = new System.Windows.Media.Imaging.FormatConvertedBitmap(bitmap, System.Windows.Media.PixelFormats.Bgra32, null, 0);
            byte[] data = new byte[rect.Width * rect.Height * 4];
            bgra.CopyPixels(rect, data, rect.Width * 4, 0);
            return new Hnc.Base.Type.Pixels(rect.Width, rect.Height, data);
        }
        public static System.Windows.Media.Imaging.BitmapSource PixelsToBitmapSource(Hnc.Base.Type.Pixels pixels)
        {
            if (pixels == null)
                return null;
            return System.Windows.Media.Imaging.BitmapSource.Create(pixels.Width, pixels.Height, 96, 96, System.Windows.Media.PixelFormats.Bgra32, null, pixels.Data, pixels.Width * 4);
        }
    }
}
