namespace Hsl
{
    /// <summary>
    /// Ids the toolbar updaters pass to the frame's action and layout checks.
    /// </summary>
    public static class HslActionList
    {
        public const int InsertDiagram = 1;
        public const int BackgroundRemovalMarkForegroundColor = 2;
        public const int BackgroundRemovalMarkBackgroundColor = 3;
        public const int ToolCustomPen = 4;
        public const int TtsInputText = 5;
        public const int ToolEditingPen = 6;
    }
}
