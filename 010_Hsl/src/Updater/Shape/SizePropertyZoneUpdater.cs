/*
 * Shows the widget when the selected chart form is 2 or -1, and collapses it for any other value,
 * such as 0 or 1000. A missing frame or helper leaves the widget's visibility unchanged.
 */
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;
using Hnc.Controls.AttrType;
using Hnc.Office.Util;
using HncParameterSetModule;
using HslAppModule;

namespace Hsl.Updater.Shape
{
	internal class SizePropertyZoneUpdater : HslUpdater
	{
		protected override void OnVisible(Widget widget)
		{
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
            int selectedChartForm = uiHelper.GetSelectedChartForm();
            if(selectedChartForm == 2 || selectedChartForm == -1)
            {
                ((Hnc.Controls.Views.View)widget).Visibility = Visibility.Visible;
            }
            else
            {
                ((Hnc.Controls.Views.View)widget).Visibility = Visibility.Collapsed;
            }
		}
	}
}
