namespace Hsl
{
    /// <summary>
    /// Ids the commands exchange with the engine and the dialogs as ints.
    /// </summary>
    public static class DlgResultCode
    {
        public const int Error = 0;
        public const int Ok = 1;
    }
}
