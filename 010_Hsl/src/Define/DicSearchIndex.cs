namespace Hsl
{
    /// <summary>
    /// Ids the commands exchange with the engine and the dialogs as ints.
    /// </summary>
    public static class DicSearchIndex
    {
        public const int MIDDLE_DIC_INDEX = 1;
    }
}
