/*
 * An updater with an empty body, so it behaves exactly like HslUpdater.
 */
using Hnc.Controls.AttrType;
using Hnc.Controls.Widgets;
using HslAppModule;

namespace Hsl.Updater.Diagram
{
    class DiagramToShapeUpdater : HslUpdater
    {
    }
}
