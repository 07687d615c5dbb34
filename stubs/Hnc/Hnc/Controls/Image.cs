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
    }
}
