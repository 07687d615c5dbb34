/*
 * Enables the clipboard-picture background fill command only when the base updater allows it, a
 * current frame exists, and that frame reports the background picture clipboard action as enabled.
 */
using Hnc.Controls.Widgets;
using HslAppModule;

namespace Hsl.Updater.Background
{
    class BackgroundFillInsertPictureClipboardUpdater : HslUpdater
    {
        protected override bool OnIsEnabled()
        {
            if (!base.OnIsEnabled())
            {
                return false;
            }

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }

            return frame.IsEnabledAction((int)HslBackgroundActionId.ActionId_BackgroundPictureClipboard, true);
        }
    }
}
