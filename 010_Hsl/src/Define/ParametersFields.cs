namespace Hsl
{
    /// <summary>
    /// Ids the commands exchange with the engine and the dialogs as ints.
    /// </summary>
    public static class ParametersFields
    {
        public const int SLIDE_SLIDESHOW_ALLSLIDE_NAMELIST = 1;
        public const int SLIDE_SLIDESHOW_ALLSLIDE_NAMELIST_COUNT = 2;
        public const int SLIDE_SLIDESHOW_ALLSLIDE_NAMELIST_FLAG = 3;
        public const int SLIDE_SLIDESHOW_ALLSLIDE_NAMELIST_NAME = 4;
        public const int SLIDE_SLIDESHOW_ALLSLIDE_NAMELIST_VALUE = 5;
        public const int SLIDE_SLIDESHOW_CUSTOMID = 6;
        public const int SLIDE_SLIDESHOW_CUSTOM_ALL_NAMELIST_POINTER = 7;
        public const int SLIDE_SLIDESHOW_CUSTOM_ALL_NAMELIST_VALUE = 8;
        public const int SLIDE_SLIDESHOW_CUSTOM_NAME = 9;
        public const int SLIDE_SLIDESHOW_DEVICE = 10;
        public const int SLIDE_SLIDESHOW_NAME_ARRAY = 11;
        public const int SLIDE_SLIDESHOW_NAME_POINTER = 12;
        public const int SLIDE_THEMESHOW_BKSOUND_PATH = 13;
        public const int SLIDE_THEMESHOW_DELAY_TIME = 14;
        public const int SLIDE_THEMESHOW_DURATION_TIME = 15;
        public const int SLIDE_THEMESHOW_GROUP_INDEX = 16;
        public const int SLIDE_THEMESHOW_INDEX_SET = 17;
        public const int SLIDE_THEMESHOW_LOOP_PLAY = 18;
        public const int SLIDE_THEMESHOW_NARRATION = 19;
        public const int SLIDE_THEMESHOW_ORDER = 20;
        public const int SLIDE_THEMESHOW_SEL_INDEX = 21;
        public const int SLIDE_THEMESHOW_SKIN = 22;
        public const int SLIDE_THEMESHOW_SOUND_LIST_INDEX = 23;
        public const int SLIDE_THEMESHOW_STAMP = 24;
        public const int SLIDE_THEMESHOW_STAMP_BKSOUND_PATH = 25;
        public const int SLIDE_THEMESHOW_TRANSITION = 26;
        public const int SLIDE_THEMESHOW_TYPE = 27;
        public const int SLIDE_THEMESHOW_VIEW_MODE = 28;
        public const int SLIDE_VIEWSHOW_MODE = 29;
        public const int SLIDE_VIEWSHOW_MONITOR_ARRAY = 30;
        public const int SLIDE_VIEWSHOW_MONITOR_INFO = 31;
        public const int SLIDE_VIEWSHOW_MONITOR_IS_MAIN = 32;
    }
}
