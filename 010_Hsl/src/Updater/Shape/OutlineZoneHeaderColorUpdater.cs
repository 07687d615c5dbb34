/*
 * Gives ZoneHeaderColorBaseUpdater the outline zone header color. It fetches the OutlineZone
 * parameter set from the current frame's UI helper and converts it with
 * ParameterSetUtil.ToColorInfo. A missing frame, helper or set yields null. The fetched set is
 * disposed after conversion, so only the ColorInfo leaves the method.
 */
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;
using HslAppModule;
using HncParameterSetModule;
using Hnc.Office.Util;
using Hsl.Updater;
using System.Windows;


namespace Hsl.Updater.Shape
{
	internal class OutlineZoneHeaderColorUpdater : ZoneHeaderColorBaseUpdater
	{
		protected override ColorInfo GetColorInfo()
		{
            HslFrame hslFrame = HslApp.Instance.Current;
            if (null == hslFrame)
            {
                return null;
            }
            HslUIHelper helper = hslFrame.GetUIHelper();
            if (null == helper)
            {
                return null;
            }

            ColorInfo info = null;
            HncParameterSet origSet = helper.GetParameterSet(ParameterType.OutlineZone, -1, -1);
            if (null != origSet)
            {
                info = ParameterSetUtil.ToColorInfo(origSet);
                origSet.Dispose();
                origSet = null;
            }
            return info;
		}
	}
}
