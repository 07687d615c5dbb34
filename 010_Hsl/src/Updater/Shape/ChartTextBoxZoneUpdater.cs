/*
 * Shows or collapses a widget according to the chart form reported by the current frame's UI
 * helper. A missing frame or helper returns early and leaves the widget's visibility as it was.
 * The widget must be a View, because the direct casts below throw on any other type.
 */
using Hnc.Controls.Widgets;
using HslAppModule;
using Hnc.Controls.Views;
using Hnc.Controls.AttrType;
using Hsl.Updater;

namespace Hsl.Updater.Shape
{
	internal class ChartTextBoxZoneUpdater : HslUpdater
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
            // Visible for these fourteen listed forms and for any form from 1000 to 9999. For
            // example, 1 or 2500 shows the widget, while -1, 2 or 10000 collapses it.
            if (selectedChartForm == 0 || selectedChartForm == 1 ||
                selectedChartForm == 4 || selectedChartForm == 9 ||
                selectedChartForm == 10 || selectedChartForm == 13 ||
                selectedChartForm == 14 || selectedChartForm == 17 ||
                selectedChartForm == 18 || selectedChartForm == 19 ||
                selectedChartForm == 22 || selectedChartForm == 23 ||
                selectedChartForm == 26 || selectedChartForm == 27)
            {
                ((Hnc.Controls.Views.View)widget).Visibility = Visibility.Visible;
            }
            else if (selectedChartForm >= 1000 && selectedChartForm < 10000)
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
