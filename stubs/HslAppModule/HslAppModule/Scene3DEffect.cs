// Stand-in for the native engine module's Scene3DEffect.
namespace HslAppModule
{
    public static class Scene3DEffect
    {
        public static class PropertyId
        {
            public const int Angle = 1;
        }
    }
}
