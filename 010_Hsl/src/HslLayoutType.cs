namespace Hsl
{
    /// <summary>
    /// Ids the toolbar updaters pass to the frame's action and layout checks.
    /// </summary>
    public static class HslLayoutType
    {
        public const int Slide = 1;
        public const int Print = 2;
        public const int Web = 3;
        public const int Notes_Text = 4;
        public const int Notes = 5;
        public const int Slide_Picture = 6;
        public const int Empty = 7;
        public const int Handout = 8;
    }
}
