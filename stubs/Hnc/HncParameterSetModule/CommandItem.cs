// Stand-in for the vendor parameter-set module's CommandItem (item ids of command parameter sets).
namespace HncParameterSetModule
{
    public static class CommandItem
    {
        public const int AnimationOption = 1;
        public const int AnimationType = 2;
        public const int AnimationPathType = 3;
        public const int MediaFadeIn = 4;
        public const int MediaFadeOut = 5;
    }
}
