/*
 * Enables the gradation list button only while GetStyle returns a value from brushGradationLinear
 * through brushGradationSquare, inclusive. Subclasses change only where that style is read from.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using HncParameterSetModule;
using HslAppModule;

namespace Hsl.Updater.Shape
{
    class GradationListButtonUpdater : GradientStyleUpdater
    {
        protected override bool OnIsEnabled()
        {
            int style = GetStyle();
            if (style >= (int)BrushGradationType.brushGradationLinear && style <= (int)BrushGradationType.brushGradationSquare)
                return true;

            return false;
        }
    }
}
