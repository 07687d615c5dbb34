// Stand-in for the vendor framework's hncShapeDef: ids it exchanges with the engine as ints.
public static class hncShapeDef
{
    public static class SlideDirectionData
    {
        public const int SlideHeight = 1;
        public const int SlideSizeType = 2;
        public const int SlideWidth = 3;
    }
    public const int TEXTBRUSH_SET_COLOR = 1;
}
