/*
 * Hands the SolidBrushUpdater base the marker's fill parameter set, reached from the Marker set
 * through items 40965 and 40962. The code follows MarkerFillColorUpdater step for step, so both
 * classes return the same subset, or null on the same missing levels.
 */
using Hnc.Controls.Widgets;
using Hnc.Office.Util;
using HncParameterSetModule;
using HslAppModule;


namespace Hsl.Updater.Shape
{
	internal class MarkerSolidBrushUpdater : SolidBrushUpdater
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
            // A null from GetItemSet is returned directly, and no further level needs cleanup.
            HncParameterSet fillSet = markerSet.GetItemSet(40962);

            // Both parents are disposed before returning, so fillSet is the only set that reaches
            // the caller undisposed.
            markerSet.Dispose();
            markerSet = null;

            origSet.Dispose();
            origSet = null;
            return fillSet;
		}
	}
}
