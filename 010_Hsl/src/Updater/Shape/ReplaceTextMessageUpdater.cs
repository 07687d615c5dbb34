/*
 * Fills an Edit with the helper's replace-text content, but only when GetSelectedChartForm returns
 * -1. Any other value disables the widget and leaves its text unchanged. Widgets that are not
 * Edits, and a missing frame or helper, are ignored.
 */
using Hnc.Controls.Widgets;
using System.Windows;
using HslAppModule;
using Hnc.Controls.Views;

namespace Hsl.Updater.Shape
{
	internal class ReplaceTextMessageUpdater : HslUpdater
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
			if (uiHelper.GetSelectedChartForm() != -1)
			{
				((Hnc.Controls.Views.View)widget).IsEnabled = false;
				return;
			}
			string replaceTextContent = uiHelper.GetReplaceTextContent();
			edit.Text = replaceTextContent;
		}
	}
}
