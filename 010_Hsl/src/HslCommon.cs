namespace Hsl
{
    /// <summary>
    /// Internal action ids of the frame that the toolbar updaters check.
    /// </summary>
    public static class HslCommon
    {
        public static class InternalActions
        {
            public const int PREVIEW_TARGET = 0xE401;
            public const int PRINT_PAGE_ORDER = 0xE402;
        }
    }
}
