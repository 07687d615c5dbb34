// 用于PPT大纲形状--动画--画笔色--渐变

using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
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
using Hnc.Office.Util;
using DrataBex.Host.Contract;
using System.Windows.Threading;

namespace Hsl.Updater.Shape
{
    class MarkerOutlineGradationListUpdater : FillGradationListUpdater
    {
        /// <summary>
        /// Returns -1 for a null id, a missing frame or helper, or an id outside the active group.
        /// GetGradientBrushIndex gives an index and a flag, where true means group 0 and false
        /// means group 1. For example, index 5 with a false flag returns 5 only for ids in group 1.
        /// </summary>
        protected override int OnGetSelectedIndex(string id)
        {
            if (id == null) return -1;
            var frame = HslApp.Instance.Current;
            if (frame == null) return -1;
            var helper = frame.GetUIHelper();
            if (helper == null) return -1;
            // The helper is queried with ParameterType.Outline, not Marker.
            KeyValuePair<int, bool> temp = helper.GetGradientBrushIndex(ParameterType.Outline);
            var attribute = temp.Value ? 0 : 1;
            var index = temp.Key;
            var groupIndex = OnGetGroupIndex(id);
            if (attribute != groupIndex) return -1;
            return index;
        }

    }
}
