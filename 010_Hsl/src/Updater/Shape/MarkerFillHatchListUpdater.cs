/*
 * Reports which hatch pattern is selected for the current marker, taking the index straight from
 * the UI helper's GetMarkerHatchBrushIndex.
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
    class MarkerFillHatchListUpdater : FillHatchListUpdater
    {
        /// <summary>
        /// Ignores id. It returns -1 when there is no current frame or UI helper, and otherwise
        /// whatever index the helper gives.
        /// </summary>
        protected override int OnGetSelectedIndex(string id)
        {
            var frame = HslApp.Instance.Current;
            if (frame == null) return -1;
            var helper = frame.GetUIHelper();
            if (helper == null) return -1;
            return helper.GetMarkerHatchBrushIndex();
        }
    }
}
