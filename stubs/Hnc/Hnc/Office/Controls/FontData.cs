// Stand-in for the vendor office framework's FontData (a font shown in a font list).
namespace Hnc.Office.Controls
{
    public class FontData : Hnc.Controls.Data
    {
        public FontData(string caption, Hnc.Controls.Image image, int fontType, string themeDesc, ushort languageIndex, bool isTheme = false, object tag = null) : base(caption, image, tag) { FontType = fontType; ThemeDesc = themeDesc; LanguageIndex = languageIndex; IsTheme = isTheme; }
        public int FontType { get; private set; }
        public string ThemeDesc { get; private set; }
        public ushort LanguageIndex { get; private set; }
        public bool IsTheme { get; private set; }
    }
}
