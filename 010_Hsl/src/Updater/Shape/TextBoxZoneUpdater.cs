/*
 * Sets the widget's visibility, starting from Visible. It collapses the widget when a chart form
 * is selected (any value but -1), or when exactly one shape is selected and the frame proxy
 * reports object type 19 for the first object. A missing frame or helper returns before any
 * visibility is set.
 */
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;
using HslAppModule;
using Hnc.Controls.AttrType;
using Hnc.Office.Util;
using HncParameterSetModule;


namespace Hsl.Updater.Shape
{
	internal class TextBoxZoneUpdater : HslUpdater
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
            
            Visibility visibility = Visibility.Visible;
			// 判断当前选中的项是不是chart 图表类型
			if (uiHelper.GetSelectedChartForm() != -1)
			{
				visibility = Visibility.Collapsed;
			}
			else if ((current.FrameProxy.GetSelectShapeCount() == 1) && current.FrameProxy.GetObjectTypeAtFirst() == 19)
			{
				visibility = Visibility.Collapsed;
			}

            ((Hnc.Controls.Views.View)widget).Visibility = visibility;
		}
	}
}
