/*
 * Configures the shared animation-effect dialog actor for the AnimationTypeImpose type, with
 * IsModify false.
 */
using Hsl.Define;

namespace Hsl.Actor.Animation
{
    class AnimationEmphasisEtcDlgActor : AnimationEtcBaseDlgActor
    {
        public AnimationEmphasisEtcDlgActor() : base(HslAnimationDef.AnimationType.AnimationTypeImpose, false)
        {

        }
    }
}
