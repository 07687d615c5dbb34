// Stand-in for the native engine module's Shape3DEffect.
namespace HslAppModule
{
    public static class Shape3DEffect
    {
        public static class PropertyId
        {
            public const int ExtrusionH = 1;
            public const int ExtrusionColor = 2;
        }
    }
}
