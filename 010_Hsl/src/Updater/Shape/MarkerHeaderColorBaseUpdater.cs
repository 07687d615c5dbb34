/*
 * Shared base for the marker header color updaters. GetParameterMarkerSet fetches the Marker
 * parameter set from the current frame's UI helper and returns null when the frame or helper is
 * missing. It returns the set undisposed, so the fill and outline header subclasses dispose it on
 * every path.
 */
using Hnc.Controls.Widgets;
using System.Windows;
using Hsl.Updater;
using HncParameterSetModule;
using Hnc.Office.Util;
using Hnc.Controls.Views;
using HslAppModule;


namespace Hsl.Updater.Shape
{
	internal class MarkerHeaderColorBaseUpdater : ZoneHeaderColorBaseUpdater
	{
		protected HncParameterSet GetParameterMarkerSet()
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
            HncParameterSet markerSet = helper.GetParameterSet(ParameterType.Marker, -1, -1);
            return markerSet;
		}
	}
}
