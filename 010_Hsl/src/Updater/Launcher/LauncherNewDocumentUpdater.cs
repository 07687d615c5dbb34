/*
 * Enables the launcher's new-document command under the base launcher rules, but not once the
 * current frame reports that the trial days are over.
 */
using System.Windows;
using System.Windows.Controls;

using Hnc.Controls;
using Hnc.Controls.AttrType;
using Hnc.Controls.Widgets;

namespace Hsl.Updater.Launcher
{
    class LauncherNewDocumentUpdater : LauncherBaseUpdater
    {
        protected override bool OnIsEnabled()
        {
            if (base.OnIsEnabled() == false)
            {
                return false;
            }


            // Reached only after the base check has confirmed that a current frame exists.
            if (HslApp.Instance.Current.IsTrialDaysOver())
            {
                return false;
            }

            return true;
        }

    }
}
