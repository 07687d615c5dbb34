/*
 * A color picker actor bound to the shape-color frame property.
 */
namespace Hsl.Actor.Shape
{
    using HslAppModule;
    using Hsl.Define;

    internal class FillColorListActor : HslColorPickerActor
    {
        public FillColorListActor() :
            base(HslDef.HslFrameProperty.HSL_PROPERTY_SHAPE_COLOR)
        {
        }
    }
}
