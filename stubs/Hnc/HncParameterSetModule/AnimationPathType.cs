// Stand-in for the vendor parameter-set module's AnimationPathType.
namespace HncParameterSetModule
{
    public static class AnimationPathType
    {
        public const int CurveHLin = 1;
    }
}
