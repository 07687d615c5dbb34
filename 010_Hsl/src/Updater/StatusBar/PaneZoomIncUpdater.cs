/*
 * Shows the zoom-increase pane widget only when a layout other than Empty is active and the status
 * bar's zoom in/out slider menu option is on. With no current frame, the visibility is left as it
 * was.
 */
using System.Windows.Controls;

using Hnc.Controls;
using Hnc.Controls.AttrType;
using Hnc.Controls.Widgets;

namespace Hsl.Updater.StatusBar
{
    class PaneZoomIncUpdater : HslUpdater
    {
        protected override void OnVisible(Widget widget)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return;
            }


            // An Empty layout hides the widget whatever the menu setting is, so the flag below is
            // never read in that case.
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
    }
}
