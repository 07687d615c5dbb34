namespace Hsl.Actor.Shape
{
    using HslAppModule;

    internal class ClosePathSegmentActor : HslActor
    {
        public ClosePathSegmentActor()
        {
        }
    }
}
