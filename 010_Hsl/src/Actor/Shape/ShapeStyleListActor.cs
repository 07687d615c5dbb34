/*
 * A selectable-list actor whose parameter type is QuickStyles; group mapping, parameter sets and
 * actions all come from the base.
 */
namespace Hsl.Actor.Shape
{
    using Hnc.Controls.Widgets;
    using HslAppModule;
    using Hsl.Define;

    internal class ShapeStyleListActor : HslSelectEditableActor
    {
        public ShapeStyleListActor()
        {
            this.ParameterType = ParameterType.QuickStyles;
        }
    }
}
