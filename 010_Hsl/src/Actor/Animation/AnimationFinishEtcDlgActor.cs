/*
 * Configures the shared animation-effect dialog actor for the disappear animation type, with
 * IsModify false.
 */
using Hsl.Define;

namespace Hsl.Actor.Animation
{
    class AnimationFinishEtcDlgActor : AnimationEtcBaseDlgActor
    {
        public AnimationFinishEtcDlgActor() : base(HslAnimationDef.AnimationType.AnimationTypeDisappear, false)
        {

        }
    }
}
