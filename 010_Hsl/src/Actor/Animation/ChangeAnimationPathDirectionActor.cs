/*
 * Runs the HOC_ACTIONID_ANIMATION_EFFECTPAIN_MOVE_FILP_PATH engine action without any parameters.
 * It needs a current frame with a workspace site, otherwise it returns false; the incoming set is
 * ignored and the action's result is returned.
 */
using HncParameterSetModule;

namespace Hsl.Actor.Animation
{
    class ChangeAnimationPathDirectionActor : HslActor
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
            bool result = frame.ExecuteAction(Hsl.Define.HslAnimationDef.HOC_ACTIONID_ANIMATION_EFFECTPAIN_MOVE_FILP_PATH);
            return result;
        }
    }
}
