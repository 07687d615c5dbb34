/*
 * Adds no behavior of its own; everything comes from HslUpdater.
 */
namespace Hsl.Updater.Insert
{
    class OpenHyperlinkUpdater : HslUpdater
    {
        public OpenHyperlinkUpdater() : base()
        {
        }
    }
}
