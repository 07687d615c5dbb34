/*
 * Color button that shows the TextEffectsLine parameter through HslFillZoneColorButtonUpdater.
 */
using HncOfficeModule;

namespace Hsl.Updater.Shape
{
    class TextOutlineZoneSolidBrushUpdater : HslFillZoneColorButtonUpdater
    {
        public TextOutlineZoneSolidBrushUpdater() : base(HslAppModule.ParameterType.TextEffectsLine)
        {
        }
    }
}
