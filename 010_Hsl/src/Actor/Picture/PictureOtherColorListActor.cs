/*
 * A color picker actor that passes HSL_PROPERTY_NONE to its base and adds nothing else.
 */
namespace Hsl.Actor.Picture
{
    using HslAppModule;
    using Hsl.Define;

    internal class PictureOtherColorListActor : HslColorPickerActor
    {
        public PictureOtherColorListActor() :
            base(HslDef.HslFrameProperty.HSL_PROPERTY_NONE)
        {
        }
    }
}
