/*
 * Adds nothing to HslActor, so every behavior here is inherited.
 */
namespace Hsl.Actor.Picture
{
    using HslAppModule;

    internal class ArtEffectNoneActor : HslActor
    {
        public ArtEffectNoneActor()
        {
        }
    }
}
