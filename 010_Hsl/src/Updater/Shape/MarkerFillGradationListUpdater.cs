/*
 * Converts the marker fill's current gradient into a list selection for one group id. The helper
 * returns a pair holding the selected index and a flag.
 */
using System.Collections.Generic;
using Hnc.Controls.Widgets;
using Hsl.Updater;
using HslAppModule;


namespace Hsl.Updater.Shape
{
    internal class MarkerFillGradationListUpdater : FillGradationListUpdater
    {
        protected override int OnGetSelectedIndex(string id)
        {
            if (null == id)
            {
                return -1;
            }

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
            KeyValuePair<int, bool> gradientInfo = helper.GetGradientBrushIndex(ParameterType.MarkerFill);
            // A true flag maps to group 0 and false to group 1. For example, the pair (3, false)
            // gives type 1, so an id whose OnGetGroupIndex is 1 selects index 3, and any other id
            // gets -1.
            int curGradType = gradientInfo.Value ? 0 : 1;
            int curSelIndex = gradientInfo.Key;
            int idIndex = OnGetGroupIndex(id);

            if (curGradType == idIndex)
            {
                return curSelIndex;
            }
            return -1;
        }
    }
}
