/*
 * Drives the status bar zoom button. It is visible for a non-Empty layout with the zoom in/out
 * menu option on, and each update shows the UI helper's zoom value followed by a percent sign.
 */
using System.Text;

using Hnc.Controls;
using Hnc.Controls.AttrType;
using Hnc.Controls.Widgets;

namespace Hsl.Updater.StatusBar
{
    class StatusBarZoomDlgUpdater : HslUpdater
    {
        protected override void OnVisible(Widget widget)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return;
            }


            // The Empty layout check comes first, so the button stays hidden there even with the
            // menu option on.
            if (frame.LayoutManager.GetActiveLayoutType() == (int)HslLayoutType.Empty)
            {
                widget.Visibility = Visibility.Collapsed;
                return;
            }


            if (frame.StatusBarState.IsStatusBarZoomInOutMenu)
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
            Button button = widget as Button;
            if (button == null)
            {
                return;
            }


            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return;
            }


            HslAppModule.HslUIHelper hslUIHelper = frame.GetUIHelper();
            if (hslUIHelper == null)
            {
                return;
            }


            // The zoom is formatted with "{0}%", so a zoom of 85 gives the caption 85%. A missing
            // button, frame or helper exits earlier and keeps the old caption.
            StringBuilder percent = new StringBuilder();
            percent.AppendFormat("{0}%", hslUIHelper.GetZoom());
            button.Caption = percent.ToString();
        }
    }
}
