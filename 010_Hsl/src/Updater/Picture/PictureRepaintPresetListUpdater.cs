/*
 * Uses IRPS_MAX from HslImageRepaintPreset as the item count; all other list behavior is
 * inherited.
 */
using HncOfficeModule;
using HncParameterSetModule;
using Hnc.Controls.Widgets;

namespace Hsl.Updater.Picture
{
    class PictureRepaintPresetListUpdater : PictureEffectPresetListUpdater
    {
        protected override int OnGetItemCount(string id)
        {
            return (int)HslImageRepaintPreset.IRPS_MAX;
        }
    }
}
