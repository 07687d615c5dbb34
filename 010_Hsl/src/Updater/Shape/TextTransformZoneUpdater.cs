using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;

using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Controls.Panels;
using Hnc.Controls.Containers;
using Hnc.Controls.Drawing.Shapes;
using Hnc.Controls.Drawing;
using Hnc.Controls.Shapes;
using Hnc.Controls.Data;
using Hnc.Controls.Advanced;
using Hnc.Controls.Media;
using Hnc.Controls.Utils;

using Hnc.Office.Data;
using HncDocModule;
// 图表
using HncGraphDataModule;
using HncGraphViewModule;
// 动作
using HncActionModule;
using HncElementAttributeModule;
using HncElementModule;
using HncParameterSetModule;
using HncParaSetTypeActionModule;
using HncParameterConvert;
using HncDataAccessModule;
using HslAppModule;
using Hnc.Controls.Themes;
using System.Runtime.InteropServices.ComTypes;
using Hnc.Controls.Themes.Office;
using Hnc.Controls.Win32;
using HncHost.Contract;
using Hnc.Controls.Media.Imaging;
using Hnc.Controls.Themes.Primary;
using Hnc.Office.Util;
using HslCommunication;
using Hnc.Office.Controls;
using Hnc.Office.Controls.Widgets;
using Hnc.Office.Util.Media;
using HncEvent;
using System.Windows.Controls.Primitives;
using WPFShowTransition;
using DrataBex.Host.Contract;
using System.Windows.Threading;

namespace Hsl.Updater.Shape
{
    /// <summary>
    /// The text transform group is hidden whenever a chart form is selected, that is, when the
    /// value is not -1.
    /// </summary>
    class TextTransformZoneUpdater : HslUpdater
    {
        protected override void OnVisible(Widget widget)
        {
            // With no frame or helper the visibility is left as it was.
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
