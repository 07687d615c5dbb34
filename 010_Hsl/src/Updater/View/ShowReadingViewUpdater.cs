/*
 * Adds no behavior of its own; everything comes from HslUpdater.
 */
namespace Hsl.Updater.View
{
    class ShowReadingViewUpdater : HslUpdater
    {
        public ShowReadingViewUpdater() : base()
        {
        }
    }
}
