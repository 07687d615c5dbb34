/*
 * Keeps the page-info status bar menu item checked according to the status bar state. It labels
 * the item with its resource text followed by the current page information in brackets.
 */
using System.Text;
using System.Windows;

using Hnc.Controls;
using Hnc.Controls.AttrType;
using Hnc.Controls.Widgets;

namespace Hsl.Updater.StatusBar
{
    class StatusBarPageInfoMenuUpdater : HslCheckableUpdater
    {
        protected override void OnUpdate(Widget widget, int flag)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return;
            }


            HslAppModule.HslUIHelper hslUIHelper = frame.GetUIHelper();
            if (hslUIHelper == null)
            {
                return;
            }


            // Runs only after a frame and UI helper are found, so without them neither the base
            // update nor the caption change happens.
            base.OnUpdate(widget, flag);


            MenuItemBase menuItemBase = widget as MenuItemBase;
            if (menuItemBase == null)
            {
                return;
            }


            // Two spaces separate the resource text from the bracketed value; for example, text
            // Page and info 3/10 give the caption "Page  [3/10]".
            menuItemBase.Caption = string.Format("{0}  [{1}]", HslApp.StringManager.GetString("IDS_PageInfo"),
                hslUIHelper.GetStatusBarPageInfo());
        }


        protected override bool OnIsChecked()
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }


            // A missing frame reports unchecked; otherwise the status bar state flag is returned
            // as is.
            return frame.StatusBarState.IsStatusBarPageInfoMenu;
        }
    }
}
