namespace Hsl
{
    /// <summary>
    /// Ids the commands exchange with the engine and the dialogs as ints.
    /// </summary>
    public static class HslUpdateType
    {
        public const int UpdateMemoInfo = 1;
    }
}
