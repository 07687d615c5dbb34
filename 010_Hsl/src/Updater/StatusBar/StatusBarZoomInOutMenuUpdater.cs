/*
 * Reports the zoom in/out menu item as checked from the status bar state's zoom in/out flag, and
 * as unchecked when there is no current frame.
 */
using System.Windows;

using Hnc.Controls;
using Hnc.Controls.AttrType;
using Hnc.Controls.Widgets;

using HslAppModule;

namespace Hsl.Updater.StatusBar
{
    class StatusBarZoomInOutMenuUpdater : HslCheckableUpdater
    {

        protected override bool OnIsChecked()
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }


            return frame.StatusBarState.IsStatusBarZoomInOutMenu;
        }
    }
}
