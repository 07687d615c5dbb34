/*
 * Adds no behavior of its own; everything comes from HslCheckableUpdater.
 */
namespace Hsl.Updater.Shape
{
    class FlatTextUpdater : HslCheckableUpdater
    {
        public FlatTextUpdater() : base()
        {
        }
    }
}
