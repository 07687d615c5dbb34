/*
 * Shows the current transition's duration in a spin box, dividing it by 1000 into seconds, so 1500
 * becomes 1.5. A duration of -1 marks the spin as don't-care without changing its value. With no
 * Spin widget or no current frame, the widget is left untouched.
 */
using Hnc.Controls.Widgets;

namespace Hsl.Updater.Transition
{
    class TransitionSpeedSpinUpdater : HslUpdater
    {
        protected override void OnUpdate(Widget widget, int flag)
        {
            Spin targetWidget = widget as Spin;
            if (targetWidget == null)
            {
                return;
            }

            HslFrame hslFrame = HslApp.Instance.Current;
            if (hslFrame == null)
            {
                return;
            }

            int duration = hslFrame.GetTransitionDuration();
            if (duration == (-1))
            {
                targetWidget.IsDontCare = true;
                return;
            }

            float sec = (float)duration / (float)1000;

            targetWidget.IsDontCare = false;
            targetWidget.Value = sec;
        }

        protected override bool IsDisableUpdate()
        {
            return true;
        }
    }
}
