/*
 * Configures the shared animation-effect dialog actor for the AnimationTypeImpose type, with
 * IsModify true.
 */
using Hsl.Define;

namespace Hsl.Actor.Animation
{
    class AnimationChangeEmphasisEtcDlgActor : AnimationEtcBaseDlgActor
    {
        public AnimationChangeEmphasisEtcDlgActor()
            : base(HslAnimationDef.AnimationType.AnimationTypeImpose, true)
        {

        }
    }
}
