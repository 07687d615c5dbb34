/*
 * Shows page information from the current frame's UI helper in a status bar label, visible
 * whenever the page-info menu option is on.
 */
using Hnc.Controls;
using Hnc.Controls.AttrType;
using Hnc.Controls.Widgets;

namespace Hsl.Updater.StatusBar
{
    class StatusBarPageInfoUpdater : HslUpdater
    {
        protected override void OnVisible(Widget widget)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return;
            }


            // Only the menu flag decides visibility here. The active layout type isn't consulted,
            // so an Empty layout does not hide this label.
            if (frame.StatusBarState.IsStatusBarPageInfoMenu)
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
            Label label = widget as Label;
            if (label == null)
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


            // The returned text goes straight into the caption. A missing label, frame or helper
            // exits earlier and keeps the previous caption.
            string state = hslUIHelper.GetStatusBarPageInfo();
            label.Caption = state;
        }
    }
}
