/*
 * Adds no members; it reuses FillColorListActor from the shape actors unchanged.
 */
using Hsl.Actor.Shape;


namespace Hsl.Actor.Table
{
    class TableFillColorListActor : FillColorListActor 
    {
    }
}
