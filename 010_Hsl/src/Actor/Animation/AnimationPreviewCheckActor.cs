using Hsl.Define;
using Talretec.Controls.Widgets;
using TalretecParameterSetModule;


namespace Hsl.Actor.Animation
{
    /// <summary>
    /// Uses the base HslActor behaviour unchanged.
    /// </summary>
    class AnimationPreviewCheckActor : HslActor
    {
    }
}
