// Stand-in for the native engine module's SoftEdgeEffect.
namespace HslAppModule
{
    public static class SoftEdgeEffect
    {
        public static class PropertyId
        {
            public const int Size = 1;
        }
    }
}
