/*
 * Fills an Edit with the helper's replace-text title, but only when GetSelectedChartForm returns
 * -1. This is the same gate ReplaceTextMessageUpdater applies to the content.
 */
using Hnc.Controls.Widgets;
using System.Windows;
using HslAppModule;
using Hnc.Controls.Views;

namespace Hsl.Updater.Shape
{
    internal class ReplaceTextTitleUpdater : HslUpdater
    {
        protected override void OnUpdate(Widget widget, int flag)
        {
            Hnc.Controls.Widgets.Edit edit = widget as Hnc.Controls.Widgets.Edit;
            if (edit == null)
            {
                return;
            }
            HslFrame current = HslApp.Instance.Current;
            if (current == null)
            {
                return;
            }
            HslUIHelper uiHelper = current.GetUIHelper();
            if (uiHelper == null)
            {
                return;
            }
            // This method only ever disables the widget. The -1 path sets the text but does not
            // touch IsEnabled, so the widget keeps whatever enabled state it had.
            if (uiHelper.GetSelectedChartForm() != -1)
            {
                ((Hnc.Controls.Views.View)widget).IsEnabled = false;
                return;
            }
            string replaceTextTitle = uiHelper.GetReplaceTextTitle();
            edit.Text = replaceTextTitle;
        }
    }
}
