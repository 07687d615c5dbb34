/*
 * Closes an animation path by running one of two engine actions. The choice depends on the frame
 * proxy's IsClosePathAnimationAddOn answer: the MOVE_DELINEATE_CLOSE action when it is true, the
 * plain MOVE_CLOSE action otherwise. It returns false without a current frame or workspace site,
 * and otherwise the chosen action's result. OnInit only marks the actor initialised.
 */
using HncParameterSetModule;

namespace Hsl.Actor.Animation
{
    /// <summary>
    /// 关闭动画路径
    /// </summary>
    class CloseAnimationPathActor : HslActor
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
            bool bResult = false;
            //关闭动画路径功能
            bool bCloseAnimationPathFlag = frame.FrameProxy.IsClosePathAnimationAddOn();
            if (bCloseAnimationPathFlag)
            {
                bResult = frame.ExecuteAction(Hsl.Define.HslAnimationDef.HOC_ACTIONID_ANIMATION_EFFECTPAIN_MOVE_DELINEATE_CLOSE);
            }
            else
            {
                bResult = frame.ExecuteAction(Hsl.Define.HslAnimationDef.HOC_ACTIONID_ANIMATION_EFFECTPAIN_MOVE_CLOSE);
            }

            return bResult;
        }
    }
}
