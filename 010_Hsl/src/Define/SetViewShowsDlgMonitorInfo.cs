namespace Hsl
{
    /// <summary>
    /// Ids the commands exchange with the engine and the dialogs as ints.
    /// </summary>
    public static class SetViewShowsDlgMonitorInfo
    {
        public const int MonitorInfo = 1;
        public const int MonitorIsMain = 2;
        public const int MonitorName = 3;
    }
}
