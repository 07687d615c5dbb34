/*
 * Base for shape brush updaters. It reads the brush parameter set from the frame's property cache
 * and records the recent brush with the UI helper. It passes the set itself only when isTextTab is
 * set.
 */
using System.Windows;
using System.Windows.Controls;

using Hnc.Office.Util;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using HncParameterSetModule;
using HslAppModule;

namespace Hsl.Updater.Shape
{
    class BrushUpdater : HslUpdater
    {
        protected bool isTextTab = false;

        protected virtual HncParameterSet GetParameterSet()
        {
            HslFrame hslFrame = HslApp.Instance.Current;
            if (hslFrame == null)
            {
                return null;
            }

            HncParameterSet parameterSet = hslFrame.PropertyCache.GetBrushSet(false);
            return parameterSet;
        }

        protected virtual void SetRecentBrush(HncParameterSet brushSet)
        {
            HslFrame hslFrame = HslApp.Instance.Current;
            if (hslFrame == null)
            {
                return;
            }

            HslUIHelper helper = hslFrame.GetUIHelper();
            if (helper == null)
            {
                return;
            }

            // In text tab mode the brush set goes to the helper; otherwise the helper overload
            // without a set is called.
            if (isTextTab == true)
            {
                helper.SetRecentBrush(brushSet, false);
                brushSet = null;
            }
            else
            {
                helper.SetRecentBrush(false);
            }
        }

    }
}
