/*
 * Color button that shows the TextEffectsFill parameter through HslFillZoneColorButtonUpdater.
 */
using HncOfficeModule;

namespace Hsl.Updater.Shape
{
    class TextFillZoneSolidBrushUpdater : HslFillZoneColorButtonUpdater
    {
        public TextFillZoneSolidBrushUpdater() : base(HslAppModule.ParameterType.TextEffectsFill)
        {
        }
    }
}
