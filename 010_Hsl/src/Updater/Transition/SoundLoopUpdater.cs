/*
 * Reports the sound-repeat checkbox state from the current frame's transition, unchecked when no
 * frame is current; IsDisableUpdate returns true.
 */
using Hnc.Controls.Widgets;

namespace Hsl.Updater.Transition
{
    class SoundLoopUpdater : HslCheckableUpdater
    {
        protected override bool OnIsChecked()
        {
            HslFrame hslFrame = HslApp.Instance.Current;
            if (hslFrame == null)
            {
                return false;
            }

            bool bSoundLoop = hslFrame.GetTransitionIsSoundRepeat();
            return bSoundLoop;
        }

        protected override bool IsDisableUpdate()
        {
            return true;
        }
    }
}
