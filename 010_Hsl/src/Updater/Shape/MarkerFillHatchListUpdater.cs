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

using Hnc.Office.Util;
using Hnc.Office.Controls;
using Hnc.Office.Controls.Widgets;
using Hnc.Office.Util.Media;

using HncEvent;
using System.Windows.Controls.Primitives;
using HslCommunication;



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
using System.Runtime.InteropServices.ComTypes;

using Hnc.Controls.Themes;
using Hnc.Controls.Themes.Primary;
using Hnc.Controls.Media.Imaging;

using Hnc.Controls.Win32;
using WPFShowTransition;
using DrataBex.Host.Contract;
using System.Windows.Threading;

namespace Hsl.Updater.Shape
{
    /// <summary>
    /// Hatch pattern list for the annotation pen; the selection comes from the helper, not from a
    /// parameter set.
    /// </summary>
    class MarkerFillHatchListUpdater : FillHatchListUpdater
    {
        /// <summary>
        /// The id is not used; -1 means no current frame or helper, so no item is selected.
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
