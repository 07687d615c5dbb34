/*
 * Adds no behavior of its own; everything comes from HslUpdater.
 */
using HncOfficeModule;

namespace Hsl.Updater.Picture
{
    class PictureRepaintPresetButtonUpdater : HslUpdater
    {
        public PictureRepaintPresetButtonUpdater() : base()
        {
        }
    }
}
