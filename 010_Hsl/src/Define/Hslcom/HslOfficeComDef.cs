namespace Hslcom.Define
{
    /// <summary>
    /// Parameter ids of the office com layer: shape background and music control items.
    /// </summary>
    public static class HslOfficeComDef
    {
        public const int ATTR_PARAM_SHAPE_BACKGROUND_BRUSH = 0x7410;
        public const int HOC_PARAM_SHAPE_APPLY_ALL = 1;
        public const int HOC_PARAM_SHAPE_APPLY_FYPE = 2;
        public const int HSL_PARAM_SHAPE_BACKGROUND_BRUSH = 3;
        public const int HSL_PARAM_SHAPE_BACKGROUND_DISPLAY_CURRENT_SLIDE = 4;

        public static class DefMusicControl
        {
            public const int HSL_PARAM_MUSIC_FILETYPE = 1;
            public const int HSL_PARAM_MUSIC_TIMELENGTH = 2;
        }
    }
}
