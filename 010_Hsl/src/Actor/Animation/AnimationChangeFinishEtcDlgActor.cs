/*
 * Configures the shared animation-effect dialog actor for the disappear animation type, with
 * IsModify true.
 */
using Hsl.Define;

namespace Hsl.Actor.Animation
{
    class AnimationChangeFinishEtcDlgActor : AnimationEtcBaseDlgActor
    {
        public AnimationChangeFinishEtcDlgActor() : base(HslAnimationDef.AnimationType.AnimationTypeDisappear, true)
        {

        }
    }
}
