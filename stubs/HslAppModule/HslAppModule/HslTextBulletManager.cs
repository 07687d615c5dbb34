// Stand-in for the native engine module's HslTextBulletManager (the built-in bullet thumbnails; none are loaded here).
namespace HslAppModule
{
    public class HslTextBulletManager
    {
        public int GetBulletThumbnailImageIndex(int bulletType, string bullet) { return -1; }
        public int GetBulletLanguageFontID(HslMarker marker, string bulletChar) { return 0; }
        // Symbol-font bullets sit at U+F000 plus the character code.
        public int GetSlideWingdingsBulletCodeToUnicode(string bulletChar) { return string.IsNullOrEmpty(bulletChar) ? 0 : 0xF000 + bulletChar[0]; }
    }
}
