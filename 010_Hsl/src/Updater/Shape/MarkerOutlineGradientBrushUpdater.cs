/*
 * Points the inherited outline gradient-brush updater at the selected marker's outline pen. The
 * constructor sets isTextTab to true. GetParameterSet walks the marker set through LINEBRUSH and
 * PENBRUSH to PENFILL and returns PENFILL only when it holds a GRADBRUSH entry. Every failed step
 * disposes the sets opened so far, innermost first, and returns null.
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
    class MarkerOutlineGradientBrushUpdater : OutlineGradientBrushUpdater
    {
        //画笔选项
        public MarkerOutlineGradientBrushUpdater()
        {
            // Sets the inherited isTextTab flag to true, whereas MarkerGradientBrushUpdater sets
            // it to false.
            isTextTab = true;
        }
        /// <summary>
        /// Returns null for a missing frame, helper or marker set, or for any absent or null level
        /// among LINEBRUSH, PENBRUSH and PENFILL. A PENFILL without GRADBRUSH also gives null.
        /// </summary>
        protected override HncParameterSet GetParameterSet()
        {
            var frame = HslApp.Instance.Current;
            if (frame == null) return null;
            var helper = frame.GetUIHelper();
            if (helper == null) return null;
            // The marker set is the root of the walk and is disposed on every path once it has
            // been obtained.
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
            // Here pBrushSet holds the PENBRUSH set, whereas in MarkerGradientBrushUpdater the
            // variable of that name holds BRUSH.
            var pBrushSet = pSetBrush.GetItemSet((uint)DefaultParameter.PENBRUSH);
            if (pBrushSet == null)
            {
                pSetBrush.Dispose();
                pSetBrush = null;
                pPenBrushSet.Dispose();
                pPenBrushSet = null;
                return null;
            }
            if (!pBrushSet.ItemExist((uint)DefaultParameter.PENFILL))
            {
                pBrushSet.Dispose();
                pBrushSet = null;

                pSetBrush.Dispose();
                pSetBrush = null;
                pPenBrushSet.Dispose();
                pPenBrushSet = null;
                return null;
            }

            // pGradBrush holds the PENFILL set, and it is null-checked before ItemExist is called
            // on it.
            var pGradBrush = pBrushSet.GetItemSet((uint)DefaultParameter.PENFILL);
            if (pGradBrush == null)
            {
                pBrushSet.Dispose();
                pBrushSet = null;

                pSetBrush.Dispose();
                pSetBrush = null;
                pPenBrushSet.Dispose();
                pPenBrushSet = null;
                return null;
            }
            // GRADBRUSH is only tested for presence. On failure four sets are disposed, starting
            // with PENFILL itself.
            if (!pGradBrush.ItemExist((uint)DefaultParameter.GRADBRUSH))
            {
                pGradBrush.Dispose();
                pGradBrush = null;

                pBrushSet.Dispose();
                pBrushSet = null;

                pSetBrush.Dispose();
                pSetBrush = null;
                pPenBrushSet.Dispose();
                pPenBrushSet = null;
                return null;
            }
            // On success PENFILL is returned after its three parents are disposed.
            pBrushSet.Dispose();
            pBrushSet = null;

            pSetBrush.Dispose();
            pSetBrush = null;
            pPenBrushSet.Dispose();
            pPenBrushSet = null;
            return pGradBrush;
        }
    }
}
