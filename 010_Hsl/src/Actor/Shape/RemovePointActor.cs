/*
 * Adds nothing to HslActor, so every behavior here is inherited.
 */
namespace Hsl.Actor.Shape
{
    using HslAppModule;

    internal class RemovePointActor : HslActor
    {
        public RemovePointActor()
        {
        }
    }
}
