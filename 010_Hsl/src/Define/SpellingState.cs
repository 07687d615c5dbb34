namespace Hsl
{
    /// <summary>
    /// Ids the commands exchange with the engine and the dialogs as ints.
    /// </summary>
    public static class SpellingState
    {
        public const int ErrorDepthType_Unknown = 1;
        public const int RangeState_Unknown = 2;
        public const int SearchRange_Unknown = 3;
    }
}
