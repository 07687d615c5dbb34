/*
 * Adds nothing to HslActor; all of its behavior is inherited.
 */
namespace Hsl.Actor.Shape
{
    using HslAppModule;

    internal class SoftPointActor : HslActor
    {
        public SoftPointActor()
        {
        }
    }
}
