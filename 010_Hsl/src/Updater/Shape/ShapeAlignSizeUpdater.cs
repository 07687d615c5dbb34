/*
 * Declares three updaters for shape width, height and size alignment. None adds anything to
 * HslUpdater, so each behaves exactly as the base class, and all three constructors are empty.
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
    class ShapeAlignWidthUpdater : HslUpdater
    {
        public ShapeAlignWidthUpdater()
        {

        }
    }

    class ShapeAlignHeightUpdater : HslUpdater
    {
        public ShapeAlignHeightUpdater()
        {

        }

    }

    class ShapeAlignSizeUpdater : HslUpdater
    {
        public ShapeAlignSizeUpdater()
        {

        }

    }

}
