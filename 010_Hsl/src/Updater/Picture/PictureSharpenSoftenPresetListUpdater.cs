/*
 * Uses ISS_MAX from HslImageSharpenSoftenPreset as the item count; the rest is inherited.
 */
using HncOfficeModule;

namespace Hsl.Updater.Picture
{
    class PictureSharpenSoftenPresetListUpdater : PictureEffectPresetListUpdater
    {
        protected override int OnGetItemCount(string id)
        {
            return (int)HslImageSharpenSoftenPreset.ISS_MAX;
        }
    }
}
