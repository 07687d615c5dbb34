namespace Hsl
{
    /// <summary>
    /// Ids the commands exchange with the engine and the dialogs as ints.
    /// </summary>
    public static class ResultCode
    {
        public const int FALSE = 0;
        public const int TRUE = 1;
    }
}
