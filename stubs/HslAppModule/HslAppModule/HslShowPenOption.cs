// Stand-in for the native engine module's HslShowPenOption.
namespace HslAppModule
{
    public static class HslShowPenOption
    {
        public const int Width = 1;
    }
}
