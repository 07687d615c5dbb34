/*
 * Refreshes a ratio spin through the HslNumberEditableUpdater base. Then, only when the spin reads
 * exactly 100, it resets the spin's maximum from the helper's first shape width.
 */
using HslAppModule;
using System;
using System.Windows;
using Hnc.Controls.Widgets;
using Hnc.Office.Util;


namespace Hsl.Updater.Shape
{
	internal class ShapeWidthRatioUpdater : HslNumberEditableUpdater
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
				float firstShapeWidth = uiHelper.GetFirstShapeWidth();
				// For example, a width of 9000439 gives 36001756 / 9000439 * 100 = 400, so Max
				// becomes 400. Any value other than 100 keeps the previous Max.
				spin.Max = Math.Truncate((double)(36001756f / firstShapeWidth * 100f));
			}
		}
	}
}
