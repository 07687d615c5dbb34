// Stand-in for the vendor framework's BulletUtil (images of bullet glyphs; the glyph renderer is absent, so the image is blank).
namespace Hnc.Office.Dlg
{
    public static class BulletUtil
    {
        public const double fontSize = 12;

        public static Hnc.Controls.Image GetBulletImage(Hnc.Controls.Engine engine, string bullet, System.Drawing.Font font)
        {
            return Hnc.Controls.Image.CreateNullImage(engine, 16, 16);
        }
    }
}
