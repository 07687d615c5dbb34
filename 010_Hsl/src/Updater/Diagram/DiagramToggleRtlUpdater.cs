/*
 * Declares a checkable updater with no members; HslCheckableUpdater supplies all behavior.
 */
using Hsl.Updater;

namespace Hsl.Updater.Diagram
{
    class DiagramToggleRtlUpdater : HslCheckableUpdater
    {
    }
}
