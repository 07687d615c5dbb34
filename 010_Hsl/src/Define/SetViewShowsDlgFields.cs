namespace Hsl
{
    /// <summary>
    /// Ids the commands exchange with the engine and the dialogs as ints.
    /// </summary>
    public static class SetViewShowsDlgFields
    {
        public const int EView = 1;
        public const int MonitorInfoArray = 2;
    }
}
