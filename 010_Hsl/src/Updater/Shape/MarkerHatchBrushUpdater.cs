/*
 * Points the inherited hatch-brush updater at the selected marker's line brush. GetParameterSet
 * walks the marker set through LINEBRUSH to BRUSH and returns BRUSH only when it holds a
 * HATCHBRUSH entry. On each earlier exit it disposes every opened set, innermost first.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;

using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Controls.Panels;
using static Hnc.Controls.Data;

using Hnc.Office.Util;
using Hnc.Office.Controls;
using Hnc.Office.Controls.Widgets;

using System.Windows.Controls.Primitives;




// 图表

// 动作

using HncParameterSetModule;

using HslAppModule;

using System.Runtime.InteropServices.ComTypes;



using DrataBex.Host.Contract;
using System.Windows.Threading;

namespace Hsl.Updater.Shape
{
    class MarkerHatchBrushUpdater : HatchBrushUpdater
    {
        /// <summary>
        /// Returns null for a missing frame, helper or marker set, and for any absent or null
        /// level. A brush with no HATCHBRUSH entry also gets null.
        /// </summary>
        protected override HncParameterSet GetParameterSet()
        {
            var frame = HslApp.Instance.Current;
            if (frame == null) return null;
            var helper = frame.GetUIHelper();
            if (helper == null) return null;
            // The -1, -1 arguments are the same ones every marker lookup in these updaters passes.
            var pPenBrushSet = helper.GetParameterSet(ParameterType.Marker, -1, -1);
            if (pPenBrushSet == null) return null;
            if (!pPenBrushSet.ItemExist((uint)WordParameter.LINEBRUSH))
            {
                pPenBrushSet.Dispose();
                pPenBrushSet = null;
                return null;
            }
            var pSetBrush = pPenBrushSet.GetItemSet((uint)WordParameter.LINEBRUSH);
            if (pSetBrush == null)
            {
                pPenBrushSet.Dispose();
                pPenBrushSet = null;
                return null;
            }
            if (!pSetBrush.ItemExist((uint)DefaultParameter.BRUSH))
            {
                pSetBrush.Dispose();
                pSetBrush = null;
                pPenBrushSet.Dispose();
                pPenBrushSet = null;
                return null;
            }
            // BRUSH is null-checked before ItemExist is called on it. From here its two parent
            // sets are open as well.
            var pBrushSet = pSetBrush.GetItemSet((uint)DefaultParameter.BRUSH);
            if (pBrushSet == null)
            {
                pSetBrush.Dispose();
                pSetBrush = null;
                pPenBrushSet.Dispose();
                pPenBrushSet = null;
                return null;
            }
            // HATCHBRUSH is only tested for presence. The set handed back is BRUSH, and disposing
            // it then falls to the caller.
            if (!pBrushSet.ItemExist((uint)DefaultParameter.HATCHBRUSH))
            {
                pBrushSet.Dispose();
                pBrushSet = null;
                pSetBrush.Dispose();
                pSetBrush = null;
                pPenBrushSet.Dispose();
                pPenBrushSet = null;
                return null;
            }
            // On success the brush set goes to the caller, and the two parents are disposed here.
            pSetBrush.Dispose();
            pSetBrush = null;
            pPenBrushSet.Dispose();
            pPenBrushSet = null;
            return pBrushSet;
        }
    }
}
