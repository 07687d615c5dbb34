using System.Windows;
using System.Windows.Controls;

using Talretec.Controls;
using Talretec.Controls.AttrType;
using Talretec.Controls.Widgets;
using Talretec.Controls.Structs;
using Talretec.Controls.Widgets.Ribbon;

namespace Hsl.Updater.Launcher
{
    /// <summary>
    /// The new-document command follows the launcher rule and is also blocked once the trial period
    /// is over.
    /// </summary>
    class LauncherNewDocumentUpdater : LauncherBaseUpdater
    {
        protected override bool OnIsEnabled()
        {
            if (base.OnIsEnabled() == false)
            {
                return false;
            }


            // The base check returned true, which already proves Current is not null here.
            if (HslApp.Instance.Current.IsTrialDaysOver())
            {
                return false;
            }

            return true;
        }

    }
}
