/*
 * Keeps the master-name status bar menu item checked according to the status bar state. It labels
 * the item with its resource text followed by the current master name in brackets.
 */
using System.Text;

using Hnc.Controls;
using Hnc.Controls.AttrType;
using Hnc.Controls.Widgets;

using HslAppModule;

namespace Hsl.Updater.StatusBar
{
    class StatusBarMasterNameMenuUpdater : HslCheckableUpdater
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


            // Two spaces separate the resource text from the bracketed name; for example, text
            // Master and name Title 1 give the caption "Master  [Title 1]".
            menuItemBase.Caption = string.Format("{0}  [{1}]", HslApp.StringManager.GetString("IDS_MasterName"),
                hslUIHelper.GetStatusBarMasterName());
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
            return frame.StatusBarState.IsStatusBarMasterNameMenu;
        }
    }
}
