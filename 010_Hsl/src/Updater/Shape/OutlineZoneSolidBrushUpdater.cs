/*
 * Color button that shows the FillLine parameter through HslFillZoneColorButtonUpdater.
 */
using HncOfficeModule;

namespace Hsl.Updater.Shape
{
    class OutlineZoneSolidBrushUpdater : HslFillZoneColorButtonUpdater
    {
        public OutlineZoneSolidBrushUpdater() : base(HslAppModule.ParameterType.FillLine)
        {
        }
    }
}
