/*
 * Declares an updater for the text image stretch widget set that adds nothing to HslUpdater. Its
 * empty constructor leaves all behavior to the base class.
 */
using System.Windows;
using System.Windows.Controls;
using Hnc.Controls.Widgets;
using Hnc.Controls.Panels;
using Hnc.Controls;
using Hnc.Office.Util;
using System.Windows.Shapes;
using static Hnc.Controls.Data;
using Hnc.Office.Controls;
using Hnc.Office.Controls.Widgets;
using System.Windows.Controls.Primitives;

// 图表
// 动作
using HncParameterSetModule;
using HslAppModule;
using System.Runtime.InteropServices.ComTypes;

namespace Hsl.Updater.Shape
{
    class TextImageStretchWidgetSetUpdater : HslUpdater
    {
        public TextImageStretchWidgetSetUpdater()
        {

        }
    }
}
