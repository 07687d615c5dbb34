/*
 * Refreshes a ratio spin through the HslNumberEditableUpdater base. Then, only when the spin reads
 * exactly 100, it resets the spin's maximum from the helper's first shape height.
 */
using HslAppModule;
using System;
using System.Windows;
using Hnc.Controls.Widgets;
using Hnc.Office.Util;
using Hnc.Controls.AttrType;


namespace Hsl.Updater.Shape
{
	internal class ShapeHeightRatioUpdater : HslNumberEditableUpdater
	{
		protected override void OnUpdate(Widget widget, int flag)
		{
			if (!(widget is INumberEditable))
			{
				return;
			}
			Spin spin = widget as Spin;
			if (spin == null)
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
			base.OnUpdate(widget, flag);
			if (spin.Value == 100.0)
			{
				float firstShapeHeight = uiHelper.GetFirstShapeHeight();
				// For example, a height of 18000878 gives 36001756 / 18000878 * 100 = 200, so Max
				// becomes 200. A height of zero produces infinity, which Math.Truncate passes
				// through unchanged.
				spin.Max = Math.Truncate((double)(36001756f / firstShapeHeight * 100f));
			}
		}
	}
}
