namespace Hsl
{
    /// <summary>
    /// Ids the commands exchange with the engine and the dialogs as ints.
    /// </summary>
    public static class ERecordShowDlgField
    {
        public const int EShowTimeList = 1;
        public const int ESkipWord = 2;
        public const int Narration = 3;
    }
}
