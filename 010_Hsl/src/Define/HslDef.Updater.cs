namespace Hsl.Define
{
    /// <summary>
    /// Enums the toolbar updaters compare with the native engine's ints.
    /// </summary>
    public static partial class HslDef
    {
        public enum ThemeType
        {
            None,
            DefaultTheme,
            UserTheme,
            CurrentTheme,
            InstanceTheme,
            LauncherDocument,
            HWP,
        }

        public enum TextVerticalType
        {
            TextVerticalType_Invalid = -1,
            TextVerticalType_Horiz,
            TextVerticalType_Vert,
            TextVerticalType_Vert270,
            TextVerticalType_WordArtVert,
            TextVerticalType_EaVert,
            TextVerticalType_MongolianVert,
            TextVerticalType_WordArtVertRtl,
        }

        public enum HslSplitScreenType
        {
            eScreenTypeSplitNone,
            eScreenTypeSplitHoriz,
            eScreenTypeSplitVert,
            eScreenTypeSplitAll,
        }

        public enum HslSlideShowCursorType
        {
            CursorRedArrow,
            CursorTripleChevronsArrow,
            CursorAimingPoint,
            CursorPenPointer,
            CursorLaserRed,
            CursorLaserGreen,
            CursorLaserBlue,
            CursorLaserYellow,
        }

        public enum SourceFolderType
        {
            BaseFolder,
            UserFolder,
            CurrentList,
        }

        public enum HslShowPenType
        {
            eShowPenNone,
        }
    }
}
