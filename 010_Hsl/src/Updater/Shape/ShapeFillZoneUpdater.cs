/*
 * Shows the widget when the current frame reports action 45443 as enabled, and collapses it
 * otherwise. With no current frame, the widget's visibility is left unchanged.
 */
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;
using Hnc.Office.Util;
using HncParameterSetModule;
using HslAppModule;
using Hnc.Controls.AttrType;


namespace Hsl.Updater.Shape
{
	internal class ShapeFillZoneUpdater : HslUpdater
	{
		protected override void OnVisible(Widget widget)
		{
			HslFrame current = HslApp.Instance.Current;
			if (current == null)
			{
				return;
			}
			if (current.IsEnabledAction(45443, true))
			{
				((Hnc.Controls.Views.View)widget).Visibility = Visibility.Visible;
				return;
			}
			((Hnc.Controls.Views.View)widget).Visibility = Visibility.Collapsed;
		}
	}
}
