/*
 * Tells the FillTabUpdater base which fill tab applies to the selected marker. It fetches the
 * Marker parameter set and returns 6 early when isBrush is set and item 40963 equals 1. Otherwise
 * it steps through items 40965 and 40962 down to the fill set and reads that set's integer item
 * 40962. A missing frame, helper, set or item yields -1, and every set opened along the way is
 * disposed before any return.
 */
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;
using System.Windows;
using Hnc.Office.Util;
using HncParameterSetModule;
using HslAppModule;
using Hsl.Updater;


namespace Hsl.Updater.Shape
{
	internal class MarkerFillTabUpdater : FillTabUpdater
	{
		protected override int GetBrushType()
		{
            HslFrame current = HslApp.Instance.Current;
            if (current == null)
            {
                return -1;
            }

            HslUIHelper helper = current.GetUIHelper();
            if (null == helper)
            {
                return -1;
            }

            HncParameterSet origSet = helper.GetParameterSet(ParameterType.Marker, -1, -1);
            if (null == origSet)
            {
                return -1;
            }

            // Because isBrush starts true, this check runs unless the field is set to false. When
            // item 40963 is present and equals 1, the method returns 6 without opening any subset.
            if (isBrush && origSet.ItemExist(40963) && (origSet.GetInt(40963) == 1))
            {
                origSet.Dispose();
                origSet = null;
                return 6;
            }


            // get marker parameter
            if (!origSet.ItemExist(40965))
            {
                origSet.Dispose();
                origSet = null;
                return -1;
            }
            HncParameterSet markerSet = origSet.GetItemSet(40965);
            if (null == markerSet)
            {
                origSet.Dispose();
                origSet = null;
                return -1;
            }

            // get fill parameter
            if (!markerSet.ItemExist(40962))
            {
                markerSet.Dispose();
                markerSet = null;
                origSet.Dispose();
                origSet = null;
                return -1;
            }
            HncParameterSet fillParamSet = markerSet.GetItemSet(40962);
            if (null == fillParamSet)
            {
                markerSet.Dispose();
                markerSet = null;
                origSet.Dispose();
                origSet = null;
                return -1;
            }

            // The same number, 40962, names the fill subset on markerSet and the integer read
            // inside that subset, so each lookup has meaning only relative to its parent.
            if (!fillParamSet.ItemExist(40962))
            {
                fillParamSet.Dispose();
                fillParamSet = null;
                markerSet.Dispose();
                markerSet = null;
                origSet.Dispose();
                origSet = null;
                return -1;
            }

            int fillType = fillParamSet.GetInt(40962);
            // Values 3 and 4 swap places before returning: a stored 3 gives 4, a stored 4 gives 3,
            // and any other value, such as 0 or 5, passes through unchanged.
            if (fillType == 3)
            {
                fillType = 4;
            }
            else if (fillType == 4)
            {
                fillType = 3;
            }

            // All three sets are disposed innermost first, after fillType has been copied out as a
            // plain int.
            fillParamSet.Dispose();
            fillParamSet = null;

            markerSet.Dispose();
            markerSet = null;
            
            origSet.Dispose();
            origSet = null;
            return fillType;
		}

		/// <summary>
		/// Controls the early return of 6 in GetBrushType. The field starts true, and nothing in
		/// this class changes it.
		/// </summary>
		protected bool isBrush = true;
	}
}
