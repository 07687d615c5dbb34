namespace Hsl
{
    /// <summary>
    /// Ids the commands exchange with the engine and the dialogs as ints.
    /// </summary>
    public static class DialogItemID
    {
        public const int ID_SAVEACOPY_FILES = 1;
        public const int ID_SLIDE_HEIGHT = 2;
        public const int ID_SLIDE_SIZE_CONFIG = 3;
        public const int ID_SLIDE_WIDTH = 4;
    }
}
