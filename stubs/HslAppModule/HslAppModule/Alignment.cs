// Stand-in for the native engine module's Alignment.
namespace HslAppModule
{
    public static class Alignment
    {
        public const int LeftTop = 1;
        public const int Top = 2;
        public const int RightTop = 3;
        public const int Left = 4;
        public const int Center = 5;
        public const int Right = 6;
        public const int LeftBottom = 7;
        public const int Bottom = 8;
        public const int RightBottom = 9;
    }
}
