/*
 * Declares an HslActor subclass that overrides and adds no members.
 */
namespace Hsl.Actor.Shape
{
    using HslAppModule;

    internal class EndSegmentEditActor : HslActor
    {
        public EndSegmentEditActor()
        {
        }
    }
}
