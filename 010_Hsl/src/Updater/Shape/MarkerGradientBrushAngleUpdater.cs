/*
 * Supplies the parameter set that the inherited gradient-angle logic reads, taken from the
 * selected marker's line brush. GetParameterSet walks the marker set through LINEBRUSH to BRUSH
 * and hands the BRUSH set to the caller.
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
    class MarkerGradientBrushAngleUpdater : GradientBrushAngleUpdater
    {
        /// <summary>
        /// Returns null when the frame, helper, marker set, LINEBRUSH or BRUSH is missing, after
        /// disposing any set already opened. The BRUSH set is not checked here for a gradient
        /// entry.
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
            if (!pSetBrush.ItemExist((uint)DefaultParameter.BRUSH))
            {
                pSetBrush.Dispose();
                pSetBrush = null;
                pPenBrushSet.Dispose();
                pPenBrushSet = null;
                return null;
            }
            // BRUSH is fetched before its two parents are disposed and is returned undisposed, so
            // the caller owns it. A null from GetItemSet is passed straight through.
            var parameters = pSetBrush.GetItemSet((uint)DefaultParameter.BRUSH);
            pSetBrush.Dispose();
            pSetBrush = null;
            pPenBrushSet.Dispose();
            pPenBrushSet = null;
            return parameters;
        }
    }
}
