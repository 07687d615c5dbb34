/*
 * Uses ICTP_MAX from HslImageColorTemperaturePreset as the item count; the rest is inherited.
 */
using HncOfficeModule;

namespace Hsl.Updater.Picture
{
    class PictureColorTemperaturePresetListUpdater : PictureEffectPresetListUpdater
    {
        protected override int OnGetItemCount(string id)
        {
            return (int)HslImageColorTemperaturePreset.ICTP_MAX;
        }
    }
}
