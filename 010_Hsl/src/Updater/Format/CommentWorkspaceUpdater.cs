/*
 * Declares an updater with no members, so HslUpdater alone decides its state.
 */
using Hsl.Updater;

namespace Hsl.Updater.Format
{
    class CommentWorkspaceUpdater : HslUpdater
    {
    }
}
