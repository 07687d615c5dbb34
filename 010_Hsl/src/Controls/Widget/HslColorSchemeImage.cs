using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Hnc.Controls.Manager;
using Hnc.Controls.Widgets;

namespace Hsl.Controls.Widget
{
    /// <summary>
    /// Draws a theme colour scheme as a row of swatches (text/background 1-2, accents 1-6) for
    /// the scheme lists.
    /// </summary>
    public static class HslColorSchemeImage
    {
        private const int SwatchSize = 12;

        private static readonly ColorSchemeStyle[] Styles =
        {
            ColorSchemeStyle.Dark1, ColorSchemeStyle.Light1, ColorSchemeStyle.Dark2, ColorSchemeStyle.Light2,
            ColorSchemeStyle.Accent1, ColorSchemeStyle.Accent2, ColorSchemeStyle.Accent3,
            ColorSchemeStyle.Accent4, ColorSchemeStyle.Accent5, ColorSchemeStyle.Accent6,
        };

        public static BitmapSource GetBitmap(StringManager stringManager, ColorScheme colorScheme)
        {
            DrawingVisual visual = new DrawingVisual();
            using (DrawingContext dc = visual.RenderOpen())
            {
                for (int i = 0; i < Styles.Length; i++)
                {
                    Color color;
                    if (colorScheme == null || !colorScheme.Colors.TryGetValue(Styles[i], out color))
                        color = Colors.Transparent;
                    dc.DrawRectangle(new SolidColorBrush(color), new Pen(Brushes.Gray, 1), new Rect(i * SwatchSize, 0, SwatchSize, SwatchSize));
                }
            }
            RenderTargetBitmap bitmap = new RenderTargetBitmap(Styles.Length * SwatchSize, SwatchSize, 96, 96, PixelFormats.Pbgra32);
            bitmap.Render(visual);
            bitmap.Freeze();
            return bitmap;
        }
    }
}
