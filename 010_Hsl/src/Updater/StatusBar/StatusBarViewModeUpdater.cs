/*
 * Base for the view-mode status bar buttons. It shows them while the view-mode menu option is on,
 * and it runs the checkable update only for a widget that is currently visible.
 */
using System.Windows.Controls;

using Hnc.Controls;
using Hnc.Controls.AttrType;
using Hnc.Controls.Widgets;

namespace Hsl.Updater.StatusBar
{
    class StatusBarViewModeUpdater : HslCheckableUpdater
    {
        protected override void OnVisible(Widget widget)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return;
            }


            if (frame.StatusBarState.IsStatusBarViewModeMenu)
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
            if(widget == null)
            {
                return;
            }

            // A Hidden or Collapsed widget skips base.OnUpdate, so its state is refreshed only
            // once it is Visible again.
            if (widget.Visibility != Visibility.Visible)
            {
                return;
            }


            base.OnUpdate(widget, flag);
        }

    }
}
