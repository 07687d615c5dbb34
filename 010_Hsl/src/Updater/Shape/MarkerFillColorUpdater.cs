/*
 * Hands the SolidBrushUpdater base the marker's fill parameter set. It fetches the Marker set from
 * the current frame's UI helper, steps into item 40965 and then item 40962, and returns that
 * innermost set. A missing frame, helper, set or item returns null, after disposing whatever sets
 * were already opened.
 */
using Hnc.Controls.Widgets;
using Hnc.Office.Util;
using HncParameterSetModule;
using HslAppModule;


namespace Hsl.Updater.Shape
{
	internal class MarkerFillColorUpdater : SolidBrushUpdater
	{
		protected override HncParameterSet GetParameterSet()
		{
            HslFrame current = HslApp.Instance.Current;
            if (current == null)
            {
                return null;
            }

            HslUIHelper helper = current.GetUIHelper();
            if (null == helper)
            {
                return null;
            }
            HncParameterSet origSet = helper.GetParameterSet(ParameterType.Marker, -1, -1);
            if (null == origSet)
            {
                return null;
            }

            // get marker parameter
            if (!origSet.ItemExist(40965))
            {
                origSet.Dispose();
                origSet = null;
                return null;
            }
            HncParameterSet markerSet = origSet.GetItemSet(40965);
            if (null == markerSet)
            {
                origSet.Dispose();
                origSet = null;
                return null;
            }

            // get fill parameter
            if (!markerSet.ItemExist(40962))
            {
                markerSet.Dispose();
                markerSet = null;

                origSet.Dispose();
                origSet = null;
                return null;
            }
            // There is no null check here, because a null from GetItemSet is simply returned, just
            // as the earlier missing-level paths return null.
            HncParameterSet fillSet = markerSet.GetItemSet(40962);

            // Both parent sets are disposed before returning, so fillSet is the only set that
            // reaches the caller undisposed.
            markerSet.Dispose();
            markerSet = null;

            origSet.Dispose();
            origSet = null;
            return fillSet;
		}
	}
}
