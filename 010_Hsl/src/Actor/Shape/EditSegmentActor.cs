/*
 * An HslActor subclass whose behavior comes wholly from its base.
 */
namespace Hsl.Actor.Shape
{
    using HslAppModule;

    internal class EditSegmentActor : HslActor
    {
        public EditSegmentActor()
        {
        }
    }
}
