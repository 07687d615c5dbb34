/*
 * Shows the pause button only while media is playing: when the UI helper's IsPlayMedia is true the
 * button is Visible, otherwise it is set to Disable, the reverse of the play button's updater.
 * Non-button widgets or a missing frame or helper leave the visibility untouched.
 */
using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using HslAppModule;
using Hsl.Updater;
using static Hsl.Define.HslDef;
using Hnc.Controls.AttrType;
using Hnc.Office.Dlg;



namespace Hsl.Updater.Media
{
    class PreviewPauseMediaUpdater : HslUpdater
    {
        protected override void OnUpdate(Hnc.Controls.Widgets.Widget widget, int flag)
        {
            Button button = widget as Button;
            if (button == null)
            {
                return;
            }

            HslFrame _frame = HslApp.Instance.Current;
            if (_frame == null)
            {
                return;
            }

            HslUIHelper _helper = _frame.GetUIHelper();
            if (_helper == null)
            {
                return;
            }

            // 播放状态
            if (_helper.IsPlayMedia())
            {
                button.Visibility = Visibility.Visible;
            }
            else
            {
                button.Visibility = Visibility.Disable;
            }
        }
    }
}
