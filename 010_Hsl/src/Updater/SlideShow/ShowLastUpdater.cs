/*
 * Declares an updater that only inherits from HslUpdater. Its constructor is empty and it
 * overrides nothing.
 */
using Hnc.Controls.Widgets;
using Hnc.Controls.Panels;
using Hnc.Controls;

using System.Windows;
using System.Windows.Controls;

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





namespace Hsl.Updater.SlideShow
{
    class ShowLastUpdater : HslUpdater
    {
        public ShowLastUpdater()
        {

        }
    }
}
