namespace Hsl
{
    /// <summary>
    /// Ids the commands exchange with the engine and the dialogs as ints.
    /// </summary>
    public static class ParametersSets
    {
        public const int SLIDE_SLIDESHOW_INDEX_SET = 1;
        public const int SLIDE_SLIDESHOW_SET = 2;
        public const int SLIDE_THEMESHOW_INDEX_SET = 3;
        public const int SLIDE_VIEWSHOW_MONITOR_SET = 4;
    }
}
