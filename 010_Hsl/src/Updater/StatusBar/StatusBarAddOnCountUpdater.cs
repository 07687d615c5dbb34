/*
 * Shows a status bar label with the number of enabled add-on modules for the HSHOW program type.
 * The label is visible only when a non-Empty layout is active, the add-on count menu option is on
 * and at least one module is enabled. Each update rewrites the caption from a format resource.
 */
using System;
using System.Text;

using HncOfficeModule;

using Hnc.Controls;
using Hnc.Controls.AttrType;
using Hnc.Controls.Widgets;

namespace Hsl.Updater.StatusBar
{
    class StatusBarAddOnCountUpdater : HslUpdater
    {
        protected override void OnVisible(Widget widget)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return;
            }


            if (frame.LayoutManager.GetActiveLayoutType() == (int)HslLayoutType.Empty)
            {
                widget.Visibility = Visibility.Collapsed;
                return;
            }


            if (frame.StatusBarState.IsStatusBarAddonCountMenu)
            {
                // The count is fetched here for visibility and again in OnUpdate, so each method
                // uses the count at the moment it runs. A count of zero hides the label even with
                // the menu option on.
                uint enabledModuleCount = AddonManagerUtilProxy.GetEnabledModuleCount(AddonModuleProgramType.HSHOW);
                if (enabledModuleCount == 0)
                {
                    widget.Visibility = Visibility.Collapsed;
                }
                else
                {
                    widget.Visibility = Visibility.Visible;
                }
            }
            else
            {
                widget.Visibility = Visibility.Collapsed;
            }
        }

        protected override void OnUpdate(Widget widget, int flag)
        {
            Label label = widget as Label;
            if (label == null)
            {
                return;
            }


            // The caption is rebuilt on every update, whether or not the label is visible. The
            // count is passed as a string to the format's first argument, so a count of 3 is
            // inserted as 3.
            uint enabledModuleCount = AddonManagerUtilProxy.GetEnabledModuleCount(AddonModuleProgramType.HSHOW);
            string statusBarAddonCountFormat = HslApp.StringManager.GetString("IDS_StatusBarAddonCountFormat");
            label.Caption = String.Format(statusBarAddonCountFormat, enabledModuleCount.ToString());
        }
    }
}
