/*
 * Color button that shows the FillFill parameter through HslFillZoneColorButtonUpdater.
 */
using HncOfficeModule;

namespace Hsl.Updater.Shape
{
    class FillZoneSolidBrushUpdater : HslFillZoneColorButtonUpdater
    {
        public FillZoneSolidBrushUpdater() : base(HslAppModule.ParameterType.FillFill)
        {
        }
    }
}
