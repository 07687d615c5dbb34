/*
 * Reports the zoom-fit menu item as checked from the status bar state's zoom-fit flag, and as
 * unchecked when there is no current frame.
 */
using System.Windows;

using Hnc.Controls;
using Hnc.Controls.AttrType;
using Hnc.Controls.Widgets;

namespace Hsl.Updater.StatusBar
{
    class StatusBarZoomFitMenuUpdater : HslCheckableUpdater
    {
        protected override bool OnIsChecked()
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }


            return frame.StatusBarState.IsStatusBarZoomFitMenu;
        }
    }
}
