/*
 * Sets the after-previous start trigger through the animation effect parameter action. Execution
 * needs a current frame with a workspace site. It builds a timing set holding only the trigger
 * type, runs the action, disposes the set and returns the action's result, ignoring the incoming
 * set. OnInit only marks the actor initialised.
 */
using HncParameterSetModule;

namespace Hsl.Actor.Animation
{
    class AnimationWorkspaceStartByAfterActor : HslActor
    {
        protected override bool OnInit(HslCommand command)
        {
            IsInit = true;
            return true;
        }

        protected override bool OnExecute(HncParameterSet set)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }
            if (frame.WorkspaceSite == null)
            {
                return false;
            }
            HncParameterSet setValue = new HncParameterSet(Hsl.Define.HslAnimationDef.ATTR_PARAM_ANIMATION_EFFECT_TIMING);
            setValue.SetUInt(Hsl.Define.HslAnimationDef.ANI_PARAM_TIMING_TRIGGERTYPE, 6, Hsl.Define.HslAnimationDef.ANI_TYPE_TIMING_START_BY_AFTER_PREV);
            bool result = frame.ExecuteSetAction(Hslcom.Define.HOffice.HOC_ACTIONID_ANIMATION_EFFECTPARAM, setValue);
            setValue.Dispose();
            return result;
        }
    }
}
