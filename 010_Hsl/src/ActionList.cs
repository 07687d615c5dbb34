namespace Hsl
{
    /// <summary>
    /// Ids the toolbar updaters pass to the frame's action and layout checks.
    /// </summary>
    public static class ActionList
    {
        public const int SlideSizeWideScreen = 1;
        public const int SlideSize169 = 2;
        public const int ThemeEffectDlg = 3;
        public const int ViewPageSetDlg = 4;
        public const int ThemeBackStyleDlg = 5;
        public const int ThemeFontDlg = 6;
        public const int ThemeColorDlg = 7;
        public const int SlideSize43 = 8;
    }
}
