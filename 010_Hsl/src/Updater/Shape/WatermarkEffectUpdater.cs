/*
 * Checks a Check widget when the frame's cached image effect set holds a subset under item 40967
 * whose floats 40961 and 40962 match 0.7 and -0.5. A missing set or item, or any other pair of
 * values, unchecks the box. Only a non-Check widget or a missing frame leaves the box as it was.
 */
using System;
using Hnc.Controls.Widgets;
using HncParameterSetModule;
using Hnc.Office.Util;

namespace Hsl.Updater.Shape
{
	internal class WatermarkEffectUpdater : HslUpdater
	{
		protected override void OnUpdate(Widget widget, int flag)
		{
			Check check = widget as Check;
			if (check == null)
			{
				return;
			}
			double brightness = 0.0;
			double contrast = 0.0;
			HslFrame current = HslApp.Instance.Current;
			if (current == null)
			{
				return;
			}
			HncParameterSet imageEffectSet = current.PropertyCache.GetImageEffectSet();
			if (imageEffectSet == null)
			{
				check.IsChecked = new bool?(false);
				return;
			}
			if (!imageEffectSet.ItemExist(40967))
			{
				check.IsChecked = new bool?(false);
				imageEffectSet = null;
				return;
			}
			HncParameterSet itemSet = imageEffectSet.GetItemSet(40967);
			if (itemSet == null)
			{
				check.IsChecked = new bool?(false);
				imageEffectSet = null;
				return;
			}
			if (!itemSet.ItemExist(40961))
			{
				check.IsChecked = new bool?(false);
				itemSet.Dispose();
				itemSet = null;
				imageEffectSet = null;
				return;
			}
			if (!itemSet.ItemExist(40962))
			{
				check.IsChecked = new bool?(false);
				itemSet.Dispose();
				itemSet = null;
				imageEffectSet = null;
				return;
			}
			// The floats are widened to double, so a stored 0.7f reads as about 0.69999999. The
			// tolerance below absorbs that difference.
			brightness = (double)itemSet.GetFloat(40961);
			contrast = (double)itemSet.GetFloat(40962);
			// Brightness allows a difference of 0.0001 and contrast allows 0.001. For example,
			// 0.70005 with -0.5004 checks the box, while 0.7002 fails the brightness test and
			// unchecks it.
			if (Math.Abs(brightness - 0.7) < 0.0001 && Math.Abs(contrast - -0.5) < 0.001)
			{
				check.IsChecked = new bool?(true);
				return;
			}
			check.IsChecked = new bool?(false);
			itemSet.Dispose();
			itemSet = null;
			imageEffectSet = null;
		}
	}
}
