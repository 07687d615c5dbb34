namespace Hsl
{
    /// <summary>
    /// Ids the commands exchange with the engine and the dialogs as ints.
    /// </summary>
    public static class ResultId
    {
        public const int CANCEL = 0;
        public const int OK = 1;
    }
}
