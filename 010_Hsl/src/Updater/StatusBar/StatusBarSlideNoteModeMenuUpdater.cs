/*
 * Reports the slide-note mode menu item as checked from the status bar state's slide-note flag,
 * and as unchecked when there is no current frame.
 */
using Hnc.Controls;
using Hnc.Controls.AttrType;
using Hnc.Controls.Widgets;

namespace Hsl.Updater.StatusBar
{
    class StatusBarSlideNoteModeMenuUpdater : HslCheckableUpdater
    {
        protected override bool OnIsChecked()
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }


            return frame.StatusBarState.IsStatusBarSlideNoteMenu;
        }
    }
}
