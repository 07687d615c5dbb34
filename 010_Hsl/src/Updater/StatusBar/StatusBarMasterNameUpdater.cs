/*
 * Shows the current master name in a status bar label. The label is visible only for a non-Empty
 * layout with the master-name menu option on. Each update copies the name from the frame's UI
 * helper into the caption, and a missing label, frame or helper leaves the caption unchanged.
 */
using Hnc.Controls;
using Hnc.Controls.AttrType;
using Hnc.Controls.Widgets;

namespace Hsl.Updater.StatusBar
{
    class StatusBarMasterNameUpdater : HslUpdater
    {
        protected override void OnVisible(Widget widget)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return;
            }


            // An Empty layout hides the label before the menu flag is read.
            if (frame.LayoutManager.GetActiveLayoutType() == (int)HslLayoutType.Empty)
            {
                widget.Visibility = Visibility.Collapsed;
                return;
            }


            if (frame.StatusBarState.IsStatusBarMasterNameMenu)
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


            // The name is shown exactly as returned, without the prefix and brackets that the menu
            // item's caption adds.
            string masterName = hslUIHelper.GetStatusBarMasterName();
            label.Caption = masterName;
        }
    }
}
