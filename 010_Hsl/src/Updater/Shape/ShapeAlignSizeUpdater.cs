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
using Hnc.Controls.Utils;

namespace Hsl.Updater.Shape
{
    /// <summary>
    /// No overrides; the base updater decides state.
    /// </summary>
    class ShapeAlignWidthUpdater : HslUpdater
    {
        public ShapeAlignWidthUpdater()
        {

        }
    }

    /// <summary>
    /// No overrides; the base updater decides state.
    /// </summary>
    class ShapeAlignHeightUpdater : HslUpdater
    {
        public ShapeAlignHeightUpdater()
        {

        }

    }

    /// <summary>
    /// No overrides; the base updater decides state.
    /// </summary>
    class ShapeAlignSizeUpdater : HslUpdater
    {
        public ShapeAlignSizeUpdater()
        {

        }

    }

}
