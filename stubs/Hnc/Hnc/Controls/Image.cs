// Stand-in for the vendor framework's Image (an image made from a native bitmap handle).
using System;

namespace Hnc.Controls
{
    public class Image : IDisposable, HncParameterSetModule.IHncImage
    {
        public Image() { }
        public Image(Engine engine, string path) { Path = path; }
        public string Path { get; private set; }

        public static Image CreateFromHBitmap(Engine engine, IntPtr hBitmap)
        {
            return new Image { HBitmap = hBitmap };
        }

        public void Dispose() { }
        public IntPtr HBitmap { get; private set; }

        public static Image CreateFromTransparentHBitmap(Engine engine, IntPtr hBitmap)
        {
            return new Image { HBitmap = hBitmap };
        }
        // Writes the bitmap as a PNG file.
        public bool SavePng(string path) { if (HBitmap == IntPtr.Zero) return false; try { System.Windows.Media.Imaging.BitmapSource source = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(HBitmap, IntPtr.Zero, System.Windows.Int32Rect.Empty, System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions()); System.Windows.Media.Imaging.PngBitmapEncoder encoder = new System.Windows.Media.Imaging.PngBitmapEncoder(); encoder.Frames.Add(System.Windows.Media.Imaging.BitmapFrame.Create(source)); using (System.IO.FileStream stream = System.IO.File.Create(path)) encoder.Save(stream); return true; } catch (Exception) { return false; } }
        public Image(Engine engine, System.Windows.Media.Imaging.BitmapSource source) { Source = source; }
        // The picture drawn, made from the bitmap handle when there is one.
        public System.Windows.Media.Imaging.BitmapSource Source { get { if (source == null && HBitmap != IntPtr.Zero) source = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(HBitmap, IntPtr.Zero, System.Windows.Int32Rect.Empty, System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions()); return source; } private set { source = value; } }
        private System.Windows.Media.Imaging.BitmapSource source;
        public int RefCount { get; set; }
        public object Tag { get; set; }
        public double Width { get { return Source == null ? 0 : Source.Width; } }
        public double Height { get { return Source == null ? 0 : Source.Height; } }
        // Raised when the image's source is to be downloaded.
        public event System.Windows.RoutedEventHandler RequestSource;
        public static Image CreateNullImage(Engine engine, int width, int height) { return new Image(engine, System.Windows.Media.Imaging.BitmapSource.Create(Math.Max(1, width), Math.Max(1, height), 96, 96, System.Windows.Media.PixelFormats.Bgra32, null, new byte[Math.Max(1, width) * Math.Max(1, height) * 4], Math.Max(1, width) * 4)); }
        public bool IsValid { get; set; }
        public System.Windows.Threading.DispatcherOperation DispatcherOperation { get; set; }
        public static void ResetDispatcherOperation(Image image) { if (image == null || image.DispatcherOperation == null) return; image.DispatcherOperation.Abort(); image.DispatcherOperation = null; }
        public Image Clone() { return new Image { HBitmap = HBitmap, Path = Path, source = source, Tag = Tag, IsValid = IsValid }; }
        public static Image CreateFromHBitmap(Engine engine, IntPtr hBitmap, int width, int height) { return new Image { HBitmap = hBitmap }; }
        public static Image CreateFromHBitmap(Engine engine, IntPtr hBitmap, bool isTransparent) { return new Image { HBitmap = hBitmap }; }
        public Image(Engine engine, System.Windows.Media.ImageSource source) { Source = source as System.Windows.Media.Imaging.BitmapSource; }
    }
}
