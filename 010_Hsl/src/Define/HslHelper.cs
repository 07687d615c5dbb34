namespace Hsl
{
    /// <summary>
    /// Ids the commands exchange with the engine and the dialogs as ints.
    /// </summary>
    public static class HslHelper
    {
        public static class StringTable
        {
            public const int ChartTrendlineOption = 1;
        }
    }
}
