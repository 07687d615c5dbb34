/*
 * Shows the transition delay in a Spin widget, dividing the frame's value by 1000. A value of -1
 * puts the spin into its don't-care state instead, leaving its Value untouched.
 */
using Hnc.Controls.Widgets;

namespace Hsl.Updater.Transition
{
    /// <summary>
    /// CommandId[41032] 
    /// 지정한 시간 뒤 다음 화면으로 이동(int valud / 1000.0f)
    /// </summary>
    class TransitionAfterTimeSpinUpdater : HslUpdater
    {
        protected override void OnUpdate(Widget widget, int flag)
        {
            Spin iwidget = widget as Spin;
            if (iwidget == null)
                return;

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return;

            int iTime = frame.GetTransitionDelayedTime();
            if (iTime == -1)
            {
                iwidget.IsDontCare = true;
                return;
            }
            // For example, 2500 becomes 2.5; the division happens in float before widening to
            // double.
            double dTime = iTime / 1000.0f;

            iwidget.IsDontCare = false;
            iwidget.Value = dTime;
        }

        /// <summary>
        /// Returns true unconditionally.
        /// </summary>
        protected override bool IsDisableUpdate()
        {
            return true;
        }
    }
}
