/*
 * Gives the header color for the marker outline zone, starting from the set returned by
 * GetParameterMarkerSet. It descends one level at a time through items 40965, 40963, 40971, 40963
 * and 40962, then converts the final set with ParameterSetUtil.ToColorInfo. At each level, a
 * missing item or null subset ends the walk with null, after disposing every set opened so far,
 * innermost first. The chain matches MarkerFillZoneHeaderColorUpdater except for an outline level
 * inserted before the fill set.
 */
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;
using System.Windows;
using Hnc.Office.Util;
using HncParameterSetModule;
using HslAppModule;


namespace Hsl.Updater.Shape
{
	internal class MarkerOutlineZoneHeaderColorUpdater : MarkerHeaderColorBaseUpdater
	{
		protected override ColorInfo GetColorInfo()
		{
            // GetParameterMarkerSet does not dispose the root set, so every exit path below
            // releases it.
            HncParameterSet origSet = GetParameterMarkerSet();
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

            // get outline set
            if (!markerSet.ItemExist(40963))
            {
                markerSet.Dispose();
                markerSet = null;
                origSet.Dispose();
                origSet = null;
                return null;
            }
            HncParameterSet outlineSet = markerSet.GetItemSet(40963);
            if (null == outlineSet)
            {
                markerSet.Dispose();
                markerSet = null;
                origSet.Dispose();
                origSet = null;
                return null;
            }

            // get fill 
            if (!outlineSet.ItemExist(40971))
            {
                outlineSet.Dispose();
                outlineSet = null;
                markerSet.Dispose();
                markerSet = null;
                origSet.Dispose();
                origSet = null;
                return null;
            }
            HncParameterSet fillSet = outlineSet.GetItemSet(40971);
            if (null == fillSet)
            {
                outlineSet.Dispose();
                outlineSet = null;
                markerSet.Dispose();
                markerSet = null;
                origSet.Dispose();
                origSet = null;
                return null;
            }
            // From here on, the lookups match the fill header chain: 40963 for the solid brush
            // set, then 40962 for the color set.
            if (!fillSet.ItemExist(40963))
            {
                fillSet.Dispose();
                fillSet = null;
                outlineSet.Dispose();
                outlineSet = null;
                markerSet.Dispose();
                markerSet = null;
                origSet.Dispose();
                origSet = null;
                return null;
            }
            HncParameterSet solidBrushSet = fillSet.GetItemSet(40963);
            if (null == solidBrushSet)
            {
                fillSet.Dispose();
                fillSet = null;
                outlineSet.Dispose();
                outlineSet = null;
                markerSet.Dispose();
                markerSet = null;
                origSet.Dispose();
                origSet = null;
                return null;
            }

            // Each failure branch adds one Dispose for the newly opened set. Inserting a level
            // means adding its Dispose to every branch after it, in innermost-first order.
            if (!solidBrushSet.ItemExist(40962))
            {
                solidBrushSet.Dispose();
                solidBrushSet = null;
                fillSet.Dispose();
                fillSet = null;
                outlineSet.Dispose();
                outlineSet = null;
                markerSet.Dispose();
                markerSet = null;
                origSet.Dispose();
                origSet = null;
                return null;
            }

            HncParameterSet colorSet = solidBrushSet.GetItemSet(40962);
            if (null == colorSet)
            {
                solidBrushSet.Dispose();
                solidBrushSet = null;
                fillSet.Dispose();
                fillSet = null;
                outlineSet.Dispose();
                outlineSet = null;
                markerSet.Dispose();
                markerSet = null;
                origSet.Dispose();
                origSet = null;
                return null;
            }
            // The ColorInfo is built while every parent set is still open, and the parents are
            // released only afterwards.
            ColorInfo info = ParameterSetUtil.ToColorInfo(colorSet);

            solidBrushSet.Dispose();
            solidBrushSet = null;

            fillSet.Dispose();
            fillSet = null;

            outlineSet.Dispose();
            outlineSet = null;

            markerSet.Dispose();
            markerSet = null;

            // The root set is released last, mirroring the order in which the sets were opened.
            origSet.Dispose();
            origSet = null;
            return info;
		}
	}
}
