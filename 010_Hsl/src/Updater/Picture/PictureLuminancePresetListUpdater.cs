/*
 * Uses IL_MAX from HslImageLuminancePreset as the item count; the rest is inherited.
 */
using HncOfficeModule;

namespace Hsl.Updater.Picture
{
    class PictureLuminancePresetListUpdater : PictureEffectPresetListUpdater
    {
        protected override int OnGetItemCount(string id)
        {
            return (int)HslImageLuminancePreset.IL_MAX;
        }
    }
}
