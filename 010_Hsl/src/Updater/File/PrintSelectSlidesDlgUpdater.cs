/*
 * Declares an updater with no members, so HslUpdater alone decides its state.
 */
using Hsl.Updater;

namespace Hsl.Updater.File
{
    class PrintSelectSlidesDlgUpdater : HslUpdater
    {
    }
}
