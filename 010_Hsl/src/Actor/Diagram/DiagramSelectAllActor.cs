/*
 * Empty actor; all of its behaviour comes from the HslActor base class.
 */
using HncParameterSetModule;
using Hsl.Define;
using Hnc.Controls;
using Hnc.Controls.Widgets;

namespace Hsl.Actor.Diagram
{
    internal class DiagramSelectAllActor : HslActor
    {     
    }
}
