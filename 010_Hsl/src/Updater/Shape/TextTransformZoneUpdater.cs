/*
 * Hides the text transform zone whenever the helper reports a selected chart form and shows it
 * otherwise, using the same rule as ShapeReflectionZoneUpdater.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;

using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Controls.Panels;
using static Hnc.Controls.Data;

// 图表
// 动作
using HncParameterSetModule;
using HslAppModule;
using System.Runtime.InteropServices.ComTypes;
using Hnc.Office.Util;
using Hnc.Office.Controls;
using Hnc.Office.Controls.Widgets;
using System.Windows.Controls.Primitives;
using DrataBex.Host.Contract;
using System.Windows.Threading;
using AttrType = Hnc.Controls.AttrType;

namespace Hsl.Updater.Shape
{
    class TextTransformZoneUpdater : HslUpdater
    {
        /// <summary>
        /// A missing frame or helper means an early return with visibility unchanged. A
        /// GetSelectedChartForm result other than -1 hides the widget and returns, and -1 falls
        /// through to show it.
        /// </summary>
        protected override void OnVisible(Widget widget)
        {
            var frame = HslApp.Instance.Current;
            if (frame == null) return;
            var helper = frame.GetUIHelper();
            if (helper == null) return;
            if (helper.GetSelectedChartForm() != -1)
            {
                widget.Visibility = AttrType.Visibility.Hidden;
                return;
            }
            widget.Visibility = AttrType.Visibility.Visible;
        }
    }
}
