/*
 * Adds no members; it reuses FillColorActor from the shape actors unchanged.
 */
using Hsl.Actor.Shape;

namespace Hsl.Actor.Table
{
    class TableFillBackgroundColorActor : FillColorActor
    {
    }
}
