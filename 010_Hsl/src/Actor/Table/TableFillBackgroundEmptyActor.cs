/*
 * Adds no members; it reuses FillEmptyActor from the shape actors unchanged.
 */
using Hsl.Actor.Shape;

namespace Hsl.Actor.Table
{
    class TableFillBackgroundEmptyActor : FillEmptyActor
    {
    }
}
