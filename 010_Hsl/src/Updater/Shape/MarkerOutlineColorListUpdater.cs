/*
 * Reports the solid color of the selected marker's outline pen to an outline color list.
 * OnGetColorInfo takes the marker set from GetParameterMarkerSet and walks LINEBRUSH, PENBRUSH,
 * PENFILL, SOLIDBRUSH and SOLIDCOLOR, then converts the last with ParameterSetUtil.ToColorInfo. At
 * each level ItemExist is tested before GetItemSet and the fetched set is null-checked. The first
 * failure disposes every set opened so far, innermost first, and returns null.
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

// 图表
// 动作
using HncParameterSetModule;
using HslAppModule;
using System.Runtime.InteropServices.ComTypes;
using Hnc.Office.Util;
using DrataBex.Host.Contract;
using System.Windows.Threading;

namespace Hsl.Updater.Shape
{
    class MarkerOutlineColorListUpdater : OutlineColorListUpdater
    {
        /// <summary>
        /// Returns the marker set from the current frame's UI helper, or null without a frame or
        /// helper. Ownership passes to the caller, and OnGetColorInfo disposes it on every path.
        /// </summary>
        protected HncParameterSet GetParameterMarkerSet()
        {
            var frame = HslApp.Instance.Current;
            if (frame == null) return null;
            var helper = frame.GetUIHelper();
            if (helper == null)
                return null;
            var pPenBrushSet = helper.GetParameterSet(ParameterType.Marker, -1, -1);
            return pPenBrushSet;

        }
        /// <summary>
        /// Follows the same walk as MarkerFillColorListUpdater.OnGetColorInfo, but through PENBRUSH
        /// and PENFILL instead of BRUSH. It therefore reads the color found under PENFILL.
        /// </summary>
        protected override ColorInfo OnGetColorInfo()
        {
            var pPenBrushSet = GetParameterMarkerSet();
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
            // PENBRUSH is the second level, so from here each exit must also dispose pSetBrush and
            // pPenBrushSet.
            if (!pSetBrush.ItemExist((uint)DefaultParameter.PENBRUSH))
            {
                pSetBrush.Dispose();
                pSetBrush = null;
                pPenBrushSet.Dispose();
                pPenBrushSet = null;
                return null;
            }
            var pPenBrush = pSetBrush.GetItemSet((uint)DefaultParameter.PENBRUSH);
            if (pPenBrush == null)
            {
                pSetBrush.Dispose();
                pSetBrush = null;
                pPenBrushSet.Dispose();
                pPenBrushSet = null;
                return null;
            }
            // A pen with no PENFILL entry gives null, and so does a PENFILL with no SOLIDBRUSH. A
            // non-solid pen fill therefore never yields a color.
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
            var pPenFill = pPenBrush.GetItemSet((uint)DefaultParameter.PENFILL);
            if (pPenFill == null)
            {
                pPenBrush.Dispose();
                pPenBrush = null;

                pSetBrush.Dispose();
                pSetBrush = null;
                pPenBrushSet.Dispose();
                pPenBrushSet = null;
                return null;
            }
            if (!pPenFill.ItemExist((uint)AdvancedParameter.SOLIDBRUSH))
            {
                pPenFill.Dispose();
                pPenFill = null;

                pPenBrush.Dispose();
                pPenBrush = null;

                pSetBrush.Dispose();
                pSetBrush = null;
                pPenBrushSet.Dispose();
                pPenBrushSet = null;
                return null;
            }
            var pSolidBrush = pPenFill.GetItemSet((uint)AdvancedParameter.SOLIDBRUSH);
            if (pSolidBrush == null)
            {
                pPenFill.Dispose();
                pPenFill = null;

                pPenBrush.Dispose();
                pPenBrush = null;

                pSetBrush.Dispose();
                pSetBrush = null;
                pPenBrushSet.Dispose();
                pPenBrushSet = null;
                return null;
            }
            // Five sets are open at this point. A failure here disposes pSolidBrush, pPenFill,
            // pPenBrush, pSetBrush and pPenBrushSet in that order.
            if (!pSolidBrush.ItemExist((uint)AdvancedParameter.SOLIDCOLOR))
            {
                pSolidBrush.Dispose();
                pSolidBrush = null;

                pPenFill.Dispose();
                pPenFill = null;

                pPenBrush.Dispose();
                pPenBrush = null;

                pSetBrush.Dispose();
                pSetBrush = null;
                pPenBrushSet.Dispose();
                pPenBrushSet = null;
                return null;
            }
            var pSolidColor = pSolidBrush.GetItemSet((uint)AdvancedParameter.SOLIDCOLOR);
            if (pSolidColor == null)
            {
                pSolidBrush.Dispose();
                pSolidBrush = null;

                pPenFill.Dispose();
                pPenFill = null;

                pPenBrush.Dispose();
                pPenBrush = null;

                pSetBrush.Dispose();
                pSetBrush = null;
                pPenBrushSet.Dispose();
                pPenBrushSet = null;
                return null;
            }
            // The color is converted while the whole chain is still open. Then the four levels
            // above SOLIDCOLOR and the marker set are disposed before the result is returned.
            var result = ParameterSetUtil.ToColorInfo(pSolidColor);
            pSolidBrush.Dispose();
            pSolidBrush = null;

            pPenFill.Dispose();
            pPenFill = null;

            pPenBrush.Dispose();
            pPenBrush = null;

            pSetBrush.Dispose();
            pSetBrush = null;
            pPenBrushSet.Dispose();
            pPenBrushSet = null;
            return result;
        }
    }
}
