/*
 * Syncs an ink brush tab control with the brush type reported by the current frame's UI helper.
 * The tab at the index equal to that type is made visible and selected, and a type of -1 clears
 * the selection. The method returns early when the widget is not a Tab or when no frame or helper
 * is available.
 */
using Hnc.Controls;
using Hnc.Controls.AttrType;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using HslAppModule;
using Hsl.Updater;

namespace Hsl.Updater.Ink
{
	class InkLineTabUpdater : HslUpdater
	{
		protected override void OnUpdate(Widget widget, int flag)
		{
			if (widget == null)
				return;

			Tab pTab = widget as Tab;

			if (pTab == null)
				return;

			HslFrame pHslFrame = HslApp.Instance.Current;
			if (pHslFrame == null)
				return;

			HslUIHelper pUIHelper = pHslFrame.GetUIHelper();
			if (pUIHelper == null)
				return;

			int type = pUIHelper.GetInkBrushType();

			if (type == -1)
			{
				pTab.SelectedIndex = -1;
				return;
			}

			// The type is used directly as a child index, so it must be less than the tab's child
			// count.
			pTab.Children[type].Visibility = Visibility.Visible;
			pTab.SelectedIndex = type;
		}
	}
}
