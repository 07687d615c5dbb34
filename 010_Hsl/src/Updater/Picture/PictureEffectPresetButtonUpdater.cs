/*
 * Enables the preset button only when the base check passes, a frame and UI helper exist, and the
 * UI helper's ContainsImage returns true.
 */
using HncOfficeModule;

namespace Hsl.Updater.Picture
{
    class PictureEffectPresetButtonUpdater : HslUpdater
    {

        protected override bool OnIsEnabled()
        {
            if (base.OnIsEnabled() == false)
                return false;

            var frm = HslApp.Instance.Current;
            if (frm == null)
                return false;

            // image
            var uiHelper = frm.GetUIHelper();
            if (uiHelper == null)
                return false;      

            return uiHelper.ContainsImage();
        }
    }
}
