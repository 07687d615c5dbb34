namespace Hsl
{
    /// <summary>
    /// Ids the commands exchange with the engine and the dialogs as ints.
    /// </summary>
    public static class EHmiSetID
    {
        public const int hmiFillSet = 1;
    }
}
