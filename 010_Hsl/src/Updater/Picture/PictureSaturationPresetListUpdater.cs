/*
 * Uses ISA_MAX from HslImageSaturationPreset as the item count; the rest is inherited.
 */
using HncOfficeModule;

namespace Hsl.Updater.Picture
{
    class PictureSaturationPresetListUpdater : PictureEffectPresetListUpdater
    {
        protected override int OnGetItemCount(string id)
        {
            return (int)HslImageSaturationPreset.ISA_MAX;
        }
    }
}
