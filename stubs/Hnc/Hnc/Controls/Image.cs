// Stand-in for the vendor framework's Image (an image made from a native bitmap handle).
using System;

namespace Hnc.Controls
{
    public class Image : IDisposable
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
        public System.Windows.Media.ImageSource Source { get { if (source == null && HBitmap != IntPtr.Zero) source = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(HBitmap, IntPtr.Zero, System.Windows.Int32Rect.Empty, System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions()); return source; } private set { source = value; } }
        private System.Windows.Media.ImageSource source;
        public int RefCount { get; set; }
    }
}
