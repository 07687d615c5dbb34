namespace Hsl
{
    /// <summary>
    /// Ids the commands exchange with the engine and the dialogs as ints.
    /// </summary>
    public static class HslRetType
    {
        public const int Success_Modified = 1;
        public const int Success_NotModified = 2;
    }
}
