/*
 * Drives the fit-to-window pane button. Its visibility follows the active layout and the status
 * bar's zoom-fit menu flag, and each update refreshes the button's caption and tooltip from the
 * string resources.
 */
using System.Text;

using Hnc.Controls;
using Hnc.Controls.AttrType;
using Hnc.Controls.Widgets;

namespace Hsl.Updater.StatusBar
{
    class PaneZoomFitPageUpdater : HslUpdater
    {
        protected override void OnVisible(Widget widget)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return;
            }


            // With an Empty layout the button is hidden even when the zoom-fit menu flag is set.
            if (frame.LayoutManager.GetActiveLayoutType() == (int)HslLayoutType.Empty)
            {
                widget.Visibility = Visibility.Collapsed;
                return;
            }


            if (frame.StatusBarState.IsStatusBarZoomFitMenu)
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
            // The base update runs first, so the caption and tooltip set below are the last values
            // written.
            base.OnUpdate(widget, flag);

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return;
            }


            Button button = widget as Button;
            if (button == null)
            {
                return;
            }


            // The caption and tooltip read the same resource key, so both show the same text.
            button.Caption = HslApp.StringManager.GetString("IDS_FitToWindow");
            button.ToolTip = HslApp.StringManager.GetString("IDS_FitToWindow");

        }
    }
}
