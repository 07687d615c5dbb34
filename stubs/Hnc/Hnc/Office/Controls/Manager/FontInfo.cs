// Stand-in for the vendor font list manager's FontInfo: a font kept in the recent-fonts list.
namespace Hnc.Office.Controls.Manager
{
    public class FontInfo
    {
        public FontInfo(string name, int fontType, ushort languageIndex) { Name = name; FontType = fontType; LanguageIndex = languageIndex; }

        public string Name { get; private set; }
        public int FontType { get; private set; }
        public ushort LanguageIndex { get; private set; }
    }
}
