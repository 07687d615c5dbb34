/*
 * Overrides nothing, so HslUpdater decides all of this updater's behaviour.
 */
using Hnc.Controls.Widgets;

namespace Hsl.Updater.View
{
    class GotoLastPageUpdater : HslUpdater
    {
    }
}
