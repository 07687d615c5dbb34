/*
 * Configures the shared animation-effect dialog actor for the appear animation type, with IsModify
 * true.
 */
using Hsl.Define;

namespace Hsl.Actor.Animation
{
    class AnimationChangeAppearEtcDlgActor : AnimationEtcBaseDlgActor
    {
        public AnimationChangeAppearEtcDlgActor() : base(HslAnimationDef.AnimationType.AnimationTypeAppear, true)
        {

        }
    }
}
