/*
 * Declares a diagram-to-shape actor that relies entirely on HslActor behaviour.
 */
using HncParameterSetModule;
using Hnc.Controls;
using Hsl.Define;

namespace Hsl.Actor.Diagram
{
    class DiagramToShapeActor : HslActor
    {
    }
}
