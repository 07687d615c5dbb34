namespace Hsl
{
    /// <summary>
    /// Internal action ids of the frame that the toolbar updaters check.
    /// </summary>
    public static class HslMainFrame
    {
        public static class ActionOfInternal
        {
            public const int ViewDirectionMode = 0xE401;
            public const int DisplayColorMode = 0xE402;
        }
    }
}
