/*
 * An HslActor subclass whose behavior comes wholly from its base.
 */
namespace Hsl.Actor.Picture
{
    using HslAppModule;

    internal class RepaintTransparentActor : HslActor
    {
        public RepaintTransparentActor()
        {
        }
    }
}
