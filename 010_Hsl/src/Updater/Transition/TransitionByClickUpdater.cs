/*
 * Checked exactly when the current frame's GetTransitionIsMouseClick() returns true, and unchecked
 * without a frame; IsDisableUpdate always returns true.
 */
using Hnc.Controls.Widgets;
namespace Hsl.Updater.Transition
{
    /// <summary>
    /// CommandId[41030] 
    /// 클릭으로 실행.
    /// </summary>
    class TransitionByClickUpdater : HslCheckableUpdater
    {
        protected override bool OnIsChecked()
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return false;

            return frame.GetTransitionIsMouseClick();
        }

        protected override bool IsDisableUpdate()
        {
            return true;
        }
    }
}
