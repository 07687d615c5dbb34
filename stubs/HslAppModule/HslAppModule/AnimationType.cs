// Stand-in for the native engine module's AnimationType (ids of the engine's animation kinds).
namespace HslAppModule
{
    public static class AnimationType
    {
        public const int PATH_PENTAGON = 1;
        public const int PATH_PENTAGON_REVERSED = 2;
        public const int PATH_HEPTAGON = 3;
        public const int ROTATION_BY_ANGLE = 4;
    }
}
