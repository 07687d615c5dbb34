/*
 * Adds nothing to HslActor; all of its behavior is inherited.
 */
namespace Hsl.Actor.Picture
{
    using HslAppModule;

    internal class RecolorNoneActor : HslActor
    {
        public RecolorNoneActor()
        {
        }
    }
}
