// Stand-in for the native engine module's BrushParaItemID.
namespace HslAppModule
{
    public static class BrushParaItemID
    {
        public const int AttrBrushHatchStyle = 1;
        public const int AttrBrushHatchBkColor = 2;
        public const int AttrBrushColor = 3;
        public const int AttrBrush = 4;
        public const int AttrBrushTexture = 5;
        public const int AttrBrushTransparency = 6;
        public const int AttrBrushAlignment = 7;
        public const int AttrBrushOffsetX = 8;
        public const int AttrBrushOffsetY = 9;
        public const int AttrBrushScaleX = 10;
        public const int AttrBrushScaleY = 11;
        public const int AttrBrushRect = 12;
    }
}
