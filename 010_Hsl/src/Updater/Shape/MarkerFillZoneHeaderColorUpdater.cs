/*
 * Gives the header color for the marker fill zone. It walks the set returned by
 * GetParameterMarkerSet through items 40965, 40962, 40963 and 40962 in turn, then converts the
 * last set with ParameterSetUtil.ToColorInfo. A missing item or null subset at any level returns
 * null, after disposing every set already opened, innermost first.
 */
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;
using System.Windows;
using Hnc.Office.Util;
using HncParameterSetModule;
using HslAppModule;


namespace Hsl.Updater.Shape
{
	internal class MarkerFillZoneHeaderColorUpdater : MarkerHeaderColorBaseUpdater
	{
		protected override ColorInfo GetColorInfo()
		{
            // GetParameterMarkerSet hands the root set over undisposed, so every return path below
            // must release it.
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

            // get fill parameter
            if (!markerSet.ItemExist(40962))
            {
                markerSet.Dispose();
                markerSet = null;
                origSet.Dispose();
                origSet = null;
                return null;
            }
            HncParameterSet fillSet = markerSet.GetItemSet(40962);
            if (null == fillSet)
            {
                markerSet.Dispose();
                markerSet = null;
                origSet.Dispose();
                origSet = null;
                return null;
            }

            // Number 40963 is looked up here on the fill set. The same number on the marker set
            // selects a different child, as the outline header chain shows.
            if (!fillSet.ItemExist(40963))
            {
                fillSet.Dispose();
                fillSet = null;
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
                markerSet.Dispose();
                markerSet = null;
                origSet.Dispose();
                origSet = null;
                return null;
            }

            // Each failure branch gains one more Dispose than the branch before it, because one
            // more set is open. A level added above must add its Dispose to every later branch.
            if (!solidBrushSet.ItemExist(40962))
            {
                solidBrushSet.Dispose();
                solidBrushSet = null;
                fillSet.Dispose();
                fillSet = null;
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
                markerSet.Dispose();
                markerSet = null;
                origSet.Dispose();
                origSet = null;
                return null;
            }
            // Conversion runs before any parent is disposed, so every set in the chain is still
            // open while colorSet is read.
            ColorInfo info = ParameterSetUtil.ToColorInfo(colorSet);

            solidBrushSet.Dispose();
            solidBrushSet = null;

            fillSet.Dispose();
            fillSet = null;

            markerSet.Dispose();
            markerSet = null;

            origSet.Dispose();
            origSet = null;
            return info;
		}
	}
}
