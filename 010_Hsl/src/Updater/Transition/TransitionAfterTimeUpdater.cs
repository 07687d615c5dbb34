/*
 * Checked exactly when the current frame's GetTransitionIsDelayed() returns true, and unchecked
 * without a frame; IsDisableUpdate always returns true.
 */
using Hnc.Controls.Widgets;

namespace Hsl.Updater.Transition
{
    /// <summary>
    /// CommandId[41031] 
    /// 지정한 시간 뒤 다음 화면으로 이동.
    /// </summary>
    class TransitionAfterTimeUpdater : HslCheckableUpdater
    {
        protected override bool OnIsChecked()
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return false;

            return frame.GetTransitionIsDelayed();
        }

        protected override bool IsDisableUpdate()
        {
            return true;
        }
    }
}
