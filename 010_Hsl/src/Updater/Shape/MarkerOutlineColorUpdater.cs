/*
 * Supplies the parameter set that the inherited SolidBrushUpdater reads, taken from the selected
 * marker's outline pen. GetParameterSet walks the marker set through LINEBRUSH and PENBRUSH to
 * PENFILL and returns the PENFILL set, disposing the parent sets on every path.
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
    class MarkerOutlineColorUpdater : SolidBrushUpdater
    {
        /// <summary>
        /// Returns null for a missing frame, helper or marker set. It also returns null when
        /// LINEBRUSH, PENBRUSH or PENFILL is absent or a fetch gives null. PENFILL is not checked
        /// for a solid-brush entry.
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
            if (!pSetBrush.ItemExist((uint)DefaultParameter.PENBRUSH))
            {
                pSetBrush.Dispose();
                pSetBrush = null;
                pPenBrushSet.Dispose();
                pPenBrushSet = null;
                return null;
            }
            // From here pPenBrush is open too, so later exits release it before its two parents.
            var pPenBrush = pSetBrush.GetItemSet((uint)DefaultParameter.PENBRUSH);
            if (pPenBrush == null)
            {
                pSetBrush.Dispose();
                pSetBrush = null;
                pPenBrushSet.Dispose();
                pPenBrushSet = null;
                return null;
            }
            if (!pPenBrush.ItemExist((uint)DefaultParameter.PENFILL))
            {
                pPenBrush.Dispose();
                pPenBrush = null;

                pSetBrush.Dispose();
                pSetBrush = null;
                pPenBrushSet.Dispose();
                pPenBrushSet = null;
                return null;
            }
            // PENFILL is fetched before pPenBrush, pSetBrush and pPenBrushSet are disposed, and it
            // is returned undisposed for the caller to own. A null fetch is passed through.
            var pPenFill = pPenBrush.GetItemSet((uint)DefaultParameter.PENFILL);
            pPenBrush.Dispose();
            pPenBrush = null;
            pSetBrush.Dispose();
            pSetBrush = null;
            pPenBrushSet.Dispose();
            pPenBrushSet = null;
            return pPenFill;
        }
    }
}
