/*
 * Shows the widget only when the current frame's UI helper returns a Marker parameter set, and
 * collapses it otherwise. When the set carries item 40961, the widget is disabled for the value 10
 * and enabled for any other value. A missing frame or helper leaves both visibility and enabled
 * state untouched. MarkerLineZoneUpdater inherits this behavior unchanged.
 */
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;
using Hnc.Office.Util;
using HncParameterSetModule;
using HslAppModule;
using Hnc.Controls.AttrType;


namespace Hsl.Updater.Shape
{
	internal class MarkerFillZoneUpdater : HslUpdater
	{
		protected override void OnVisible(Widget widget)
		{
            HslFrame current = HslApp.Instance.Current;
            if (current == null)
            {
                return;
            }

            HslUIHelper helper = current.GetUIHelper();
            if (null == helper)
            {
                return;
            }
            HncParameterSet parameterSet = helper.GetParameterSet(ParameterType.Marker, -1, -1);
            if (null != parameterSet)
            {
                ((Hnc.Controls.Views.View)widget).Visibility = Visibility.Visible;
            }
            else
            {
                ((Hnc.Controls.Views.View)widget).Visibility = Visibility.Collapsed;
            }
            if (null != parameterSet)
            {
                // Without item 40961, the enabled state keeps whatever value it had. For example,
                // 10 disables the widget, while 0 or 11 enables it.
                if (parameterSet.ItemExist(40961))
                {
                    // The unsigned value is cast to int. Under C#'s default unchecked conversion,
                    // a value above int.MaxValue wraps to a negative number and takes the enabled
                    // branch.
                    int value = (int)parameterSet.GetUInt(40961);
                    if (value == 10)
                    {
                        ((Hnc.Controls.Views.View)widget).IsEnabled = false;
                    }
                    else
                    {
                        ((Hnc.Controls.Views.View)widget).IsEnabled = true;
                    }
                }
                // Disposal sits inside the null check, because the collapsed case has no set to
                // release.
                parameterSet.Dispose();
                parameterSet = null;
            }
		}
	}
}
