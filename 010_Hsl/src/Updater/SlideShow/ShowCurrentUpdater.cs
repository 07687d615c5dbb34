using Hnc.Controls.Widgets;
using Hnc.Controls.Panels;
using Hnc.Controls;
using HncEvent;
using HslCommunication;

using System.Windows;
using System.Windows.Controls;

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

using System.Windows.Controls.Primitives;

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
using Hnc.Controls.Themes.Primary;

using Hnc.Controls.Win32;

using WPFShowTransition;

namespace Hsl.Updater.SlideShow
{
    /// <summary>
    /// No overrides; all state comes from HslUpdater.
    /// </summary>
    class ShowCurrentUpdater : HslUpdater
    {
        public ShowCurrentUpdater()
        {

        }
    }
}
