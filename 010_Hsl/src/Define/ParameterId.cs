namespace Hsl
{
    /// <summary>
    /// Ids the commands exchange with the engine and the dialogs as ints.
    /// </summary>
    public static class ParameterId
    {
        public const int BGRM_MARK_THICKNESS = 1;
        public const int ELEMENT_STYLE_ARTIST_EFFECT_INDEX = 2;
        public const int FILE_PATH = 3;
        public const int VIEW_CURSOR_TYPE = 4;
        public const int VIEW_SUBTITLE_OVERLAY_DIRECTION = 5;
    }
}
