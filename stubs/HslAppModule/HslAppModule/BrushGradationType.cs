// Stand-in for the native engine module's BrushGradationType.
namespace HslAppModule
{
    public static class BrushGradationType
    {
        public const int brushGradationLinear = 1;
        public const int brushGradationSquare = 2;
        public const int brushGradationTitle = 3;
    }
}
