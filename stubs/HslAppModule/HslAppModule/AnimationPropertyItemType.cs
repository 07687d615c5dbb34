// Stand-in for the native engine module's AnimationPropertyItemType.
namespace HslAppModule
{
    public static class AnimationPropertyItemType
    {
        public const int ANIMATION_PROPERTY_ITEM_SUBTYPE = 1;
        public const int ANIMATION_PROPERTY_ITEM_CATEGORY = 2;
        public const int ANIMATION_PROPERTY_ITEM_CONTENT = 3;
        public const int ANIMATION_PROPERTY_ITEM_TYPE = 4;
        public const int ANIMATION_PROPERTY_ITEM_OFFSET = 5;
        public const int ANIMATION_PROPERTY_ITEM_TRIGGER_SHAPE = 6;
    }
}
