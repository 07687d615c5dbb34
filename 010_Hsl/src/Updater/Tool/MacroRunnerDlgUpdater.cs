/*
 * Adds no behavior of its own; everything comes from HslUpdater.
 */
namespace Hsl.Updater.Tool
{
    class MacroRunnerDlgUpdater : HslUpdater
    {
        public MacroRunnerDlgUpdater() : base()
        {
        }
    }
}
