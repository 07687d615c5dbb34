/*
 * Gives ZoneHeaderColorBaseUpdater the text fill header color. It fetches the TextFillFrame
 * parameter set from the current frame's UI helper and converts it with
 * ParameterSetUtil.ToColorInfo. A missing frame, helper or set yields null. The fetched set is
 * disposed after conversion, so only the ColorInfo leaves the method.
 */
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;
using System.Windows;
using Hnc.Office.Util;
using HncParameterSetModule;
using HslAppModule;

namespace Hsl.Updater.Shape
{
	internal class TextFillZoneHeaderColorUpdater : ZoneHeaderColorBaseUpdater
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
            HncParameterSet origSet = helper.GetParameterSet(ParameterType.TextFillFrame, -1, -1);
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
