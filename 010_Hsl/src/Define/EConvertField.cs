namespace Hsl
{
    /// <summary>
    /// Ids the commands exchange with the engine and the dialogs as ints.
    /// </summary>
    public static class EConvertField
    {
        public const int Narration = 1;
        public const int ShowTimeList = 2;
        public const int SkipWord = 3;
        public const int SlideIndex = 4;
    }
}
