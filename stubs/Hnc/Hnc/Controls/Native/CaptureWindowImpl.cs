// Stand-in for the vendor framework's CaptureWindowImpl: the screen capture taken over a frame window.
namespace Hnc.Controls.Native
{
    public static class CaptureWindowImpl
    {
        /// <summary>Takes the screen under the frame window as an image; null when there is no window.</summary>
        public static Hnc.Controls.Image GetImage(FrameWindowImpl window, Hnc.Controls.Engine engine)
        {
            if (window == null || window.ActualWidth < 1 || window.ActualHeight < 1)
                return null;
            System.Windows.Point topLeft = window.PointToScreen(new System.Windows.Point(0, 0));
            System.Windows.Point bottomRight = window.PointToScreen(new System.Windows.Point(window.ActualWidth, window.ActualHeight));
            using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap((int)(bottomRight.X - topLeft.X), (int)(bottomRight.Y - topLeft.Y)))
            {
                using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap))
                    graphics.CopyFromScreen((int)topLeft.X, (int)topLeft.Y, 0, 0, bitmap.Size);
                return Hnc.Controls.Image.CreateFromHBitmap(engine, bitmap.GetHbitmap());
            }
        }
    }
}
