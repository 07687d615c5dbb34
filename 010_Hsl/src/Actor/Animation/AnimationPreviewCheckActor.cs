/*
 * Relies entirely on the base HslActor run pipeline, overriding nothing.
 */
using Hsl.Define;
using Hnc.Controls.Widgets;
using HncParameterSetModule;


namespace Hsl.Actor.Animation
{
    class AnimationPreviewCheckActor : HslActor
    {
    }
}
