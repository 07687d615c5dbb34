/*
 * A color button actor that passes the shape-color property and the string "FillEmpty" to its
 * base.
 */
namespace Hsl.Actor.Shape
{
    using HslAppModule;
    using Hsl.Define;

    internal class FillColorActor : HslColorButtonActor
    {
        public FillColorActor() :
            base(HslDef.HslFrameProperty.HSL_PROPERTY_SHAPE_COLOR, "FillEmpty")
        {
        }
    }
}
