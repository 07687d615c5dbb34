/*
 * Supplies the parameter set that the inherited outline solid-brush updater reads, taken from the
 * selected marker's outline pen. GetParameterSet walks the marker set through LINEBRUSH and
 * PENBRUSH to PENFILL and returns the PENFILL set without checking which fill kind it holds.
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
    class MarkerOutlineSolidBrushUpdater : OutlineSolidBrushUpdater
    {
        /// <summary>
        /// Returns null when the frame, helper or marker set is missing, or when LINEBRUSH,
        /// PENBRUSH or PENFILL is absent or a fetch gives null.
        /// </summary>
        protected override HncParameterSet GetParameterSet()
        {
            var frame = HslApp.Instance.Current;
            if (frame == null) return null;
            var helper = frame.GetUIHelper();
            if (helper == null) return null;
            var pPenBrushSet = helper.GetParameterSet(ParameterType.Marker, -1, -1);
            if (pPenBrushSet == null) return null;
            if (!pPenBrushSet.ItemExist((uint)WordParameter.LINEBRUSH))
                return null;
            var pSetBrush = pPenBrushSet.GetItemSet((uint)WordParameter.LINEBRUSH);
            if (pSetBrush == null)
            {
                pPenBrushSet.Dispose();
                pPenBrushSet = null;
                return null;
            }
            if (!pSetBrush.ItemExist((uint)DefaultParameter.PENBRUSH))
                return null;
            // pBrushSet holds PENBRUSH, and PENFILL is looked up inside it.
            var pBrushSet = pSetBrush.GetItemSet((uint)DefaultParameter.PENBRUSH);
            if (pBrushSet == null)
            {
                pPenBrushSet.Dispose();
                pPenBrushSet = null;
                return null;
            }
            // PENFILL must exist inside PENBRUSH before it is fetched. The result of GetItemSet is
            // returned without a null check.
            if (!pBrushSet.ItemExist((uint)DefaultParameter.PENFILL))
            {
                pSetBrush.Dispose();
                pSetBrush = null;
                pPenBrushSet.Dispose();
                pPenBrushSet = null;
                return null;
            }
            // pBrushSet, pSetBrush and pPenBrushSet are released before
            // PENFILL is handed to the caller.
            var pPenFill = pBrushSet.GetItemSet((uint)DefaultParameter.PENFILL);
            pBrushSet.Dispose();
            pBrushSet = null;
            pSetBrush.Dispose();
            pSetBrush = null;
            pPenBrushSet.Dispose();
            pPenBrushSet = null;
            return pPenFill;
        }

    }
}
