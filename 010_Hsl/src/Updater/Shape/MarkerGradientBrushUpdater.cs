/*
 * Points the inherited gradient-brush updater at the selected marker's line brush. The constructor
 * clears isTextTab. GetParameterSet walks the marker set through LINEBRUSH to BRUSH and hands
 * BRUSH back only when it holds a GRADBRUSH entry, so a brush without one yields null.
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
    class MarkerGradientBrushUpdater : GradientBrushUpdater
    {
        public MarkerGradientBrushUpdater()
        {
            // Sets the inherited isTextTab flag to false, whereas
            // MarkerOutlineGradientBrushUpdater sets the same flag to true.
            isTextTab = false;
        }
        /// <summary>
        /// MarkerGradientBrushAngleUpdater returns BRUSH unconditionally, but this version also
        /// requires GRADBRUSH inside it. On every failure each set opened so far is disposed,
        /// innermost first.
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

            // BRUSH is null-checked before ItemExist is called on it, so an absent key and a
            // failed fetch end the same way.
            var pBrushSet = pSetBrush.GetItemSet((uint)DefaultParameter.BRUSH);
            if (pBrushSet == null)
            {
                pSetBrush.Dispose();
                pSetBrush = null;
                pPenBrushSet.Dispose();
                pPenBrushSet = null;
                return null;
            }
            // GRADBRUSH is only tested for presence. The set handed back is BRUSH itself, not the
            // GRADBRUSH child.
            if (!pBrushSet.ItemExist((uint)DefaultParameter.GRADBRUSH))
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
