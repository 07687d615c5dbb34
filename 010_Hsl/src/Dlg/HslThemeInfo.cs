using HslAppModule;

namespace Hsl.Dlg
{
    /// <summary>
    /// A theme or design offered on the start screen, kept in its thumbnail's Tag; the new
    /// document is made from Path (or, for a blank document, from nothing).
    /// </summary>
    public class HslThemeInfo
    {
        public HslThemeInfo(ThemeType themeType, LauncherNewDocument.ThumbnailType thumbnailType, int index, string path, string imagePath, string title, string tooltip, bool isDefault)
        {
            ThemeType = themeType;
            ThumbnailType = thumbnailType;
            Index = index;
            Path = path;
            ImagePath = imagePath;
            Title = title;
            Tooltip = tooltip;
            IsDefault = isDefault;
        }

        public ThemeType ThemeType { get; private set; }
        public LauncherNewDocument.ThumbnailType ThumbnailType { get; private set; }
        public int Index { get; private set; }
        public string Path { get; set; }
        public string ImagePath { get; private set; }
        public string Title { get; private set; }
        public string Tooltip { get; private set; }
        public bool IsDefault { get; private set; }
    }
}
