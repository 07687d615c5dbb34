/*
 * Adds no behavior of its own; everything comes from HslUpdater.
 */
namespace Hsl.Updater.Picture
{
    class SlidesToPictureDlgUpdater : HslUpdater
    {
        public SlidesToPictureDlgUpdater() : base()
        {
        }
    }
}
