/*
 * A color button actor that passes the outline-color property and the string "OutlineEmpty" to its
 * base.
 */
namespace Hsl.Actor.Shape
{
    using HslAppModule;
    using Hsl.Define;

    internal class OutlineColorActor : HslColorButtonActor
    {
        public OutlineColorActor() :
            base(HslDef.HslFrameProperty.HSL_PROPERTY_OUTLINE_COLOR, "OutlineEmpty")
        {
        }
    }
}
