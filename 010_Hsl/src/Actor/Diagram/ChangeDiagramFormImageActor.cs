/*
 * Actor that reuses ChangePictureDlgActor unchanged and has an empty constructor.
 */
namespace Hsl.Actor.Diagram
{
    internal class ChangeDiagramFormImageActor : Hsl.Actor.Shape.ChangePictureDlgActor
    {
        public ChangeDiagramFormImageActor()
        {
        }
    }
}
