/*
 * Reports the solid color of the selected marker's line brush to a fill-color list. OnGetColorInfo
 * gets the marker parameter set from GetParameterMarkerSet, then walks LINEBRUSH, BRUSH,
 * SOLIDBRUSH and SOLIDCOLOR. At each level it tests ItemExist before GetItemSet and checks the
 * fetched set for null. The first missing or null level ends the walk with null, after disposing
 * every set opened so far, innermost first. On success the color is converted before the chain is
 * disposed.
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
    class MarkerFillColorListUpdater : FillColorListUpdater
    {
        /// <summary>
        /// Returns the marker set from the current frame's UI helper, or null when there is no
        /// frame or helper. Ownership passes to the caller, and OnGetColorInfo disposes it on every
        /// path once it has it.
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
        /// Replaces the inherited color lookup with the marker's line-brush path. It returns null
        /// whenever any level of that path is absent, including a brush that has no SOLIDBRUSH
        /// entry.
        /// </summary>
        protected override ColorInfo OnGetColorInfo()
        {
            var pPenBrushSet = GetParameterMarkerSet();
            if (pPenBrushSet == null) return null;
            // An absent key and a null result from GetItemSet both lead to the same cleanup,
            // because every level is tested both ways.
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
            var pBrushSet = pSetBrush.GetItemSet((uint)DefaultParameter.BRUSH);
            if (pBrushSet == null)
            {
                pSetBrush.Dispose();
                pSetBrush = null;
                pPenBrushSet.Dispose();
                pPenBrushSet = null;
                return null;
            }

            // Three sets are open from here, so each exit disposes pBrushSet, pSetBrush and
            // pPenBrushSet, and also pGradBrush once it has been fetched.
            if (!pBrushSet.ItemExist((uint)AdvancedParameter.SOLIDBRUSH))
            {
                pBrushSet.Dispose();
                pBrushSet = null;

                pSetBrush.Dispose();
                pSetBrush = null;
                pPenBrushSet.Dispose();
                pPenBrushSet = null;
                return null;
            }
            var pGradBrush = pBrushSet.GetItemSet((uint)AdvancedParameter.SOLIDBRUSH);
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
            if (!pGradBrush.ItemExist((uint)AdvancedParameter.SOLIDCOLOR))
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
            var pSolidColor = pGradBrush.GetItemSet((uint)AdvancedParameter.SOLIDCOLOR);
            if (pSolidColor == null)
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
            // ToColorInfo runs while every parent set is still open. The disposals that follow
            // release pGradBrush, pBrushSet, pSetBrush and pPenBrushSet in that order.
            var result = ParameterSetUtil.ToColorInfo(pSolidColor);
            pGradBrush.Dispose();
            pGradBrush = null;

            pBrushSet.Dispose();
            pBrushSet = null;

            pSetBrush.Dispose();
            pSetBrush = null;
            pPenBrushSet.Dispose();
            pPenBrushSet = null;
            return result;
        }

    }
}
