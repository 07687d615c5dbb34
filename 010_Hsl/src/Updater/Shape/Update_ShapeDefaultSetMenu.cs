/*
 * Declares three empty HslUpdater subclasses; all of their behaviour comes from the base class.
 */
using Hsl;
using Hnc;
using Hnc.Controls.Widgets;
using HslAppModule;

namespace Hsl.Updater.Shape
{
    internal class ShapeDefaultPropertyUpdater : HslUpdater
    {
    }
    internal class LineDefaultPropertyUpdater : HslUpdater
    {
    }
    internal class TextboxDefaultPropertyUpdater : HslUpdater
    {
    }

}
