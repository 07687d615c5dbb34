/*
 * Adds no members; every behavior is inherited from HslUpdater.
 */
using Hnc.Controls.Widgets;
using Hsl.Updater;
using HslAppModule;

namespace Hsl.Updater.Format
{    
    class LayoutWorkspaceUpdater : HslUpdater
    {
    }
}
