// Stand-in for the native engine module's AnimationSquParam.
namespace HslAppModule
{
    public static class AnimationSquParam
    {
        public const int eAnimationSqu_Out24 = 1;
        public const int eAnimationSqu_Out25 = 2;
        public const int eAnimationSqu_AuthorCode_Dance = 3;
    }
}
