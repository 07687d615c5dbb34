/*
 * Reports the add-on count menu item as checked when the current frame's status bar state has that
 * option on, and as unchecked when there is no current frame.
 */
using System.Windows;

using Hnc.Controls;
using Hnc.Controls.AttrType;
using Hnc.Controls.Widgets;

namespace Hsl.Updater.StatusBar
{
    class StatusBarAddOnCountMenuUpdater : HslCheckableUpdater
    {

        protected override bool OnIsChecked()
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }


            return frame.StatusBarState.IsStatusBarAddonCountMenu;
        }
    }
}
