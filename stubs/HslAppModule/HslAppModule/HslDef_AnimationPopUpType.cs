// Stand-in for the native engine module's HslDef_AnimationPopUpType (which dialog an animation item's button opens).
namespace HslAppModule
{
    public enum HslDef_AnimationPopUpType
    {
        EFFECT_UPDATER,
        TIMING_UPDATER,
    }
}
