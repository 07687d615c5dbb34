/*
 * The effect configuration dialog actor fixed to DlgType.Timing, so ToDlgSet starts the dialog on
 * tab index 1.
 */
namespace Hsl.Actor.Animation
{
    /// <summary>
    /// 动画效果对话框 Actor
    /// </summary>
    class AnimationTimingConfigDlgActor : AnimationEffectConfigDlgActor
    {
        public AnimationTimingConfigDlgActor()
            :base(DlgType.Timing)
        { 
        }
    }
}
