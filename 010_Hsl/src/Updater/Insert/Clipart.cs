/*
 * Gives the text-fill clipart dialog the insert clipart dialog's behaviour, and enables the
 * clipboard picture fill command only when the base allows it and the current frame reports action
 * 40969 enabled.
 */
using Hnc.Controls;
using Hnc.Controls.Panels;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;
using Hsl.Updater.Shape;
using HslAppModule;

namespace Hsl.Updater.Insert
{
    class TextFillClipartDlgUpdater : InsertClipartDlgUpdater
    {
    }

    class TextFillPictureClipboardUpdater : HslUpdater
    {
        protected override bool OnIsEnabled()
        {
            if (!base.OnIsEnabled())
                return false;

            var frame = Instance.Current;
            if (frame == null)
                return false;

            return frame.IsEnabledAction(40969, true);
        }
    }
}
