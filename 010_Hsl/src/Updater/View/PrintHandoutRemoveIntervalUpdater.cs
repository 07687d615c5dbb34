/*
 * Adds no behavior of its own; everything comes from HslCheckableUpdater.
 */
using System.Windows.Controls;

namespace Hsl.Updater.View
{
    class PrintHandoutRemoveIntervalUpdater : HslCheckableUpdater
    {
        public PrintHandoutRemoveIntervalUpdater() : base()
        {
        }
    }
}
