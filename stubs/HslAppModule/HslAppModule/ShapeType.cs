// Stand-in for the native engine module's ShapeType.
namespace HslAppModule
{
    public static class ShapeType
    {
        public const int NeTable = 1;
    }
}
