/*
 * Reads the pen state of the selected marker for line-tab updaters such as MarkerLineStyleUpdater.
 * GetParameterSet returns the PENBRUSH set under the marker's LINEBRUSH. GetPenBrushType derives a
 * pen type from the PARAM_PEN_PENTYPE child of PENBRUSH. When no PENBRUSH set is found, it falls
 * back to the marker set's NOFILL flag.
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
    class MarkerLineTabUpdater : LineTabUpdater
    {
        /// <summary>
        /// Returns null when the frame, helper, marker set, LINEBRUSH or PENBRUSH is missing. The
        /// PENBRUSH set goes to the caller, and GetPenBrushType disposes it.
        /// </summary>
        protected HncParameterSet GetParameterSet()
        {
            var frame = HslApp.Instance.Current;
            if (frame == null) return null;
            var helper = frame.GetUIHelper();
            if (helper == null) return null;
            var pPenBrushSet = helper.GetParameterSet(ParameterType.Marker, -1, -1);
            if (pPenBrushSet == null) return null;
            if (!pPenBrushSet.ItemExist((uint)WordParameter.LINEBRUSH)) return null;
            var pLineBrush = pPenBrushSet.GetItemSet((uint)WordParameter.LINEBRUSH);
            if (!pLineBrush.ItemExist((uint)DefaultParameter.PENBRUSH)) return null;
            var solidColor = pLineBrush.GetItemSet((uint)DefaultParameter.PENBRUSH);
            return solidColor;
        }
        protected override int GetPenBrushType()
        {

            var pSolidColor = GetParameterSet();
            // Without a PENBRUSH set, the marker set's NOFILL integer decides. A value of 1 gives
            // CurrentNofill, and any other value or an absent entry gives -1.
            if (pSolidColor == null)
            {
                var frame = HslApp.Instance.Current;
                if (frame == null) return -1;
                var helper = frame.GetUIHelper();

                if (helper == null) return -1;
                var pPenBrushSet = helper.GetParameterSet(ParameterType.Marker, -1, -1);
                if (pPenBrushSet == null) return -1;
                if (pPenBrushSet.ItemExist((uint)DefaultParameter.NOFILL))
                {
                    if (pPenBrushSet.GetInt((uint)DefaultParameter.NOFILL) == 1)
                    {
                        pPenBrushSet.Dispose();
                        pPenBrushSet = null;
                        return ((int)ParameterSetUtil.PenBrushType.CurrentNofill);
                    }
                }
                return -1;
            }

            // With a PENBRUSH set, the type is read from TYPE inside PARAM_PEN_PENTYPE. A missing
            // level returns -1 after disposing what was opened.
            if (!pSolidColor.ItemExist((uint)ElementPenBrushParameterType.PARAM_PEN_PENTYPE))
            {
                pSolidColor.Dispose();
                pSolidColor = null;
                return -1;
            }
            var pSolidColor1 = pSolidColor.GetItemSet((uint)ElementPenBrushParameterType.PARAM_PEN_PENTYPE);
            if (pSolidColor1 == null)
            {
                pSolidColor.Dispose();
                pSolidColor = null;
                return -1;
            }
            if (!pSolidColor1.ItemExist((uint)DefaultParameter.TYPE))
            {
                pSolidColor1.Dispose();
                pSolidColor1 = null;
                pSolidColor.Dispose();
                pSolidColor = null;
                return -1;
            }
            var pType = pSolidColor1.GetInt((uint)DefaultParameter.TYPE);
            // Types 3 and 4 are swapped and every other value passes unchanged. For example, a
            // stored 3 returns 4, a stored 4 returns 3, and a stored 2 returns 2.
            if (pType == 3)
            {
                pType = 4;
            }
            else if (pType == 4)
            {
                pType = 3;
            }
            pSolidColor1.Dispose();
            pSolidColor1 = null;
            pSolidColor.Dispose();
            pSolidColor = null;

            return pType;
        }
    }
}
