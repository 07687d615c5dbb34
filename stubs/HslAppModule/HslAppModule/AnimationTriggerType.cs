// Stand-in for the native engine module's AnimationTriggerType.
namespace HslAppModule
{
    public static class AnimationTriggerType
    {
        public const int Click = 1;
        public const int WithPrevious = 2;
        public const int WithAfterPrevious = 3;
    }
}
