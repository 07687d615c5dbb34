/*
 * A color picker actor bound to the outline-color frame property, with nothing else added.
 */
namespace Hsl.Actor.Shape
{
    using HslAppModule;
    using Hsl.Define;

    internal class OutlineColorListActor : HslColorPickerActor
    {
        public OutlineColorListActor() :
            base(HslDef.HslFrameProperty.HSL_PROPERTY_OUTLINE_COLOR)
        {
        }
    }
}
