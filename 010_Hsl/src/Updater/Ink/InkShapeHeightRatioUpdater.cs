/*
 * Updates an ink height-ratio spin. When the ratio reads 100, it caps the spin's maximum using the
 * first ink height. Example: a height of 1000000 gives 36001756 / 1000000 * 100 = 3600.18,
 * truncated to 3600.
 */
using System;
using Hnc.Controls;
using Hnc.Controls.AttrType;
using Hnc.Controls.Widgets;
using Hsl.Updater;

namespace Hsl.Updater.Ink
{
	class InkShapeHeightRatioUpdater : HslNumberEditableUpdater
	{
		protected override void OnUpdate(Widget widget, int flag)
		{
			if (!(widget is INumberEditable))
				return;

			Spin pSpin = widget as Spin;
			if (pSpin == null)
				return;

			HslFrame pHslFrame = HslApp.Instance.Current;
			if (pHslFrame == null)
				return;

			HslAppModule.HslUIHelper pUIHelper = pHslFrame.GetUIHelper();
			if (pUIHelper == null)
				return;

			// The base update runs only after the frame and helper checks pass, so otherwise the
			// spin is left as it was.
			base.OnUpdate(widget, flag);

			if (pSpin.Value == 100)
			{
				float selectedHeight = pUIHelper.GetFirstInkHeight();
				pSpin.Max = Math.Truncate((36001756f / selectedHeight) * 100);
			}
		}
	}
}
