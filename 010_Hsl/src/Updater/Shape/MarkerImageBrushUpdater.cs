/*
 * Supplies the parameter set that the inherited image-brush updater reads, taken from the selected
 * marker's line brush. GetParameterSet walks LINEBRUSH to BRUSH and returns the BRUSH set without
 * checking which brush kind it holds.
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
    class MarkerImageBrushUpdater : ImageBrushUpdater
    {
        /// <summary>
        /// Returns null when the frame, helper, marker set, LINEBRUSH or BRUSH is missing, after
        /// disposing the sets already opened.
        /// </summary>
        protected override HncParameterSet GetParameterSet()
        {
            var frame = HslApp.Instance.Current;
            if (frame == null) return null;
            var helper = frame.GetUIHelper();
            if (helper == null) return null;
            // This marker set is the root of the walk and is disposed on every exit once it has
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
            if (!pSetBrush.ItemExist((uint)DefaultParameter.BRUSH))
            {
                pSetBrush.Dispose();
                pSetBrush = null;
                pPenBrushSet.Dispose();
                pPenBrushSet = null;
                return null;
            }
            // BRUSH is fetched before its parents are disposed and goes to the caller undisposed.
            // A null from GetItemSet passes straight through.
            var parameters = pSetBrush.GetItemSet((uint)DefaultParameter.BRUSH);
            pSetBrush.Dispose();
            pSetBrush = null;
            pPenBrushSet.Dispose();
            pPenBrushSet = null;
            return parameters;
        }
    }
}
