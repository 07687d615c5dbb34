using Talretec.Controls.AttrType;
using Talretec.Controls.Widgets;
using HslAppModule;
using HslFrameModule;

namespace Hsl.Updater.Diagram
{
    /// <summary>
    /// Adds nothing to HslUpdater.
    /// </summary>
    class DiagramToShapeUpdater : HslUpdater
    {
    }
}
