/*
 * Enables the launcher's contents-download command under the base launcher rules unless the trial
 * period is over. It hides the widget when the framework has either of two options set.
 */
using System.Windows.Controls;

using Hnc.Controls;
using Hnc.Controls.AttrType;
using Hnc.Controls.Widgets;

namespace Hsl.Updater.Launcher
{
    class LauncherContentsDownloadUpdater : LauncherBaseUpdater
    {

        protected override bool OnIsEnabled()
        {
            // The base check returns false for a null frame, so the Current dereference below is
            // reached only when a frame exists.
            if (base.OnIsEnabled() == false)
            {
                return false;
            }


            if (HslApp.Instance.Current.IsTrialDaysOver())
            {
                return false;
            }

            return true;
        }

        protected override void OnVisible(Widget widget)
        {
            base.OnVisible(widget);

            // Visibility is written on every call, so once both options are cleared the widget is
            // shown again on the next pass.
            if (widget.Engine.Framework.IsOption("DisableOnlineService") || widget.Engine.Framework.IsOption("TFOffice"))
            {
                widget.Visibility = Visibility.Collapsed;
            }
            else
            {
                widget.Visibility = Visibility.Visible;
            }
        }
    }
}
