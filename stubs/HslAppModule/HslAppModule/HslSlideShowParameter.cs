// Stand-in for the native engine module's HslSlideShowParameter.
namespace HslAppModule
{
    public static class HslSlideShowParameter
    {
        public const int SlideShowCore = 1;
    }
}
