/*
 * Adds no behavior of its own; everything comes from HslUpdater.
 */
namespace Hsl.Updater.Insert
{
    class RemoveHyperlinkUpdater : HslUpdater
    {
        public RemoveHyperlinkUpdater() : base()
        {
        }
    }
}
