/*
 * Converts a picked color with ParameterSetUtil and nests the result as an item set inside an
 * outer parameter set, returning null when the conversion yields null; the constructor passes
 * HSL_PROPERTY_NONE to the base.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Office.Util;
using HncParameterSetModule;
using Hsl.Define;
using Hsl.Util;

namespace Hsl.Actor.Transition
{
	class TransitionFillColorListActor : HslColorPickerActor
	{
		public TransitionFillColorListActor()
			: base(HslDef.HslFrameProperty.HSL_PROPERTY_NONE)
		{
		}

		protected override HncParameterSet OnToParameterSet(ColorInfo colorInfo)
		{
			HncParameterSet p = ParameterSetUtil.ToColorParameterSet(colorInfo);
			if (p == null)
				return null;
			HncParameterSet pSet = new HncParameterSet(12380);
			pSet.SetItemSet(28672, p);
			return pSet;
		}
	}
}
