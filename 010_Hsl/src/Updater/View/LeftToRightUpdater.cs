/*
 * Overrides nothing, so HslCheckableUpdater supplies all of its checked and enabled behaviour.
 */
using Hnc.Controls.Widgets;

namespace Hsl.Updater.View
{
    class LeftToRightUpdater : HslCheckableUpdater
    {
    }
}
