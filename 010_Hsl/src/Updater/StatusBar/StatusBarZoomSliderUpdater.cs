/*
 * Controls the status bar zoom slider. It is visible for a non-Empty layout with the zoom in/out
 * slider menu option on. On each update its upper limit is set by layout type before the
 * number-editable base update runs.
 */
using Hnc.Controls;
using Hnc.Controls.AttrType;
using Hnc.Controls.Widgets;



namespace Hsl.Updater.StatusBar
{
    class StatusBarZoomSliderUpdater : HslNumberEditableUpdater
    {
        protected override void OnVisible(Widget widget)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return;
            }


            if (frame.LayoutManager.GetActiveLayoutType() == (int)HslLayoutType.Empty)
            {
                widget.Visibility = Visibility.Collapsed;
                return;
            }


            if (frame.StatusBarState.IsStatusBarZoomInOutSliderMenu)
            {
                widget.Visibility = Visibility.Visible;
            }
            else
            {
                widget.Visibility = Visibility.Collapsed;
            }
        }


        protected override void OnUpdate(Widget widget, int flag)
        {
            Slider slider = widget as Slider;
            if (slider == null)
            {
                return;
            }


            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return;
            }


            // The Handout layout caps the slider at 200, and every other layout, Empty included,
            // gets 400.
            int layoutType = frame.LayoutManager.GetActiveLayoutType();
            if (layoutType == (int)HslLayoutType.Handout)
            {
                slider.Max = 200;
            }
            else
            {
                slider.Max = 400;
            }

            // The base update runs after Max is set, so it works with the limit for the current
            // layout.
            base.OnUpdate(widget, flag);
        }
    }
}
