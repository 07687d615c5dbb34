/*
 * Configures the shared animation-effect dialog actor for the appear animation type, with IsModify
 * false.
 */
using Hsl.Define;

namespace Hsl.Actor.Animation
{
    class AnimationAppearEtcDlgActor : AnimationEtcBaseDlgActor
    {
        public AnimationAppearEtcDlgActor() : base(HslAnimationDef.AnimationType.AnimationTypeAppear, false)
        {

        }
    }
}
