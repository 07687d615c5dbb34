// Stand-in for the native engine module's AnimationPropertyTriggerShapeItemType.
namespace HslAppModule
{
    public static class AnimationPropertyTriggerShapeItemType
    {
        public const int ANIMATION_PROPERTY_TRIGGER_SHAPE_ID = 1;
    }
}
