/*
 * Adds no behavior of its own; everything comes from HslCheckableUpdater.
 */
namespace Hsl.Updater.View
{
    class PreviewOuterMarginBorderUpdater : HslCheckableUpdater
    {
        public PreviewOuterMarginBorderUpdater() : base()
        {
        }
    }
}
