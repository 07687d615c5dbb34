/*
 * Reports the command disabled whenever the current frame's IsTrialDaysOver returns true, and
 * otherwise defers to the base enable rule.
 */
using Hsl.Updater;

namespace Hsl.Updater.Frame
{
    class UserSkinDlgUpdater : HslUpdater
    {
        protected override bool OnIsEnabled()
        {
            if (HslApp.Instance.Current.IsTrialDaysOver())
                return false;

            return base.OnIsEnabled();
        }
    }
}
