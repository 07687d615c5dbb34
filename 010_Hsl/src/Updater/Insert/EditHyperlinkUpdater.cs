/*
 * Adds no behavior of its own; everything comes from HslUpdater.
 */
using HncParameterSetModule;

namespace Hsl.Updater.Insert
{
    class EditHyperlinkUpdater : HslUpdater
    {
        public EditHyperlinkUpdater() : base()
        {
        }
    }
}
