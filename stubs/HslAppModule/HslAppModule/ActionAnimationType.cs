// Stand-in for the native engine module's ActionAnimationType.
namespace HslAppModule
{
    public static class ActionAnimationType
    {
        public const int enum_ActionAnimation_Dir = 1;
        public const int enum_ActionAnimation_RotateDir = 2;
    }
}
