// Stand-in for the native engine module's HslColorType.
namespace HslAppModule
{
    public static class HslColorType
    {
        public const int TYPE_SIMPLE_COLOR = 1;
        public const int OPACITY = 2;
        public const int COLOR_INFO = 3;
    }
}
