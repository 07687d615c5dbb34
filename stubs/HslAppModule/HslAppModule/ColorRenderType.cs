// Stand-in for the native engine module's ColorRenderType.
namespace HslAppModule
{
    public static class ColorRenderType
    {
        public const int ForeColor = 1;
    }
}
