/*
 * Requires a current frame and a successful SetReadingViewRecoveryAction, then writes 16384 = 1
 * and 16385 = 0 into the caller's set before the base execution runs. Either failure returns false
 * and leaves the set untouched.
 */
using HncParameterSetModule;
using Hsl.Define;
using Hnc.Controls;
using Hnc.Controls.Manager;
using Hnc.Controls.Native;

namespace Hsl.Actor.StatusBar
{
    internal class StatusBarViewReadingViewActor : HslActor
    {
        protected override bool OnExecute(HncParameterSet set)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return false;

            if (!frame.ShowManager.SetReadingViewRecoveryAction())
                return false;

            set.SetUInt(16384, 6, 1);
            set.SetUInt(16385, 8, 0);

            return base.OnExecute(set);

        }
    }
}
