/*
 * Adds no members; all of its behavior is inherited from HslActor.
 */
namespace Hsl.Actor.SlideShow
{
    class InkMarkerPenActor : HslActor
    {
    }
}
