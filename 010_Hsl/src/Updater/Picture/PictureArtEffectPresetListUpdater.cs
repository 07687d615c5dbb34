/*
 * Uses IAE_MAX from HslImageArtEffectPreset as the item count; all other list behavior is
 * inherited.
 */
using HncOfficeModule;
using HncParameterSetModule;
using Hnc.Controls.Widgets;

namespace Hsl.Updater.Picture
{
    class PictureArtEffectPresetListUpdater : PictureEffectPresetListUpdater
    {
        protected override int OnGetItemCount(string id)
        {
            return (int)HslImageArtEffectPreset.IAE_MAX;
        }
    }
}
